using System;
using System.Windows.Forms;
using System.IO;
using SBSSHForwarding;
using System.Net.Sockets;
using System.Diagnostics;

namespace DegreePlanner {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
			// The updater is started and this instance exits at once, so the pending .new file is
			// handled before the app runs.
			if (File.Exists(Application.StartupPath + "\\DegreePlanner.exe.new") && File.Exists(Application.StartupPath + "\\DegreePlannerPFU.exe")) {
				// If on startup the .new version already exists start the PFU manually
				Process.Start(Application.StartupPath + @"\DegreePlannerPFU.exe");
				return;
			}
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmLogin());
			// This is checked again after the login form closes, because an update may have
			// arrived while the app was running.
			if (File.Exists(Application.StartupPath + "\\DegreePlanner.exe.new") && File.Exists(Application.StartupPath + "\\DegreePlannerPFU.exe")) {
				// If they happen to click the close "x" on the UI when an update is ready, just restart the PFU and app and the new version will already be there
				Process.Start(Application.StartupPath + @"\DegreePlannerPFU.exe");
				Application.Exit();
				return;
			}
			Application.Exit();
        }
    }

	internal class TElSSHPingingLocalPortForwarding : TElSSHLocalPortForwarding {
		/// <summary>
		/// Interval is in milliseconds: 180000 is three minutes.
		/// </summary>
		private int m_Interval = 180000;
		public int Interval {
			get { return m_Interval; }
			set { m_Interval = value; }
		}
		protected override TElSSHForwardingSession CreateSession() {
			return new TElSSHPingingLocalPortForwardingSession(this);
		}
	}	
}
