// Stands in for SQL Server: the TDS protocol as System.Data.SqlClient speaks it, without encryption —
// pre-login, login, SQL batches, RPC calls of sp_executesql with parameters, result sets, row counts
// and errors — over a loopback TCP port, with the statements run by Database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    /// <summary>
    /// A single SQL log-in is accepted, and each connection gets its own thread.
    /// </summary>
    public class TdsServer : IDisposable
    {
        private const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04;
        private const int PacketSize = 4096;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);
        private readonly TcpListener listener;
        private readonly Database database;
        private readonly string user, password;

        /// <summary>Serves the database on 127.0.0.1:port to the one SQL log-in given.</summary>
        public TdsServer(int port, Database database, string user, string password)
        {
            this.database = database;
            this.user = user;
            this.password = password;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        var reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                        if (type == PreLogin) WritePreLogin(reply);
                        else if (type == Login7)
                        {
                            if (!Login(message, reply))
                            {
                                Send(stream, reply);
                                return;
                            }
                        }
                        else if (type == SqlBatch) Answer(reply, () => database.Execute(Encoding.Unicode.GetString(message, SkipHeaders(message), message.Length - SkipHeaders(message)), new Dictionary<string, object>()), 0xFD);
                        else if (type == Rpc) Answer(reply, () => ExecuteRpc(message), 0xFE);
                        else WriteDone(reply, 0xFD, 0, 0, 0);
                        Send(stream, reply);
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFully(stream, header, 8)) return null;
                type = header[0];
                var body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(stream, body, body.Length)) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        private static void Send(Stream stream, BinaryWriter reply)
        {
            byte[] data = ((MemoryStream)reply.BaseStream).ToArray();
            int offset = 0;
            byte id = 1;
            do
            {
                int size = Math.Min(PacketSize - 8, data.Length - offset);
                int length = size + 8;
                stream.Write(new byte[] { Reply, (byte)(offset + size == data.Length ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, id++, 0 }, 0, 8);
                stream.Write(data, offset, size);
                offset += size;
            } while (offset < data.Length);
            stream.Flush();
        }

        /// <summary>Version, and encryption not supported, so SqlClient goes on in plain text.</summary>
        private static void WritePreLogin(BinaryWriter w)
        {
            byte[][] options = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write((byte)i);
                w.Write(new[] { (byte)(offset >> 8), (byte)offset, (byte)(options[i].Length >> 8), (byte)options[i].Length });
                offset += options[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] o in options) w.Write(o);
        }

        private static string LoginString(byte[] m, int at, bool password = false)
        {
            int offset = BitConverter.ToUInt16(m, at), length = BitConverter.ToUInt16(m, at + 2) * 2;
            var bytes = new byte[length];
            Array.Copy(m, offset, bytes, 0, length);
            if (password)
                for (int i = 0; i < bytes.Length; i++)
                {
                    byte b = (byte)(bytes[i] ^ 0xA5);
                    bytes[i] = (byte)((b << 4) | (b >> 4));
                }
            return Encoding.Unicode.GetString(bytes);
        }

        private bool Login(byte[] m, BinaryWriter w)
        {
            if (LoginString(m, 40) != user || LoginString(m, 44, true) != password)
            {
                WriteError(w, new SqlError(18456, string.Format("Login failed for user '{0}'.", LoginString(m, 40))), 14);
                WriteDone(w, 0xFD, 0x02, 0, 0);
                return false;
            }
            // Any database name is accepted and echoed as the current database, whereas SQL Server
            // refuses a log-in to a database that does not exist.
            string databaseName = LoginString(m, 68);
            WriteEnvChange(w, 1, databaseName, "master");
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + Collation.Length + 1));
            w.Write((byte)7);
            w.Write((byte)Collation.Length);
            w.Write(Collation);
            w.Write((byte)0);
            // The packet size the client asks for is reported as taken up, yet Send always cuts
            // replies into 4096-byte packets, whereas SQL Server packs its replies at the
            // negotiated size.
            WriteEnvChange(w, 4, BitConverter.ToUInt32(m, 8).ToString(), PacketSize.ToString());
            string program = "Microsoft SQL Server";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
            w.Write((byte)1);
            w.Write(new[] { m[7], m[6], m[5], m[4] });
            WriteBVarChar(w, program);
            w.Write(new byte[] { 16, 0, 0, 0 });
            WriteDone(w, 0xFD, 0, 0, 0);
            return true;
        }

        private static void WriteEnvChange(BinaryWriter w, byte type, string now, string before)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + now.Length * 2 + 1 + before.Length * 2));
            w.Write(type);
            WriteBVarChar(w, now);
            WriteBVarChar(w, before);
        }

        private static void WriteBVarChar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        private static void WriteUsVarChar(BinaryWriter w, string s)
        {
            w.Write((ushort)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        private static void WriteDone(BinaryWriter w, byte token, ushort status, ushort command, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        private static void WriteError(BinaryWriter w, SqlError error, byte severity)
        {
            string server = "SqlServerStandIn";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + error.Message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.Write(error.Number);
            w.Write((byte)1);
            w.Write(severity);
            WriteUsVarChar(w, error.Message);
            WriteBVarChar(w, server);
            w.Write((byte)0);
            w.Write(1);
        }

        /// <summary>Each statement's result set or row count, then a final done; an error ends the batch.</summary>
        private static void Answer(BinaryWriter w, Func<List<StatementResult>> run, byte finalToken)
        {
            List<StatementResult> results;
            try
            {
                results = run();
            }
            catch (SqlError error)
            {
                WriteError(w, error, 16);
                WriteDone(w, finalToken, 0x02, 0, 0);
                return;
            }
            foreach (StatementResult r in results)
            {
                if (r.Rows != null) WriteResultSet(w, r.Rows);
                WriteDone(w, finalToken == 0xFD ? (byte)0xFD : (byte)0xFF, 0x11, 0xC1, r.Rows != null ? r.Rows.Rows.Count : r.Count);
            }
            WriteDone(w, finalToken, 0, 0, 0);
        }

        private static void WriteResultSet(BinaryWriter w, ResultSet rs)
        {
            w.Write((byte)0x81);
            w.Write((ushort)rs.Names.Count);
            for (int i = 0; i < rs.Names.Count; i++)
            {
                w.Write(0);
                w.Write((ushort)0x0001);
                switch (rs.Types[i])
                {
                    case SqlType.Int: w.Write(new byte[] { 0x26, 4 }); break;
                    case SqlType.SmallInt: w.Write(new byte[] { 0x26, 2 }); break;
                    case SqlType.Bit: w.Write(new byte[] { 0x68, 1 }); break;
                    case SqlType.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                }
                WriteBVarChar(w, rs.Names[i]);
            }
            foreach (object[] row in rs.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++)
                    WriteValue(w, rs.Types[i], row[i]);
            }
        }

        private static void WriteValue(BinaryWriter w, SqlType type, object value)
        {
            if (type == SqlType.NVarChar)
            {
                if (value == null) { w.Write((ushort)0xFFFF); return; }
                string s = (string)value;
                // Text longer than 4000 characters is cut short here, whereas SQL Server returns a
                // stored value whole.
                if (s.Length > 4000) s = s.Substring(0, 4000);
                w.Write((ushort)(s.Length * 2));
                w.Write(Encoding.Unicode.GetBytes(s));
                return;
            }
            if (value == null) { w.Write((byte)0); return; }
            switch (type)
            {
                case SqlType.Int: w.Write((byte)4); w.Write((int)value); break;
                case SqlType.SmallInt: w.Write((byte)2); w.Write((short)value); break;
                case SqlType.Bit: w.Write((byte)1); w.Write((bool)value ? (byte)1 : (byte)0); break;
                case SqlType.DateTime:
                    var date = (DateTime)value;
                    w.Write((byte)8);
                    w.Write((int)(date.Date - BaseDate).TotalDays);
                    w.Write((uint)Math.Round((date - date.Date).TotalMilliseconds * 0.3));
                    break;
            }
        }

        /// <summary>The length of ALL_HEADERS at the start of a batch or RPC request.</summary>
        private static int SkipHeaders(byte[] m) => m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0;

        /// <summary>An sp_executesql call: @stmt, the declarations, then the parameters by name.</summary>
        private List<StatementResult> ExecuteRpc(byte[] m)
        {
            var r = new BinaryReader(new MemoryStream(m), Encoding.Unicode);
            r.BaseStream.Position = SkipHeaders(m);
            ushort nameLength = r.ReadUInt16();
            string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            r.ReadUInt16();
            // Only sp_executesql runs; any other procedure name gives error 2812, whereas SQL
            // Server would run a stored procedure of that name.
            if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new SqlError(2812, string.Format("Could not find stored procedure '{0}'.", procedure));
            var values = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < m.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                values.Add(new KeyValuePair<string, object>(name, ReadParameter(r)));
            }
            var parameters = new Dictionary<string, object>();
            // The declaration string in the second parameter is skipped, so values are neither
            // checked nor converted against the declared types as sp_executesql does in SQL
            // Server.
            for (int i = 2; i < values.Count; i++)
                parameters[values[i].Key] = values[i].Value ?? DBNull.Value;
            return database.Execute((string)values[0].Value, parameters);
        }

        private static object ReadParameter(BinaryReader r)
        {
            byte type = r.ReadByte();
            // Only INTN, nvarchar and varbinary parameters are read here; any other type fails the
            // request, whereas SQL Server accepts all of its parameter types.
            switch (type)
            {
                case 0x26:
                {
                    r.ReadByte();
                    int length = r.ReadByte();
                    if (length == 0) return null;
                    return BitConverter.ToInt32(r.ReadBytes(length), 0);
                }
                case 0xE7: case 0xA5:
                {
                    ushort max = r.ReadUInt16();
                    bool text = type == 0xE7;
                    if (text) r.ReadBytes(5);
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        ulong total = r.ReadUInt64();
                        if (total == ulong.MaxValue) return null;
                        var all = new MemoryStream();
                        int chunk;
                        while ((chunk = r.ReadInt32()) > 0) all.Write(r.ReadBytes(chunk), 0, chunk);
                        data = all.ToArray();
                    }
                    else
                    {
                        ushort length = r.ReadUInt16();
                        if (length == 0xFFFF) return null;
                        data = r.ReadBytes(length);
                    }
                    return text ? Encoding.Unicode.GetString(data) : (object)data;
                }
                default:
                    throw new SqlError(8016, string.Format("The incoming RPC has a parameter of type 0x{0:X2} that this server does not read.", type));
            }
        }

        public void Dispose()
        {
            listener.Stop();
            database.Dispose();
        }
    }
}
