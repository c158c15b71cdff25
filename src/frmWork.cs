/*
 * Lists the active members assigned to each work of a chosen degree in a read-only grid, and saves
 * that grid as a PDF. On load, the form builds the grid's table columns and fills the degree combo
 * box while a flag keeps the selection handler from firing. Picking a degree looks up its number,
 * sets the grid caption and reloads the rows. The check box reruns the same query with or without
 * a limit to the lodges given to the constructor. All queries go through one SQLDB instance, which
 * walks rows with FetchFirst, EOF and FetchNext.
 */
using System;
using System.Data;

namespace DegreePlanner
{
    public partial class frmWork : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The columns are added once in InitGrids; LoadMembersGrid only clears and refills rows,
        /// so column order must match its row[0] to row[8] indexes.
        /// </summary>
        private readonly DataTable dtMembers = new DataTable();
        readonly string ConnectionString;
        /// <summary>
        /// Inserted as is inside the query's in(...) list of lodge numbers.
        /// </summary>
        readonly string Lodges;
        readonly SQLDB SQL;
        readonly int UserId;
        /// <summary>
        /// Stays 0 until a degree is chosen, so toggling the check box first runs the query with
        /// degreeno 0.
        /// </summary>
        int LoadedDegreeNo;
        /// <summary>
        /// Set only while frmWork_Load fills the combo box, so adding items does not trigger a
        /// lookup and grid load.
        /// </summary>
        bool LoadingForm;

        public frmWork(string pConnectionString, int pUserId, string pLodges)
        {
            InitializeComponent();
            ConnectionString = pConnectionString;
            UserId = pUserId;
            Lodges = pLodges;
            SQL = new SQLDB(ConnectionString);
        }

        private void cboDegree_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingForm) return;
            // The text editor is disabled in the combo box, so its text is always one of the names
            // loaded from the degree table.
            LoadedDegreeNo = SQL.FetchValue("select degreeno from degree with(nolock) where name = " + Utilities.SqlStr(cboDegree.Text), 0);
            grdMembersView.ViewCaption = cboDegree.Text;
            LoadMembersGrid();
        }

        private void chkIgnoreLodgeFilter_CheckedChanged(object sender, EventArgs e)
        {
            LoadMembersGrid();
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            ExportDegree();
        }

        private void frmWork_Load(object sender, EventArgs e)
        {
            LoadingForm = true;
            InitGrids();
            LoadDegreeCB();
            LoadingForm = false;
        }

        private void ExportDegree()
        {
            if (dlgExport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // If the existing file cannot be removed, the export stops without a message.
                if (!Utilities.ForceFileDelete(dlgExport.FileName)) return;
                using (var compositeLink = new DevExpress.XtraPrintingLinks.CompositeLink(new DevExpress.XtraPrinting.PrintingSystem()))
                {
                    var gridLink = new DevExpress.XtraPrinting.PrintableComponentLink();
                    compositeLink.PrintingSystem.Begin();
                    compositeLink.Landscape = true;
                    compositeLink.Margins.Top = 50;
                    compositeLink.Margins.Right = 30;
                    compositeLink.Margins.Left = 30;
                    compositeLink.Margins.Bottom = 50;
                    compositeLink.BreakSpace = 30;
                    gridLink.Component = grdMembers;
                    gridLink.VerticalContentSplitting = DevExpress.XtraPrinting.VerticalContentSplitting.Smart;
                    compositeLink.Links.Add(gridLink);
                    compositeLink.CreateDocument();
                    compositeLink.PrintingSystem.ExportToPdf(dlgExport.FileName);
                    // Only the grid link is disposed here; the composite link is disposed by the
                    // using block.
                    gridLink.Dispose();
                }
                System.Windows.Forms.MessageBox.Show("Saving to PDF complete.", "PDF Ready", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        void InitGrids()
        {
            dtMembers.Columns.Add("MemberId", typeof(int));
            dtMembers.Columns.Add("WorkId", typeof(int));
            dtMembers.Columns.Add("Work", typeof(string));
            dtMembers.Columns.Add("FirstName", typeof(string));
            dtMembers.Columns.Add("LastName", typeof(string));
            dtMembers.Columns.Add("City", typeof(string));
            dtMembers.Columns.Add("Phone", typeof(string));
            dtMembers.Columns.Add("Cell", typeof(string));
            dtMembers.Columns.Add("Email", typeof(string));
            grdMembers.DataSource = dtMembers;
            grdMembersView.PopulateColumns();
            // The two ID columns stay in the table but are hidden from view and export.
            grdMembersView.Columns["MemberId"].Visible = false;
            grdMembersView.Columns["WorkId"].Visible = false;
            grdMembersView.Columns["Work"].OptionsColumn.AllowEdit = false;
            grdMembersView.Columns["FirstName"].OptionsColumn.AllowEdit = false;
            grdMembersView.Columns["LastName"].OptionsColumn.AllowEdit = false;
            grdMembersView.Columns["City"].OptionsColumn.AllowEdit = false;
        }

        void LoadDegreeCB()
        {
            // Names are added in degreeno order, which sets the combo box order.
            SQL.FetchFirst("select * from degree with(nolock) order by degreeno");
            while (!SQL.EOF())
            {
                cboDegree.Properties.Items.Add(SQL.Value("Name"));
                SQL.FetchNext();
            }
        }

        void LoadMembersGrid()
        {
            dtMembers.Rows.Clear();
            // Joins member to work through memberwork, keeps ACTIVE members of the loaded degree,
            // and adds the lodge subquery unless the box is checked. The member name is read into
            // FirstName, and rows are sorted by work, then first name, then last name.
            SQL.FetchFirst("select m.memberid,w.workid,w.name as work,m.name as member,m.lastname,m.city,m.phone,m.cell,m.email from member m with(nolock) inner join memberwork mw with(nolock) on m.memberid = mw.memberid inner join work w with(nolock) on mw.workid = w.workid where m.status = 'ACTIVE' and w.degreeno = " + LoadedDegreeNo + (chkIgnoreLodgeFilter.Checked ? "" : " and m.memberid in(select memberid from memberlodge with(nolock) where lodgeno in(" + Lodges + "))") + " order by work,member,m.lastname");
            while (!SQL.EOF())
            {
                var row = dtMembers.NewRow();
                row[0] = SQL.Value("MemberId");
                row[1] = SQL.Value("WorkId");
                row[2] = SQL.Value("Work");
                row[3] = SQL.Value("Member");
                row[4] = SQL.Value("LastName");
                row[5] = SQL.Value("City");
                // An empty phone or cell value leaves that cell null instead of passing an empty
                // string to the formatter.
                if (SQL.Value("Phone") != "") row[6] = Utilities.FormatPhoneNumber(SQL.Value("Phone"));
                if (SQL.Value("Cell") != "") row[7] = Utilities.FormatPhoneNumber(SQL.Value("Cell"));
                row[8] = SQL.Value("Email");
                dtMembers.Rows.Add(row);
                SQL.FetchNext();
            }
            // Makes the view redraw from the refilled table.
            grdMembersView.RefreshData();
        }
    }
}
