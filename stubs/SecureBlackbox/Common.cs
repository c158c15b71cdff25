// Stands in for SecureBlackbox (SBUtils, SBTypes, SBSocket, SBSSHConstants, SBSSHKeyStorage, SBSSHCommon):
// the notify event, the critical section, the byte relay, the client key and the tunnels on one SSH.NET
// connection.
using System;
using System.IO;
using System.Net;
using System.Threading;
using Renci.SshNet;

namespace SBUtils
{
    public delegate void TNotifyEvent(object Sender);
}

namespace SBTypes
{
    public class TElCriticalSection
    {
        private readonly object gate = new object();
        public void Acquire() { Monitor.Enter(gate); }
        public void Release() { Monitor.Exit(gate); }
    }
}

namespace SBSSHConstants
{
    public static class SSHConstants
    {
        public const int DefaultPort = 22;
    }
}

namespace SBSocket
{
    public static class TElSocketRelay
    {
        /// <summary>Copies both ways until either side ends, then closes both.</summary>
        internal static void Relay(Stream a, Stream b)
        {
            var other = new Thread(() => Copy(b, a, a, b)) { IsBackground = true };
            other.Start();
            Copy(a, b, a, b);
            other.Join();
        }

        private static void Copy(Stream from, Stream to, Stream a, Stream b)
        {
            try { from.CopyTo(to); }
            catch (Exception) { }
            try { a.Close(); } catch (Exception) { }
            try { b.Close(); } catch (Exception) { }
        }
    }
}

namespace SBSSHKeyStorage
{
    /// <summary>A client private key, read from an OpenSSH or PEM key file.</summary>
    public class TElSSHKey
    {
        internal PrivateKeyFile KeyFile;

        /// <summary>0 when the key was read, else 1.</summary>
        public int LoadPrivateKey(string FileName, string Passphrase)
        {
            try
            {
                KeyFile = string.IsNullOrEmpty(Passphrase) ? new PrivateKeyFile(FileName) : new PrivateKeyFile(FileName, Passphrase);
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }
    }
}

namespace SBSSHCommon
{
    /// <summary>The tunnels of one SSH connection.</summary>
    public class TElSSHTunnelList
    {
        internal SshClient Client;
    }

    /// <summary>Asks the SSH server to listen on a port of its own and hand its connections back.</summary>
    public class TElRemotePortForwardSSHTunnel
    {
        private ForwardedPortRemote port;

        public TElSSHTunnelList TunnelList { get; set; }
        public event SBUtils.TNotifyEvent OnSetupSucceeded;
        public event SBUtils.TNotifyEvent OnSetupFailed;

        public void Open(object Data)
        {
            port = new ForwardedPortRemote(IPAddress.Loopback, 0, IPAddress.Loopback, 0);
            try
            {
                TunnelList.Client.AddForwardedPort(port);
                port.Start();
            }
            catch (Exception)
            {
                OnSetupFailed?.Invoke(this);
                return;
            }
            OnSetupSucceeded?.Invoke(this);
        }

        public void Close()
        {
            try
            {
                port.Stop();
                TunnelList.Client.RemoveForwardedPort(port);
            }
            catch (Exception) { }
        }
    }
}
