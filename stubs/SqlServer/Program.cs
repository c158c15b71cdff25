// Stands in for SQL Server: starts the TDS server on a loopback port over a SQLite database.
using System;
using System.Threading;

namespace SqlServer
{
    static class Program
    {
        /// <summary>
        /// SqlServer.exe port schema.sql data.sql database-file user password; a database file that does
        /// not exist yet is made from the two scripts.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 6)
            {
                Console.Error.WriteLine("usage: SqlServer.exe port schema.sql data.sql database-file user password");
                return 2;
            }
            new TdsServer(int.Parse(args[0]), new Database(args[3], args[1], args[2]), args[4], args[5]);
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
