/*
 * Sends periodic probes while a local port-forwarding session is connected. A timer starts on
 * connect and stops on disconnect, and each tick opens a temporary remote-forward tunnel on the
 * session's tunnel list. That tunnel is closed once its setup succeeds.
 */
using System.Net.Sockets;
using System.Threading;
using System.Timers;   

using SBTypes;
using SBSocket;
using SBSSHCommon;
using SBSSHConstants;
using SBSSHForwarding;
using SBSSHKeyStorage;

namespace DegreePlanner
{
    class TElSSHPingingLocalPortForwardingSession : TElSSHLocalPortForwardingSession
    {
        private System.Timers.Timer m_Timer;

        public TElSSHPingingLocalPortForwardingSession(SBSSHForwarding.TElSSHCustomForwarding owner) : base(owner)
        {
            m_Timer = new System.Timers.Timer();
            m_Timer.Enabled = false;
            // The owner must be a TElSSHPingingLocalPortForwarding or this cast throws; Interval
            // is read in milliseconds.
            m_Timer.Interval = ((TElSSHPingingLocalPortForwarding)owner).Interval;
            m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(m_Timer_Elapsed);
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so each ping runs apart from
        /// the session's own calls.
        /// </summary>
        private void m_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            PingServer();
        }

        protected override void SessionConnected()
        {
            base.SessionConnected();
            StartTimer();
        }

        protected override void SessionDisconnected()
        {
            // The timer is disabled before the base class handles the disconnect.
            StopTimer();
            base.SessionDisconnected();
        }

        private void PingServer()
        {
            TElRemotePortForwardSSHTunnel remoteTunnel = new TElRemotePortForwardSSHTunnel();
            remoteTunnel.TunnelList = FTunnelList;
            remoteTunnel.OnSetupFailed += new SBUtils.TNotifyEvent(m_RemTunnel_OnSetupFailed);
            remoteTunnel.OnSetupSucceeded += new SBUtils.TNotifyEvent(m_RemTunnel_OnSetupSucceeded);
            // Open runs with FCS held, and the finally releases it even if Open throws.
            FCS.Acquire();
            try
            {
                remoteTunnel.Open(null);
            }
            finally
            {
                FCS.Release();
            }

        }

        /// <summary>
        /// Only a successful setup is needed, so the tunnel is closed at once.
        /// </summary>
        private void m_RemTunnel_OnSetupSucceeded(object Sender)
        {
            ((TElRemotePortForwardSSHTunnel)Sender).Close();
        }

        private void m_RemTunnel_OnSetupFailed(object Sender)
        {
        }

        private void StartTimer()
        {
            m_Timer.Enabled = true;
        }

        private void StopTimer()
        {
            m_Timer.Enabled = false;
        }
    }
}
