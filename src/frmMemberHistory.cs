/*
 * Shows a read-only grid of everything one member has done in degree plans, both officer posts and
 * pieces of work, newest first. The constructor adds the member's name to the title. On Load the
 * four columns are created and bound, then filled from one query. The columns must exist before
 * PopulateColumns runs, and the rows are filled by position in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace DegreePlanner
{
    public class frmMemberHistory : DevExpress.XtraEditors.XtraForm
    {
        private readonly string ConnectionString;
        private readonly SQLDB SQL;
        /// <summary>
        /// Backs the grid; its columns are added in InitHistoryGrid and its rows in
        /// LoadHistoryGrid, each once per Load.
        /// </summary>
        private readonly DataTable dtHistory          = new DataTable();
        private readonly int       MemberId;

        private IContainer components;
        private DevExpress.XtraGrid.GridControl grdHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView grdHistoryView;

        public frmMemberHistory(string pConnectionString, int pMemberId, string MemberName)
        {
            InitializeComponent();
            ConnectionString = pConnectionString;
            MemberId = pMemberId;
            this.Text += " - " + MemberName;
            SQL = new SQLDB(ConnectionString);
        }

        private void frmMemberHistory_Load(object sender, EventArgs e)
        {
            InitHistoryGrid();
            LoadHistoryGrid();
        }

        private void InitHistoryGrid()
        {
            dtHistory.Columns.Add("Date"      , typeof (string));
            dtHistory.Columns.Add("Lodge"     , typeof (string));
            dtHistory.Columns.Add("Degree"    , typeof (string));
            dtHistory.Columns.Add("Performed" , typeof (string));

            grdHistory.DataSource = dtHistory;
            // PopulateColumns builds grid columns from the table's current columns, which is why
            // it follows the Add calls.
            grdHistoryView.PopulateColumns();
        }

        private void LoadHistoryGrid()
        {
            string       SqlCmd;
            DataRow      NewRow;

            // union all keeps both halves whole. Performed holds the officer name for officer rows
            // and the work name for work rows, and the order by sorts the combined result. So a
            // plan where the member held one post and did one work shows two rows.
            SqlCmd = "select dp.thedate,l.name as lodge,d.name as degree,o.name as performed " +
                     "from degreeplanofficer dpo with(nolock) " +
                     "inner join degreeplan dp with(nolock) on dpo.degreeplanid = dp.degreeplanid " +
                     "inner join lodge l with(nolock) on dp.lodgeno = l.lodgeno " +
                     "inner join degree d with(nolock) on dp.degreeno = d.degreeno " +
                     "inner join officer o with(nolock) on dpo.officerid = o.officerid " +
                     "where dpo.memberid = {0} " +
                     "union all " +
                     "select dp.thedate,l.name as lodge,d.name as degree,w.name as performed " +
                     "from degreeplanwork dpw with(nolock) " +
                     "inner join degreeplan dp with(nolock) on dpw.degreeplanid = dp.degreeplanid " +
                     "inner join lodge l with(nolock) on dp.lodgeno = l.lodgeno " +
                     "inner join degree d with(nolock) on dp.degreeno = d.degreeno " +
                     "inner join work w with(nolock) on dpw.workid = w.workid " +
                     "where dpw.memberid = {0} " +
                     "order by thedate desc,lodge,degree,performed";
            // The same member id fills both {0} places, one for each half of the union.
            SqlCmd = string.Format(SqlCmd, MemberId);

            SQL.FetchFirst(SqlCmd);
            while (!SQL.EOF())
            {
                NewRow = dtHistory.NewRow();

                // Indexes 0 to 3 follow the column order set in InitHistoryGrid.
                NewRow[0] = SQL.Value("TheDate");
                NewRow[1] = SQL.Value("Lodge");
                NewRow[2] = SQL.Value("Degree");
                NewRow[3] = SQL.Value("Performed");

                dtHistory.Rows.Add(NewRow);

                SQL.FetchNext();
            }

            // Rows were added after binding, so the view is refreshed to show them.
            grdHistoryView.RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMemberHistory));
            this.grdHistory = new DevExpress.XtraGrid.GridControl();
            this.grdHistoryView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((ISupportInitialize)(this.grdHistory)).BeginInit();
            ((ISupportInitialize)(this.grdHistoryView)).BeginInit();
            this.SuspendLayout();
            //
            // grdHistory
            //
            this.grdHistory.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grdHistory.Location = new Point(12, 12);
            this.grdHistory.MainView = this.grdHistoryView;
            this.grdHistory.Name = "grdHistory";
            this.grdHistory.Size = new Size(756, 415);
            this.grdHistory.TabIndex = 14;
            this.grdHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdHistoryView});
            //
            // grdHistoryView
            //
            this.grdHistoryView.Appearance.ViewCaption.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.grdHistoryView.Appearance.ViewCaption.Options.UseFont = true;
            this.grdHistoryView.GridControl = this.grdHistory;
            this.grdHistoryView.Name = "grdHistoryView";
            this.grdHistoryView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdHistoryView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdHistoryView.OptionsBehavior.Editable = false;
            this.grdHistoryView.OptionsBehavior.ReadOnly = true;
            this.grdHistoryView.OptionsCustomization.AllowColumnMoving = false;
            this.grdHistoryView.OptionsCustomization.AllowGroup = false;
            this.grdHistoryView.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdHistoryView.OptionsView.ShowAutoFilterRow = true;
            this.grdHistoryView.OptionsView.ShowGroupPanel = false;
            this.grdHistoryView.OptionsView.ShowViewCaption = true;
            this.grdHistoryView.ViewCaption = "History";
            //
            // frmMemberHistory
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(780, 439);
            this.Controls.Add(this.grdHistory);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMemberHistory";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Member History";
            this.Load += new EventHandler(this.frmMemberHistory_Load);
            ((ISupportInitialize)(this.grdHistory)).EndInit();
            ((ISupportInitialize)(this.grdHistoryView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
