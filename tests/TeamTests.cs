/*
 * Drives the Degree Team maintenance screen from the logged-in menu, covering adding, renaming,
 * staffing and deleting teams and showing a team's plan history. Teams opens the form the same way
 * the member tests do: the handler is queued before the menu click and closes the form after the
 * job. Answer queues a reply for the next text-input dialog, so it must be called before the
 * button that opens that dialog. Results are checked both on screen and by reading the tables back
 * with Scalar.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DegreePlanner;
using DevExpress.XtraEditors;
using Xunit;

public class TeamTests : FormTest
{
    private void Teams(Action<frmDegreeTeamMaint> job) => Ui(() =>
    {
        frmLogin login = LogIn();
        Expect<frmDegreeTeamMaint>(f => { job(f); f.Close(); });
        Get<Button>(login, "cmdDegreeTeams").PerformClick();
    });

    /// <summary>
    /// Types the text and presses Accept on the next input dialog. The caller must queue it before
    /// the click that opens the dialog.
    /// </summary>
    private void Answer(string text) => Expect<frmInput>(i =>
    {
        Get<TextEdit>(i, "txtValue").Text = text;
        Get<Button>(i, "cmdAccept").PerformClick();
    });

    /// <summary>
    /// OnKeyDown is protected on Control, so reflection is used to send a Delete key to the
    /// DataGridView that Rows returns for the grid, as if it had been pressed there.
    /// </summary>
    private static void PressDelete(Control grid) =>
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Rows(grid), new object[] { new KeyEventArgs(Keys.Delete) });

    [Fact]
    public void Teams_are_added_renamed_filled_and_emptied() => Teams(f =>
    {
        ComboBoxEdit team = Get<ComboBoxEdit>(f, "cboDegreeTeam");
        Assert.Equal("Niagara A District Degree Team", team.Text);
        Assert.Single(Rows(Get<Control>(f, "grdTeamMembers")).Rows.Cast<DataGridViewRow>());
        // Cancelling the name dialog adds nothing, which the later count of 2 teams relies on.
        Expect<frmInput>(i => Get<Button>(i, "cmdCancel").PerformClick());
        Get<Button>(f, "cmdAddTeam").PerformClick();
        Answer("Welland Degree Team");
        // The new team becomes degreeteamid 2 and is loaded straight away, so the rename and
        // member edits below apply to it.
        Get<Button>(f, "cmdAddTeam").PerformClick();
        Assert.Equal("2", Scalar("select count(*) from degreeteam"));
        Assert.Equal("Welland Degree Team", team.Text);
        Answer("Welland Lodges Degree Team");
        Get<Button>(f, "cmdUpdateName").PerformClick();
        Assert.Equal("Welland Lodges Degree Team", Scalar("select name from degreeteam where degreeteamid = 2"));

        // Three members are listed under the lodge filter and four without it.
        DataGridView members = Rows(Get<Control>(f, "grdMembers"));
        Assert.Equal(3, members.Rows.Count);
        Get<CheckEdit>(f, "chkIgnoreLodgeFilter").Checked = true;
        Assert.Equal(4, members.Rows.Count);
        // Rows 0 and 2 are selected, so adding members or admins takes two people.
        members.ClearSelection();
        members.Rows[0].Selected = true;
        members.Rows[2].Selected = true;
        Get<Button>(f, "cmdAddTeamMember").PerformClick();
        Get<Button>(f, "cmdAddAdmin").PerformClick();
        // The second admin click adds nobody new: the counts stay at 2 members and 2 admins, not
        // 4.
        Get<Button>(f, "cmdAddAdmin").PerformClick();
        Assert.Equal("2|2", Scalar("select (select count(*) from degreeteammember where degreeteamid = 2) || '|' || (select count(*) from degreeteamadmin where degreeteamid = 2)"));
        // Focus picks which row the Delete key removes: member row 0 and admin row 1, leaving one
        // of each.
        Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "grdTeamMembersView").FocusedRowHandle = 0;
        Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "grdTeamAdminsView").FocusedRowHandle = 1;
        PressDelete(Get<Control>(f, "grdTeamMembers"));
        PressDelete(Get<Control>(f, "grdTeamAdmins"));
        Assert.Equal("1|1", Scalar("select (select count(*) from degreeteammember where degreeteamid = 2) || '|' || (select count(*) from degreeteamadmin where degreeteamid = 2)"));
        Assert.Single(Rows(Get<Control>(f, "grdTeamMembers")).Rows.Cast<DataGridViewRow>());

        // Confirming the delete removes team 2 along with its member and admin rows.
        ExpectMessage("Delete Degree Team?", "Yes");
        Get<Button>(f, "cmdDeleteTeam").PerformClick();
        Assert.Equal("0|0|0", Scalar("select (select count(*) from degreeteam where degreeteamid = 2) || '|' || (select count(*) from degreeteammember where degreeteamid = 2) || '|' || (select count(*) from degreeteamadmin where degreeteamid = 2)"));

        // The team left loaded is the sample one, chosen for two plans: deleting it clears them.
        Assert.Equal("Niagara A District Degree Team", team.Text);
        // Deleting the sample team raises an Info message before the confirmation. Afterwards no
        // team remains, and both plans that used it have a null degreeteamid.
        ExpectMessage("Info");
        ExpectMessage("Delete Degree Team?", "Yes");
        Get<Button>(f, "cmdDeleteTeam").PerformClick();
        Assert.Equal("0|2", Scalar("select (select count(*) from degreeteam) || '|' || (select count(*) from degreeplan where degreeteamid is null and candidate in ('Bro. Paul Young', 'Bro. Mark Hall'))"));
    });

    [Fact]
    public void A_duplicate_team_name_is_refused() => Teams(f =>
    {
        // The name check ignores case, so a lower-case copy of the existing name is refused.
        Answer("niagara a district degree team");
        ExpectMessage("Can't Add New Team");
        Get<Button>(f, "cmdAddTeam").PerformClick();
        // Renaming the loaded team to its own name is also refused, and the table still has one
        // team.
        Answer("Niagara A District Degree Team");
        ExpectMessage("Can't Update Team Name");
        Get<Button>(f, "cmdUpdateName").PerformClick();
        Assert.Equal("1", Scalar("select count(*) from degreeteam"));
    });

    [Fact]
    public void Team_history_lists_the_plans_it_was_chosen_for_newest_first() => Teams(f =>
    {
        Expect<frmDegreeTeamHistory>(h =>
        {
            // The history form's caption ends with the team name, and its rows list the plans
            // newest first as lodge and candidate.
            Assert.EndsWith("Niagara A District Degree Team", h.Text);
            DataGridView rows = Rows(Get<Control>(h, "grdHistory"));
            Assert.Equal(new[] { "Maple Leaf Lodge|Bro. Mark Hall", "Temple Lodge|Bro. Paul Young" },
                rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Lodge"].Value + "|" + r.Cells["Candidate"].Value).ToArray());
            h.Close();
        });
        Get<Button>(f, "cmdHistory").PerformClick();
    });
}
