/*
 * Checks the program's start. When a new executable waits beside it, the program hands over to an
 * updater process; otherwise log-in goes through the tunnel, and bad log-ins are refused. The
 * first test runs the built program as a separate mono process and does not use Ui. The other
 * tests drive frmLogin on the forms thread through Ui and LogIn.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DegreePlanner;
using Xunit;

public class LoginTests : FormTest
{
    [Fact]
    public void Start_hands_over_to_the_updater_when_a_new_version_waits()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory, marker = Path.Combine(dir, "updater-started");
        File.WriteAllText(Path.Combine(dir, "DegreePlanner.exe.new"), "");
        // The updater is written as a shell script whose only act is to create the marker file, so
        // the marker's appearance proves the program launched it.
        File.WriteAllText(Path.Combine(dir, "DegreePlannerPFU.exe"), "#!/bin/sh\ntouch '" + marker + "'\n");
        Process.Start("chmod", "+x '" + Path.Combine(dir, "DegreePlannerPFU.exe") + "'").WaitForExit();
        try
        {
            var start = new ProcessStartInfo("mono", "DegreePlanner.exe") { WorkingDirectory = dir, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process program = Process.Start(start);
            // The program must exit within 30 seconds, and the marker is then polled for up to 5
            // seconds, 50 checks at 100 ms each.
            Assert.True(program.WaitForExit(30000), "the program ran on instead of starting the updater");
            for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }
        finally
        {
            foreach (string f in new[] { "DegreePlanner.exe.new", "DegreePlannerPFU.exe", "updater-started" }) File.Delete(Path.Combine(dir, f));
        }
    }

    [Fact]
    public void Login_reaches_the_menu_through_the_tunnel_and_its_sessions_ping_sshd() => Ui(() =>
    {
        string log = Root + ".run/sshd.log";
        // Forward requests are counted before log-in, so the test sees only requests made after
        // it.
        int before = File.ReadAllLines(log).Count(l => l.Contains("tcpip-forward"));
        frmLogin login = LogIn();
        Assert.True(Get<Panel>(login, "pnlMenu").Visible);
        Assert.Equal(1, Get<int>(login, "UserId"));
        Assert.Equal("2,15", Get<string>(login, "Lodges"));
        // Pumping messages for about 2 seconds, 20 times 100 ms, lets the session's timers fire so
        // new tcpip-forward lines can reach the sshd log.
        for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(100); }
        Assert.True(File.ReadAllLines(log).Count(l => l.Contains("tcpip-forward")) > before);
    });

    [Fact]
    public void Login_refuses_a_wrong_password_and_an_empty_user_name() => Ui(() =>
    {
        // One message is queued for each failed attempt, since each "Login Failed" box is answered
        // once and in order.
        ExpectMessage("Login Failed");
        ExpectMessage("Login Failed");
        frmLogin login = LogIn("jsmith", "wrong");
        Assert.False(Get<Panel>(login, "pnlMenu").Visible);
        Get<Control>(login, "txtUserName").Text = "";
        Get<Button>(login, "cmdLogin").PerformClick();
        Assert.False(Get<Panel>(login, "pnlMenu").Visible);
    });
}
