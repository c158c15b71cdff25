/*
 * Drives the forms reached from the menu after log-in and checks what each hands back to the
 * log-in form and what it leaves in the database, the registry or on disk. Each test runs its body
 * through Ui on the shared forms thread. Menu logs in, queues the form's job with Expect, then
 * clicks the menu button, and the harness timer runs the job once that form is open. Each job
 * closes its form, by an accepting button or by Close, as Expect requires. Expectations queued
 * inside a job, such as ExpectMessage and ExpectFile, are answered strictly in the order they were
 * added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DegreePlanner;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using Microsoft.Win32;
using Xunit;

public class DegreeTests : FormTest
{
    /// <summary>
    /// The job is queued before the click because the harness timer matches only the first queued
    /// expectation against the forms it finds open.
    /// </summary>
    private frmLogin Menu<T>(string button, Action<T> job) where T : Form
    {
        frmLogin login = LogIn();
        Expect(job);
        Get<Button>(login, button).PerformClick();
        return login;
    }

    private static string PlanShown(frmLogin login) => Get<LabelControl>(login, "lblDegreePlan").Text;

    [Fact]
    public void District_calendar_hands_back_the_evening_ceremony_double_clicked() => Ui(() =>
    {
        frmLogin login = Menu<frmDistrictCalendar>("cmdDistrictCalendar", f =>
        {
            Get<ComboBoxEdit>(f, "cboDistrict").Text = "Niagara A";
            SchedulerControl calendar = Get<SchedulerControl>(f, "calDegrees");
            Assert.Equal(4, Get<SchedulerStorage>(f, "calStorage").Appointments.Count);
            // With the view moved to the test's month, three of the four stored appointments are
            // drawn, which the count of the calendar's non-public list of drawn bars checks.
            calendar.Start = new DateTime(2026, 12, 1);
            calendar.Refresh();
            var shown = (List<KeyValuePair<Appointment, System.Drawing.Rectangle>>)typeof(SchedulerControl).GetField("shown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(calendar);
            Assert.Equal(3, shown.Count);
            System.Drawing.Rectangle bar = shown.First(p => p.Key.Subject == "Temple Lodge - Passing").Value;
            // OnMouseDoubleClick is invoked directly at a point 5 pixels inside the chosen bar's
            // corner, so the hit lands on that appointment and not on its edge.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(calendar, new object[] { new MouseEventArgs(MouseButtons.Left, 2, bar.X + 5, bar.Y + 5, 0) });
        });
        Assert.Equal("Degree Plan: Temple Lodge - Passing" + Environment.NewLine + "Dec 18 2026, 7:30 PM - Bro. Paul Young", PlanShown(login));
        // The district chosen is kept as the District value under this form's key in the current
        // user's registry.
        Assert.Equal("Niagara A", Registry.CurrentUser.OpenSubKey(@"SOFTWARE\SyveRa\DegreePlanner\frmDistrictCalendar").GetValue("District"));
    });

    [Fact]
    public void Load_degree_lists_a_lodges_plans_newest_first_and_hands_back_the_one_accepted() => Ui(() =>
    {
        frmLogin login = Menu<frmLoadDegree>("cmdLoadDegree", f =>
        {
            ComboBoxEdit plans = Get<ComboBoxEdit>(f, "cboDegreePlan");
            Get<ComboBoxEdit>(f, "cboLodge").Text = "Niagara Lodge";
            Assert.Equal(2, plans.Properties.Items.Count);
            // The newest plan is selected by default, so picking index 1 accepts the older plan,
            // and that plan is the one the log-in form must show.
            Assert.Equal("Jan 22 2027, 7:30 PM - Passing - Bro. Thomas Reid", plans.Text);
            plans.SelectedIndex = 1;
            Get<Button>(f, "cmdAccept").PerformClick();
        });
        Assert.Equal("Degree Plan: Niagara Lodge - Initiation" + Environment.NewLine + "Dec 04 2026, 7:00 PM - Mr. Thomas Reid", PlanShown(login));
        Assert.Equal("Niagara Lodge", Registry.CurrentUser.OpenSubKey(@"SOFTWARE\SyveRa\DegreePlanner\frmLoadDegree").GetValue("Lodge"));
    });

    [Fact]
    public void Load_degree_refuses_no_lodge_and_no_plan() => Ui(() =>
    {
        // The row goes in before Menu calls LogIn, so it is already there when the program reads
        // this user's lodges.
        Db.Execute("insert into memberlodge (memberid,lodgeno) values(1,115)", new Dictionary<string, object>());
        frmLogin login = Menu<frmLoadDegree>("cmdLoadDegree", f =>
        {
            Get<ComboBoxEdit>(f, "cboLodge").Text = "";
            ExpectMessage("Lodge Required");
            Get<Button>(f, "cmdAccept").PerformClick();
            Get<ComboBoxEdit>(f, "cboLodge").Text = "Ionic Lodge";
            ExpectMessage("Degree Required");
            Get<Button>(f, "cmdAccept").PerformClick();
            f.Close();
        });
        Assert.Equal("", PlanShown(login));
    });

    [Fact]
    public void The_work_lists_a_degrees_members_by_part_and_saves_them_to_pdf() => Ui(() =>
    {
        string pdf = Path.Combine(Path.GetTempPath(), "the-work.pdf");
        // File.Delete does nothing when the file is missing, and deleting first means the final
        // check reads a PDF written by this run.
        File.Delete(pdf);
        Menu<frmWork>("cmdWork", f =>
        {
            Get<ComboBoxEdit>(f, "cboDegree").Text = "Initiation";
            DataGridView rows = Rows(Get<Control>(f, "grdMembers"));
            Assert.Equal(new[] { "Charge|John|(905) 555-1234", "Working Tools|Robert|" },
                rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Work"].Value + "|" + r.Cells["FirstName"].Value + "|" + r.Cells["Phone"].Value).ToArray());
            // With the lodge filter ignored, Raising lists exactly one member.
            Get<CheckEdit>(f, "chkIgnoreLodgeFilter").Checked = true;
            Get<ComboBoxEdit>(f, "cboDegree").Text = "Raising";
            Assert.Single(rows.Rows.Cast<DataGridViewRow>());
            // The save dialog is queued before the message because the message box only opens
            // after the file is written.
            ExpectFile("Save As", pdf, "Save");
            ExpectMessage("PDF Ready");
            Get<Button>(f, "cmdPrint").PerformClick();
            f.Close();
        });
        Assert.StartsWith("%PDF", File.ReadAllText(pdf));
    });

    [Fact]
    public void Update_file_stores_the_chosen_files_bytes_and_raises_its_version() => Ui(() =>
    {
        string file = Path.Combine(Path.GetTempPath(), "DegreePlanner.exe.new");
        Menu<frmUpdateFile>("cmdUpdateFile", f =>
        {
            for (int upload = 0; upload < 2; upload++)
            {
                // The first upload is 20000 bytes and the second 500, so a smaller file must
                // shrink both the stored data and the recorded size, showing the old bytes are
                // replaced.
                int size = 20000 - upload * 19500;
                File.WriteAllBytes(file, Enumerable.Range(0, size).Select(i => (byte)i).ToArray());
                ExpectFile("Select File To Update", file, "Open");
                Get<Button>(f, "cmdGetFile").PerformClick();
                ExpectMessage("Update Successful");
                Get<Button>(f, "cmdUpdateFile").PerformClick();
                Assert.Equal(size + "|" + size, Scalar("select length(filedata) || '|' || filesize from updatefile where filename = 'DegreePlanner.exe.new'"));
            }
            f.Close();
        });
        // Two uploads must leave a single row for the file, with its version at 3.
        Assert.Equal("1|3", Scalar("select count(*) || '|' || max(version) from updatefile where filename = 'DegreePlanner.exe.new'"));
    });
}
