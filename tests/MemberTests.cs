/*
 * Drives the Member Maintenance screen and its child dialogs end to end against the sample
 * database, checking both the grids and the stored rows. Each test opens the screen from the
 * logged-in menu through Maintain, which queues the form's handler before the menu click that
 * shows it and closes the form once the job has run. Dialogs and message boxes are answered the
 * same way: Expect or ExpectMessage is queued first, then the button that raises them is clicked.
 * Tests select a member with Pick and read the database back with Scalar after each edit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DegreePlanner;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

public class MemberTests : FormTest
{
    /// <summary>Opens Member Maintenance from the logged-in menu and runs the job on it.</summary>
    private void Maintain(Action<frmMemberMaintenance> job) => Ui(() =>
    {
        frmLogin login = LogIn();
        Expect<frmMemberMaintenance>(f => { job(f); f.Close(); });
        Get<Button>(login, "cmdMemberMaintenance").PerformClick();
    });

    /// <summary>
    /// Focuses the member whose FirstName cell matches by copying that row's index in the backing
    /// DataGridView into the DevExpress view's FocusedRowHandle. This relies on the two orders
    /// matching. First throws if no row has that name.
    /// </summary>
    private static void Pick(frmMemberMaintenance f, string firstName)
    {
        GridView view = Get<GridView>(f, "grdMembersView");
        DataGridView rows = Rows(Get<Control>(f, "grdMembers"));
        view.FocusedRowHandle = rows.Rows.Cast<DataGridViewRow>().First(r => r.Cells["FirstName"].Value.Equals(firstName)).Index;
    }

    /// <summary>
    /// Raises the box's validated handling, as leaving the box would; the text edits below are only
    /// checked in the database after this call.
    /// </summary>
    private static void Validate(Control box) => Call(box, "OnValidated", EventArgs.Empty);

    [Fact]
    public void Member_list_filters_and_edits_are_saved_as_they_change() => Maintain(f =>
    {
        DataGridView members = Rows(Get<Control>(f, "grdMembers"));
        // Default filters show only active members of the current lodge, in this order.
        Assert.Equal(new[] { "John", "Robert", "William" }, members.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FirstName"].Value).ToArray());
        // Turning off the active-only filter adds one member (3 to 4), and ignoring the lodge
        // filter adds another (4 to 5).
        Get<CheckEdit>(f, "chkActiveOnly").Checked = false;
        Assert.Equal(4, members.Rows.Count);
        Get<CheckEdit>(f, "chkIgnoreLodgeFilter").Checked = true;
        Assert.Equal(5, members.Rows.Count);

        // Robert is memberid 2 in the queries below.
        Pick(f, "Robert");
        Assert.Equal("Brown", Get<TextEdit>(f, "txtLastName").Text);
        Assert.Equal("(905) 555-0199", Get<TextEdit>(f, "txtCell").Text);
        // Status, rank and the mother-lodge box are set without a Validate call, yet the final
        // query expects them stored. motherlodgeonly is read back as 1.
        Get<ComboBoxEdit>(f, "cboStatus").Text = "SUSPENDED";
        Get<ComboBoxEdit>(f, "cboRank").Text = "W. Bro.";
        Get<CheckEdit>(f, "chkMotherLodgeOnly").Checked = true;
        foreach (var edit in new[] { Tuple.Create("txtCity", "Niagara Falls"), Tuple.Create("txtPhone", "9055550000"), Tuple.Create("txtCell", "2895551111"), Tuple.Create("txtEmail", "rb@lodge.example") })
        {
            Get<TextEdit>(f, edit.Item1).Text = edit.Item2;
            Validate(Get<TextEdit>(f, edit.Item1));
        }
        // The box shows the formatted phone while the column keeps the raw ten digits, 9055550000.
        Assert.Equal("(905) 555-0000", Get<TextEdit>(f, "txtPhone").Text);
        Assert.Equal("SUSPENDED|W. Bro.|1|Niagara Falls|9055550000|2895551111|rb@lodge.example",
            Scalar("select status || '|' || rank || '|' || motherlodgeonly || '|' || city || '|' || phone || '|' || cell || '|' || email from member where memberid = 2"));
    });

    [Fact]
    public void New_member_gets_his_lodge_and_update_renames_him() => Maintain(f =>
    {
        // The new-member dialog is queued first, then the Information message it leads to, then
        // the Add click that starts them.
        Expect<frmNewMember>(n =>
        {
            Get<TextEdit>(n, "txtFirstName").Text = "Peter";
            Get<TextEdit>(n, "txtLastName").Text = "Grant";
            // The user name is filled in from the first initial and last name in lower case: Peter
            // Grant gives pgrant.
            Assert.Equal("pgrant", Get<TextEdit>(n, "txtUserName").Text);
            Get<ComboBoxEdit>(n, "cboLodge").Text = "Temple Lodge";
            Get<Button>(n, "cmdAccept").PerformClick();
        });
        ExpectMessage("Information");
        Get<Button>(f, "cmdAddMember").PerformClick();
        Assert.Equal("Peter", Get<TextEdit>(f, "txtFirstName").Text);
        // Temple Lodge is stored as lodge number 15 for the new member.
        Assert.Equal("15", Scalar("select ml.lodgeno from memberlodge ml inner join member m on ml.memberid = m.memberid where m.username = 'pgrant'"));
        // The stored password has the shape base64 of 16 bytes, a colon, then base64 of 32 bytes:
        // 22 characters plus "==", then 43 characters plus "=".
        Assert.Matches("^[A-Za-z0-9+/]{22}==:[A-Za-z0-9+/]{43}=$", Scalar("select password from member where username = 'pgrant'"));

        // Renaming goes through a Note message and the same dialog, and the new first name lands
        // in member.name and on the screen.
        ExpectMessage("Note");
        Expect<frmNewMember>(n =>
        {
            Get<TextEdit>(n, "txtFirstName").Text = "Pete";
            Get<Button>(n, "cmdAccept").PerformClick();
        });
        Get<Button>(f, "cmdUpdateName").PerformClick();
        Assert.Equal("Pete", Scalar("select name from member where username = 'pgrant'"));
        Assert.Equal("Pete", Get<TextEdit>(f, "txtFirstName").Text);
    });

    [Fact]
    public void New_member_refuses_empty_names_a_taken_user_name_and_asks_about_a_duplicate_name() => Ui(() =>
    {
        // The dialog is built and shown directly, not from the maintenance screen, so its result
        // can be read from RetMemberId.
        using (var n = new frmNewMember(ConnectionString, "2,15", "New", 0))
        {
            n.Show();
            // Four messages are queued in the order the four Accept clicks below should raise
            // them. The last one is answered No, so no member is added.
            ExpectMessage("First Name Required");
            ExpectMessage("Last Name Required");
            ExpectMessage("User Name Already Exists");
            ExpectMessage("Add Member Anyway?", "No");
            Get<Button>(n, "cmdAccept").PerformClick();
            Get<TextEdit>(n, "txtFirstName").Text = "Jack";
            Get<Button>(n, "cmdAccept").PerformClick();
            Get<TextEdit>(n, "txtLastName").Text = "Smith";
            Get<ComboBoxEdit>(n, "cboLodge").Text = "Niagara Lodge";
            Get<Button>(n, "cmdAccept").PerformClick();
            Get<TextEdit>(n, "txtFirstName").Text = "John";
            Get<Button>(n, "cmdAccept").PerformClick();
            // With every Accept refused or declined, RetMemberId stays 0 and the member table
            // keeps its 5 rows.
            Assert.Equal(0, n.RetMemberId);
            Assert.Equal("5", Scalar("select count(*) from member"));
        }
    });

    [Fact]
    public void Delete_is_refused_for_a_member_on_a_plan_or_team_and_removes_one_who_is_not() => Maintain(f =>
    {
        // The first listed member, John (memberid 1), is focused by default, and the delete is
        // refused, so his row remains.
        ExpectMessage("Can't Delete Member");
        Get<Button>(f, "cmdDeleteMember").PerformClick();
        Assert.Equal("1", Scalar("select count(*) from member where memberid = 1"));
        // Henry (memberid 5) appears only once the lodge filter is ignored. With active-only still
        // on, the grid goes from 4 rows to 3 after his delete, which also removes his memberlodge
        // rows.
        Get<CheckEdit>(f, "chkIgnoreLodgeFilter").Checked = true;
        Pick(f, "Henry");
        ExpectMessage("Delete Member?", "Yes");
        Get<Button>(f, "cmdDeleteMember").PerformClick();
        Assert.Equal("0", Scalar("select count(*) from member where memberid = 5"));
        Assert.Equal("0", Scalar("select count(*) from memberlodge where memberid = 5"));
        Assert.Equal(3, Rows(Get<Control>(f, "grdMembers")).Rows.Count);
    });

    [Fact]
    public void Lodges_are_added_through_the_selector_and_the_last_one_is_kept() => Maintain(f =>
    {
        Pick(f, "Robert");
        // Picking the Niagara B district narrows the lodge list to its 2 lodges before Ionic Lodge
        // is chosen.
        Expect<frmLodgeSelector>(s =>
        {
            Get<ComboBoxEdit>(s, "cboDistrict").Text = "Niagara B";
            Assert.Equal(2, Get<ComboBoxEdit>(s, "cboLodge").Properties.Items.Count);
            Get<ComboBoxEdit>(s, "cboLodge").Text = "Ionic Lodge";
            Get<Button>(s, "cmdAccept").PerformClick();
        });
        Get<Button>(f, "cmdAddLodge").PerformClick();
        Assert.Equal("2", Scalar("select count(*) from memberlodge where memberid = 2"));
        DataGridView lodges = Rows(Get<Control>(f, "grdLodges"));
        // The added lodge is the second row, after the lodge Robert already had.
        Assert.Equal("Ionic Lodge", lodges.Rows[1].Cells["Lodge"].Value);

        // Removing the first row leaves only lodge 115, Ionic. A second remove would leave no
        // lodge, so it is refused with a message and the count stays 1.
        Get<GridView>(f, "grdLodgesView").FocusedRowHandle = 0;
        Get<Button>(f, "cmdRemoveLodge").PerformClick();
        Assert.Equal("115", Scalar("select lodgeno from memberlodge where memberid = 2"));
        ExpectMessage("Can't Remove Lodge");
        Get<Button>(f, "cmdRemoveLodge").PerformClick();
        Assert.Equal("1", Scalar("select count(*) from memberlodge where memberid = 2"));
    });

    [Fact]
    public void Ticking_an_officer_position_or_work_part_adds_the_record_and_unticking_drops_it() => Maintain(f =>
    {
        Pick(f, "Robert");
        DataGridView officers = Rows(Get<Control>(f, "grdOfficers")), work = Rows(Get<Control>(f, "grdWork"));
        // In both grids the row index plus one matches the id stored. Officers row 1 gives
        // officerid 2, and work row 3 gives workid 4, joining the work Robert already had in row
        // 0, so the count is 2.
        officers.Rows[1].Cells["Yes"].Value = true;
        Assert.Equal("2", Scalar("select officerid from memberofficer where memberid = 2"));
        work.Rows[3].Cells["Yes"].Value = true;
        Assert.Equal("2", Scalar("select count(*) from memberwork where memberid = 2"));
        // Unticking officers row 1 and work row 0 deletes those records and leaves only workid 4.
        officers.Rows[1].Cells["Yes"].Value = false;
        work.Rows[0].Cells["Yes"].Value = false;
        Assert.Equal("0", Scalar("select count(*) from memberofficer where memberid = 2"));
        Assert.Equal("4", Scalar("select workid from memberwork where memberid = 2"));
    });

    [Fact]
    public void Reset_password_stores_a_new_one_and_shows_it_once() => Maintain(f =>
    {
        Pick(f, "Robert");
        string shown = null;
        // The message box's text is captured before it is dismissed, since it is the only place
        // the new password appears.
        Expect<frmMessageTextBox>(m =>
        {
            shown = Get<TextEdit>(m, "txtValue").Text;
            Get<Button>(m, "cmdOK").PerformClick();
        });
        Get<Button>(f, "cmdResetPassword").PerformClick();
        Assert.Equal(6, shown.Length);
        string stored = Scalar("select password from member where memberid = 2");
        // The stored value differs from the shown six characters, yet CheckPassword accepts the
        // pair.
        Assert.NotEqual(shown, stored);
        Assert.True(Utilities.CheckPassword(shown, stored));
    });

    [Fact]
    public void History_lists_offices_and_work_newest_first() => Maintain(f =>
    {
        // Adds an office for member 1 on plan 4 with an empty parameter set, so the history has
        // one more entry to sort.
        Db.Execute("insert into degreeplanofficer (degreeplanid,officerid,memberid) values(4,5,1)", new System.Collections.Generic.Dictionary<string, object>());
        Expect<frmMemberHistory>(h =>
        {
            DataGridView rows = Rows(Get<Control>(h, "grdHistory"));
            // Three rows are expected, newest first, each read as degree and part performed.
            Assert.Equal(new[] { "Passing|Worshipful Master", "Initiation|Charge", "Initiation|Worshipful Master" },
                rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Degree"].Value + "|" + r.Cells["Performed"].Value).ToArray());
            h.Close();
        });
        Get<Button>(f, "cmdHistory").PerformClick();
    });
}
