// Stands in for SecureBlackbox (SBSSHForwarding): local port forwarding over SSH, handed on to SSH.NET.
// Each connection accepted on the local port gets a session from CreateSession(), and its bytes go
// through an SSH.NET forwarded port to the destination host and port as seen from the SSH server.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Renci.SshNet;
using SBSocket;
using SBSSHCommon;
using SBSSHKeyStorage;
using SBTypes;

namespace SBSSHForwarding
{
    public abstract class TElSSHCustomForwarding
    {
        private TcpListener listener;
        private ForwardedPortLocal forward;
        private readonly List<TcpClient> connections = new List<TcpClient>();
        internal readonly TElSSHTunnelList TunnelList = new TElSSHTunnelList();
        internal readonly TElCriticalSection CS = new TElCriticalSection();

        public string Address { get; set; }
        public int Port { get; set; } = SBSSHConstants.SSHConstants.DefaultPort;
        public string Username { get; set; }
        public TElSSHKey Key { get; set; }
        public int ListenPort { get; set; }
        public string DestHost { get; set; }
        public int DestPort { get; set; }

        protected abstract TElSSHForwardingSession CreateSession();

        /// <summary>Connects to the SSH server with the client key and starts listening on 127.0.0.1:ListenPort.</summary>
        public void Open()
        {
            var client = new SshClient(new ConnectionInfo(Address, Port, Username, new PrivateKeyAuthenticationMethod(Username, Key.KeyFile)));
            client.Connect();
            TunnelList.Client = client;
            // Connections reach the destination through a second loopback listener that SSH.NET
            // opens on a system-chosen port, read back as BoundPort; SecureBlackbox instead opens
            // an SSH channel for each accepted connection.
            forward = new ForwardedPortLocal("127.0.0.1", 0, DestHost, (uint)DestPort);
            client.AddForwardedPort(forward);
            forward.Start();
            listener = new TcpListener(IPAddress.Loopback, ListenPort);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            ListenPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start(listener);
        }

        private void Accept(object state)
        {
            var server = (TcpListener)state;
            while (true)
            {
                TcpClient incoming;
                try { incoming = server.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (connections) connections.Add(incoming);
                TElSSHForwardingSession session = CreateSession();
                new Thread(() =>
                {
                    session.Run(incoming, (int)forward.BoundPort);
                    lock (connections) connections.Remove(incoming);
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>Ends every session and the SSH connection.</summary>
        public void Close()
        {
            if (listener == null) return;
            listener.Stop();
            listener = null;
            lock (connections)
                foreach (TcpClient c in connections) c.Close();
            CS.Acquire();
            try
            {
                forward.Stop();
                TunnelList.Client.Disconnect();
                TunnelList.Client.Dispose();
            }
            finally
            {
                CS.Release();
            }
        }
    }

    public class TElSSHLocalPortForwarding : TElSSHCustomForwarding
    {
        protected override TElSSHForwardingSession CreateSession()
        {
            return new TElSSHLocalPortForwardingSession(this);
        }
    }

    public class TElSSHForwardingSession
    {
        protected virtual void SessionConnected() { }

        protected virtual void SessionDisconnected() { }

        internal void Run(TcpClient incoming, int forwardPort)
        {
            var outgoing = new TcpClient();
            try
            {
                outgoing.Connect(IPAddress.Loopback, forwardPort);
            }
            catch (Exception)
            {
                incoming.Close();
                return;
            }
            SessionConnected();
            TElSocketRelay.Relay(incoming.GetStream(), outgoing.GetStream());
            SessionDisconnected();
        }
    }

    public class TElSSHLocalPortForwardingSession : TElSSHForwardingSession
    {
        /// <summary>The tunnel list of the owner's SSH connection.</summary>
        protected TElSSHTunnelList FTunnelList;
        /// <summary>Guards the owner's SSH connection, which every session shares.</summary>
        protected TElCriticalSection FCS;

        public TElSSHLocalPortForwardingSession(TElSSHCustomForwarding owner)
        {
            FTunnelList = owner.TunnelList;
            FCS = owner.CS;
        }
    }
}
