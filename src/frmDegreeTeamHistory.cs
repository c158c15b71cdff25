using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;

namespace DegreePlanner
{
    /// <summary>
    /// Read-only list of the degree plans one degree team was chosen for, newest first.
    /// </summary>
    public partial class frmDegreeTeamHistory : XtraForm
    {
        private readonly string ConnectionString;
        private readonly SQLDB SQL;
        private readonly DataTable dtHistory = new DataTable();
        private readonly int DegreeTeamId;

        public frmDegreeTeamHistory(string pConnectionString, int pDegreeTeamId, string TeamName)
        {
            InitializeComponent();
            ConnectionString = pConnectionString;
            DegreeTeamId = pDegreeTeamId;
            this.Text += " - " + TeamName;
            SQL = new SQLDB(ConnectionString);
        }

        /// <summary>
        /// The team id goes in as a parameter, so this uses a plain SqlCommand on SQL's connection.
        /// </summary>
        private void frmDegreeTeamHistory_Load(object sender, EventArgs e)
        {
            string SqlCmd = "select dp.thedate as Date,l.name as Lodge,d.name as Degree,dp.candidate as Candidate " +
                            "from degreeplan dp with(nolock) " +
                            "inner join lodge l with(nolock) on dp.lodgeno = l.lodgeno " +
                            "inner join degree d with(nolock) on dp.degreeno = d.degreeno " +
                            "where dp.degreeteamid = @degreeteamid " +
                            "order by dp.thedate desc";
            using (SqlCommand cmd = new SqlCommand(SqlCmd, SQL.GetConnection()))
            {
                cmd.Parameters.AddWithValue("@degreeteamid", DegreeTeamId);
                new SqlDataAdapter(cmd).Fill(dtHistory);
            }

            grdHistory.DataSource = dtHistory;
            grdHistoryView.PopulateColumns();
        }
    }
}
