/*
 * Lets the user pick a district, then a lodge in it, and returns that lodge's number in
 * RetLodgeNo. Load fills the district list; Shown restores the last district from the current
 * user's registry; picking a district refills the lodge list; FormClosing saves the district back.
 * Every query goes through the one SQLDB built from the connection string.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;


namespace DegreePlanner
{
    /// <summary>
    /// Lets the user pick a lodge by district.
    /// </summary>
    public partial class frmLodgeSelector : XtraForm
    {
        private readonly string ConnectionString;
        /// <summary>
        /// Stays 0 unless Accept finds a lodge, so callers can treat 0 as cancelled.
        /// </summary>
        public int RetLodgeNo;
        private readonly SQLDB SQL;
        /// <summary>
        /// True while districts are being added, so SelectedIndexChanged does not run a lodge query
        /// during the fill.
        /// </summary>
        private bool LoadingDistricts;

        public frmLodgeSelector(string pConnectionString)
        {
            InitializeComponent();
            ConnectionString = pConnectionString;
            SQL = new SQLDB(ConnectionString);
            RetLodgeNo = 0;
        }


        private void cboDistrict_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LoadingDistricts)
                LoadLodgesCB();
        }

        private void cmdAccept_Click(object sender, EventArgs e)
        {
            if (cboLodge.Text == "")
            {
                MessageBox.Show("You must select a lodge or cancel!", @"Lodge Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The lodge list holds only names, so the number is looked up by name; SqlStr quotes
            // it and doubles any apostrophe.
            RetLodgeNo = SQL.FetchValue($"select lodgeno from lodge with(nolock) where name = {Utilities.SqlStr(cboLodge.Text)}", 0);
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoadDistricts()
        {
            LoadingDistricts = true;
            SQL.FetchFirst("select distinct district from lodge with(nolock) order by 1");

            while (!SQL.EOF())
            {
                cboDistrict.Properties.Items.Add(SQL.Value("District"));
                SQL.FetchNext();
            }

            LoadingDistricts = false;
        }

        private void LoadLodgesCB()
        {
            // Clearing text and items first keeps a lodge from the previous district from staying
            // selected.
            cboLodge.Text = "";
            cboLodge.Properties.Items.Clear();
            SQL.FetchFirst($"select * from lodge with(nolock) where district = {Utilities.SqlStr(cboDistrict.Text)} order by lodgeno");

            while (!SQL.EOF())
            {
                cboLodge.Properties.Items.Add(SQL.Value("Name"));
                SQL.FetchNext();
            }
        }

        private void frmLodgeSelector_Load(object sender, EventArgs e)
        {
            LoadDistricts();
        }

        private void frmLodgeSelector_Shown(object sender, EventArgs e)
        {
            // Read settings from registry
            try
            {
                // CreateSubKey opens the key or creates it when absent; any failure just leaves
                // the district blank.
                RegistryKey TheRegistryKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\FENTEDOR Software Solutions\DegreePlanner\frmLodgeSelector");
                cboDistrict.Text = (string)TheRegistryKey.GetValue("District", "");
                TheRegistryKey.Close();
            }
            catch (Exception)
            {
                cboDistrict.Text = "";
            }
        }

        private void frmLodgeSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Write settings to registry
            try
            {
                // This runs on every close, Cancel included, so the district is remembered either
                // way; a failure only warns and the form still closes.
                RegistryKey TheRegistryKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\FENTEDOR Software Solutions\DegreePlanner\frmLodgeSelector");

                TheRegistryKey.SetValue("District", cboDistrict.Text);

                TheRegistryKey.Close();
            }
            catch (Exception TheException)
            {
                MessageBox.Show(TheException.Message, "Registry Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
    }
}
