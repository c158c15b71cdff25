/*
 * Lists the lodges whose numbers are passed in, then the degree plans of the chosen lodge, and
 * hands the chosen plan's id back through RetDegreePlanId, which stays 0 unless Accept gets past
 * both checks. Loading fills the lodge list and then restores the last accepted lodge name from
 * the current user's registry, where Accept writes it. Changing the lodge refills the plan list,
 * and DegreePlanIds keeps the plan id for each list position so the selection can be mapped back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;

namespace DegreePlanner
{
    public partial class frmLoadDegree : XtraForm
    {
        private readonly string ConnectionString;
        /// <summary>
        /// Keyed by item index in cboDegreePlan; cleared and refilled together with the items so
        /// the indices stay aligned.
        /// </summary>
        private readonly Dictionary<int, string> DegreePlanIds = new Dictionary<int, string>();
        private readonly string Lodges;
        private readonly SQLDB SQL;
        private readonly int UserId;
        public int RetDegreePlanId;
        private bool LoadingLodges;

        public frmLoadDegree(string pConnectionString, int pUserId, string pLodges)
        {
            InitializeComponent();
            ConnectionString = pConnectionString;
            UserId = pUserId;
            Lodges = pLodges;

            SQL = new SQLDB(ConnectionString);
            RetDegreePlanId = 0;
        }

        private void cmdAccept_Click(object sender, EventArgs e)
        {
            if (cboLodge.Text == "")
            {
                MessageBox.Show("You must select a Lodge to be able to select the degree plan to load!", "Lodge Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cboDegreePlan.Text == "")
            {
                MessageBox.Show("You must select a Degree!", "Degree Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // SelectedIndex is the key because LoadDegreePlanCB stored each id under the index its
            // item got when added.
            RetDegreePlanId = Convert.ToInt32(DegreePlanIds[cboDegreePlan.SelectedIndex]);

            try
            {
                var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\SyveRa\DegreePlanner\frmLoadDegree");
                key.SetValue("Lodge", cboLodge.Text);
                key.Close();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Registry Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmLoadDegree_Load(object sender, EventArgs e)
        {
            LoadLodgesCB();

            try
            {
                var regkey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\SyveRa\DegreePlanner\frmLoadDegree");
                // GetValue falls back to "" when no lodge was saved yet; any registry failure also
                // leaves the lodge blank.
                cboLodge.Text = (string)regkey.GetValue("Lodge", "");
                regkey.Close();
            }
            catch (Exception)
            {
                cboLodge.Text = "";
            }
        }

        private void LoadDegreePlanCB()
        {
            cboDegreePlan.Text = "";
            cboDegreePlan.Properties.Items.Clear();
            DegreePlanIds.Clear();

            // Plans are ordered by date, newest first, so item 0, selected at the end, is the
            // latest plan of that lodge.
            SQL.FetchFirst(string.Format("select dp.degreeplanid,dp.thedate,dp.candidate,d.name as degree from degreeplan dp with(nolock) inner join degree d with(nolock) on dp.degreeno = d.degreeno where lodgeno = (select lodgeno from lodge with(nolock) where name = {0}) order by thedate desc", Utilities.SqlStr(cboLodge.Text)));
            while (!SQL.EOF())
            {
                // Each item shows the date as abbreviated month, two-digit day, year and 12-hour
                // time, followed by degree and candidate.
                cboDegreePlan.Properties.Items.Add(string.Format("{0:MMM dd yyyy, h:mm tt} - {1} - {2}", Convert.ToDateTime(SQL.Value("TheDate")), SQL.Value("Degree"), SQL.Value("Candidate")));
                DegreePlanIds.Add(cboDegreePlan.Properties.Items.Count - 1, SQL.Value("DegreePlanId"));
                SQL.FetchNext();
            }

            if (cboDegreePlan.Properties.Items.Count > 0)
                cboDegreePlan.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps only the comma-separated parts that parse as integers, rewritten from the parsed
        /// value: " 3, x,12" becomes "3,12", and null or no numbers gives an empty list.
        /// </summary>
        private static string SafeLodgeList(string lodges)
        {
            var numbers = new List<string>();
            if (lodges != null)
            {
                foreach (var part in lodges.Split(','))
                {
                    int number;
                    if (int.TryParse(part.Trim(), out number))
                        numbers.Add(number.ToString());
                }
            }
            return string.Join(",", numbers);
        }

        private void LoadLodgesCB()
        {
            // cboLodge_SelectedIndexChanged returns early while this flag is set, so no plan list
            // is loaded during the fill.
            LoadingLodges = true;

            SQL.FetchFirst(string.Format("select * from lodge with(nolock) where lodgeno in({0}) order by lodgeno", SafeLodgeList(Lodges)));
            while (!SQL.EOF())
            {
                cboLodge.Properties.Items.Add(SQL.Value("Name"));
                SQL.FetchNext();
            }

            LoadingLodges = false;
        }

        private void cboLodge_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingLodges) return;
            LoadDegreePlanCB();
        }
    }
}
