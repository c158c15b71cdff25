/*
 * Logs a member in through an SSH tunnel to SQL Server, then turns the same window into a menu of
 * screens. A Login click opens the tunnel, builds ConnectionString and SQL from appSettings, looks
 * the member up by user name and checks the password. On success it stores UserId and Lodges and
 * swaps the login panel for the menu panel. Each menu button opens a modal screen; Load Degree and
 * District Calendar may hand back a plan id, which LoadDegreePlan shows. Closing the form clears
 * pooled connections before closing the tunnel.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SBSSHKeyStorage;

namespace DegreePlanner
{
    /// <summary>
    /// The program's start: logs the member in through the SSH tunnel to the database, then offers every
    /// screen as a menu, each given ConnectionString, UserId and Lodges.
    /// </summary>
    public partial class frmLogin : XtraForm
    {
        /// <summary>
        /// Empty until OpenTunnel succeeds; the menu that passes it on stays hidden until a login
        /// succeeds.
        /// </summary>
        private string ConnectionString;
        private SQLDB SQL;
        /// <summary>
        /// Null means no tunnel is open yet; OpenTunnel and frmLogin_FormClosed both test for it.
        /// </summary>
        private TElSSHPingingLocalPortForwarding Tunnel;
        /// <summary>
        /// Zero until a login succeeds, then the memberid of the matched member row.
        /// </summary>
        private int UserId;
        /// <summary>
        /// The member's lodge numbers joined with commas, the form the other screens put into their
        /// in(...) lists.
        /// </summary>
        private string Lodges;

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads one key from the config file's appSettings; a missing key gives null.
        /// </summary>
        private static string Setting(string Name)
        {
            return ConfigurationManager.AppSettings[Name];
        }

        /// <summary>
        /// Opened once, on the first login: a wrong password needs no new tunnel.
        /// </summary>
        private void OpenTunnel()
        {
            if (Tunnel != null)
                return;

            TElSSHKey Key = new TElSSHKey();
            // The key file is found relative to the program's folder, not the working directory.
            string KeyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("SshKeyFile"));
            // The key is loaded with an empty passphrase, and any nonzero result counts as
            // failure; the exception's message reaches the user through cmdLogin_Click's catch.
            if (Key.LoadPrivateKey(KeyFile, "") != 0)
                throw new Exception($"The SSH key {KeyFile} could not be read.");

            // The tunnel is built in a local and stored in Tunnel only after Open returns, so if
            // Open throws, Tunnel stays null and the next Login click tries again.
            TElSSHPingingLocalPortForwarding NewTunnel = new TElSSHPingingLocalPortForwarding();
            NewTunnel.Address = Setting("SshHost");
            NewTunnel.Port = Convert.ToInt32(Setting("SshPort"));
            NewTunnel.Username = Setting("SshUser");
            NewTunnel.Key = Key;
            NewTunnel.ListenPort = Convert.ToInt32(Setting("TunnelPort"));
            NewTunnel.DestHost = Setting("SqlHost");
            NewTunnel.DestPort = Convert.ToInt32(Setting("SqlPort"));
            NewTunnel.Interval = Convert.ToInt32(Setting("PingInterval"));
            NewTunnel.Open();
            Tunnel = NewTunnel;

            ConnectionString = $"Data Source=127.0.0.1,{Tunnel.ListenPort};Initial Catalog={Setting("Database")};User ID={Setting("SqlUser")};Password={Setting("SqlPassword")};Encrypt=false";
            SQL = new SQLDB(ConnectionString);
        }

        /// <summary>
        /// New SQL takes its values as parameters, so it runs as a plain SqlCommand on SQL's connection.
        /// </summary>
        private DataTable Fetch(string SqlCmd, params SqlParameter[] Parameters)
        {
            DataTable Result = new DataTable();
            using (SqlCommand cmd = new SqlCommand(SqlCmd, SQL.GetConnection()))
            {
                cmd.Parameters.AddRange(Parameters);
                new SqlDataAdapter(cmd).Fill(Result);
            }
            return Result;
        }

        private void cmdLogin_Click(object sender, EventArgs e)
        {
            DataTable Member;
            try
            {
                // Both steps sit inside the try, so a tunnel or query failure shows as a
                // Connection Error and leaves the login panel up.
                OpenTunnel();
                Member = Fetch("select memberid,password from member with(nolock) where username = @username", new SqlParameter("@username", txtUserName.Text));
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An unknown name and a wrong password give the same message; if several rows match
            // the name, only the first is checked.
            if (Member.Rows.Count == 0 || !Utilities.CheckPassword(txtPassword.Text, Member.Rows[0]["password"].ToString()))
            {
                MessageBox.Show("The user name or password is not correct!", "Login Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Column 0 is memberid, the first column of the member query.
            UserId = Convert.ToInt32(Member.Rows[0][0]);
            List<string> LodgeNos = new List<string>();
            // Lodge numbers are joined in lodgeno order, so lodges 12 and 45 give "12,45"; a
            // member with no lodges gets "".
            foreach (DataRow Row in Fetch("select lodgeno from memberlodge with(nolock) where memberid = @memberid order by lodgeno", new SqlParameter("@memberid", UserId)).Rows)
                LodgeNos.Add(Row[0].ToString());
            Lodges = string.Join(",", LodgeNos);

            pnlLogin.Visible = false;
            pnlMenu.Visible = true;
            // Clearing AcceptButton stops Enter from firing Login once the menu is showing.
            AcceptButton = null;
            Text = "Degree Planner - " + txtUserName.Text;
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdMemberMaintenance_Click(object sender, EventArgs e)
        {
            using (frmMemberMaintenance frm = new frmMemberMaintenance(ConnectionString, UserId, Lodges))
                frm.ShowDialog();
        }

        private void cmdDegreeTeams_Click(object sender, EventArgs e)
        {
            using (frmDegreeTeamMaint frm = new frmDegreeTeamMaint(ConnectionString, UserId, Lodges))
                frm.ShowDialog();
        }

        private void cmdWork_Click(object sender, EventArgs e)
        {
            using (frmWork frm = new frmWork(ConnectionString, UserId, Lodges))
                frm.ShowDialog();
        }

        private void cmdLoadDegree_Click(object sender, EventArgs e)
        {
            using (frmLoadDegree frm = new frmLoadDegree(ConnectionString, UserId, Lodges))
            {
                frm.ShowDialog();
                // Only a positive id counts as a chosen plan; zero or less leaves the label as it
                // was.
                if (frm.RetDegreePlanId > 0)
                    LoadDegreePlan(frm.RetDegreePlanId);
            }
        }

        private void cmdDistrictCalendar_Click(object sender, EventArgs e)
        {
            using (frmDistrictCalendar frm = new frmDistrictCalendar(ConnectionString, UserId, Lodges))
            {
                frm.ShowDialog();
                if (frm.RetDegreePlanId > 0)
                    LoadDegreePlan(frm.RetDegreePlanId);
            }
        }

        private void cmdUpdateFile_Click(object sender, EventArgs e)
        {
            using (frmUpdateFile frm = new frmUpdateFile(ConnectionString))
                frm.ShowDialog();
        }

        /// <summary>
        /// Shows the plan handed back as the one the program has loaded.
        /// </summary>
        private void LoadDegreePlan(int pDegreePlanId)
        {
            // The query returns lower-case column names, and the lookups below still find them
            // because DataTable column names match without regard to case.
            DataTable Plan = Fetch("select l.name as lodge,d.name as degree,dp.thedate,dp.candidate from degreeplan dp with(nolock) inner join lodge l with(nolock) on dp.lodgeno = l.lodgeno inner join degree d with(nolock) on dp.degreeno = d.degreeno where dp.degreeplanid = @degreeplanid", new SqlParameter("@degreeplanid", pDegreePlanId));
            // Placeholder {4} is a line break, so the lodge and degree go on the first line and
            // the date, as MMM dd yyyy, h:mm tt, and the candidate go on the second.
            lblDegreePlan.Text = string.Format("Degree Plan: {0} - {1}{4}{2:MMM dd yyyy, h:mm tt} - {3}", Plan.Rows[0]["Lodge"], Plan.Rows[0]["Degree"], Convert.ToDateTime(Plan.Rows[0]["TheDate"]), Plan.Rows[0]["Candidate"], Environment.NewLine);
        }

        /// <summary>
        /// Pooled connections run through the tunnel, so they are cleared before it closes.
        /// </summary>
        private void frmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Tunnel == null)
                return;
            SqlConnection.ClearAllPools();
            Tunnel.Close();
        }
    }
}
