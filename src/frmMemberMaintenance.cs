/*
 * Lets staff browse members, edit a member's contact fields, status and rank, and link the member
 * to lodges, officer positions and pieces of work, writing each change straight to the database
 * through the single SQLDB helper. On load, the Init methods define the columns of the four
 * DataTables and bind them to the grids. LoadMembersGrid then fills the member list and focuses a
 * row, and LoadMember fills the fields and the three detail grids for that row. The flags
 * LoadingControls and LoadingMembers mute the change handlers while code is filling controls.
 * LoadedMemberId, where 0 means no member is loaded, gates every write. Writes are built with
 * SQL.BatchInit, then BatchAdd, then BatchExec, in that order.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using static System.Windows.Forms.MessageBoxButtons;
using static System.Windows.Forms.MessageBoxIcon;
using static DevExpress.Utils.HorzAlignment;

namespace DegreePlanner {
    public partial class frmMemberMaintenance : DevExpress.XtraEditors.XtraForm {
        private readonly string ConnectionString;
        private readonly string Lodges;
        private readonly SQLDB SQL;
        /// <summary>
        /// One repository check editor is shared by both the officer grid and the work grid, where
        /// it serves as the editor for their Yes columns.
        /// </summary>
        private readonly RepositoryItemCheckEdit chkYes = new RepositoryItemCheckEdit();
        /// <summary>
        /// Each table is bound to one grid. Its columns are defined once in the matching Init
        /// method, and the Load methods then replace its rows. The Load methods write cells by
        /// position, so they rely on the column order set in Init.
        /// </summary>
        private readonly DataTable dtMembers = new DataTable();
        private readonly DataTable dtLodges = new DataTable();
        private readonly DataTable dtOfficers = new DataTable();
        private readonly DataTable dtWork = new DataTable();

        private readonly int UserId;
        /// <summary>
        /// True while ClearFields or LoadMember fill the editors, so the SelectedIndexChanged,
        /// CheckedChanged and Validated handlers do not write the values just loaded back to the
        /// database.
        /// </summary>
        private bool LoadingControls;
        /// <summary>
        /// True while LoadMembersGrid rebuilds the list. FocusedRowChanged then skips LoadMember
        /// for each focus change, and LoadMembersGrid calls LoadMember itself once the list is
        /// complete.
        /// </summary>
        private bool LoadingMembers;
        /// <summary>
        /// Set to 0 by ClearFields. LoadMember sets it only when the member row is found, so a 0
        /// here means the detail controls belong to no member.
        /// </summary>
        private int LoadedMemberId;

        /// <summary>
        /// The pLodges text is placed inside an SQL in(...) list by LoadMembersGrid, and it is also
        /// passed on to frmNewMember.
        /// </summary>
        public frmMemberMaintenance(string pConnectionString, int pUserId, string pLodges) {
            InitializeComponent();

            ConnectionString = pConnectionString;
            UserId = pUserId;
            Lodges = pLodges;

            // Every method shares this one helper, including its fetch cursor (FetchFirst, EOF,
            // Value, FetchNext). A load loop must therefore finish before another query starts,
            // which is why LoadMembersGrid only calls LoadMember after its own loop ends.
            SQL = new SQLDB( ConnectionString );
        }

        private void cboRank_SelectedIndexChanged(object sender, EventArgs e) {
            // This guard skips the write while LoadMember is setting cboRank.Text, and also when
            // no member is loaded.
            if ( LoadingControls || LoadedMemberId == 0 )
                return;

            UpdateMemberField( "rank", cboRank.Text );
        }

        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e) {
            if (LoadingControls || LoadedMemberId == 0)
                return;

            UpdateMemberField( "status", cboStatus.Text );
        }

        private void chkIgnoreLodgeFilter_CheckedChanged(object sender, EventArgs e) {
            // LoadMembersGrid calls ClearFields, which zeroes LoadedMemberId. The current id is
            // read here before that call, so the same member is focused again if the new filter
            // still includes him.
            LoadMembersGrid( LoadedMemberId );
        }

        private void chkActiveOnly_CheckedChanged(object sender, EventArgs e) {
            LoadMembersGrid( LoadedMemberId );
        }

        private void chkMotherLodgeOnly_CheckedChanged(object sender, EventArgs e) {
            if (LoadingControls || LoadedMemberId == 0)
                return;

            // The checkbox is stored as the text "1" or "0", passed through the same
            // UpdateMemberField path as the text fields.
            UpdateMemberField( "motherlodgeonly", chkMotherLodgeOnly.Checked ? "1" : "0" );
        }

        private void cmdAddLodge_Click(object sender, EventArgs e) {
            if ( LoadedMemberId == 0 )
                return;

            using ( frmLodgeSelector frm = new frmLodgeSelector(ConnectionString) ) {
                frm.ShowDialog();
                // A RetLodgeNo of zero or less is treated as no selection, and nothing is
                // inserted.
                if ( frm.RetLodgeNo <= 0 ) return;

                /* Add New MemberLodge Record */
                SQL.BatchInit();
                SQL.BatchAdd( $"insert into memberlodge with(rowlock) (memberid,lodgeno) values({LoadedMemberId},{frm.RetLodgeNo})" );
                SQL.BatchExec();

                // The grid is reloaded from the database rather than given a new row directly, so
                // the lodge name comes from the lodge table.
                LoadLodgeGrid();
            }
        }
        
        private void cmdAddMember_Click(object sender, EventArgs e) {
            using ( frmNewMember frm = new frmNewMember( ConnectionString, Lodges, "New", 0 ) ) {
                frm.ShowDialog();
                // After a member is created, the list is reloaded and the new id is sought. If the
                // filters hide that member, LoadMembersGrid falls back to focusing the first row.
                if ( frm.RetMemberId > 0 )
                    LoadMembersGrid( frm.RetMemberId );
            }
        }

        private void cmdDeleteMember_Click(object sender, EventArgs e) {
            if ( LoadedMemberId == 0 )
                return;

            // Deletion is refused while the member is referenced in degreeplanofficer or
            // degreeplanwork, whether as member or as backup, or in degreeteammember. FetchValue
            // is given 0 as its default.
            if ( SQL.FetchValue( $"select count(*) from degreeplanofficer with(nolock) where memberid = {LoadedMemberId} or backupmemberid = {LoadedMemberId}", 0 ) != 0 ||
                 SQL.FetchValue( $"select count(*) from degreeplanwork with(nolock) where memberid = {LoadedMemberId} or backupmemberid = {LoadedMemberId}", 0 ) != 0 ||
                 SQL.FetchValue( $"select count(*) from degreeteammember with(nolock) where memberid = {LoadedMemberId}", 0 ) != 0 ) {
                MessageBox.Show($"This member is used on one or more degree plans or a degree team! It is recommended to just change the members status and leave him in the system.{Environment.NewLine}If you still need him removed or the member exists in the system twice then contact support@helpdesk.example for assistance", "Can't Delete Member", OK, Exclamation );
                return;
            }

            // GetDataSourceRowIndex maps the view's focused row handle to a dtMembers row index.
            // The two can differ because the members view allows sorting and shows an auto-filter
            // row.
            if ( MessageBox.Show( $"Are you sure you want to delete {dtMembers.Rows[grdMembersView.GetDataSourceRowIndex(grdMembersView.FocusedRowHandle)][grdMembersView.Columns["FirstName"].ColumnHandle]} {dtMembers.Rows[grdMembersView.GetDataSourceRowIndex(grdMembersView.FocusedRowHandle)][grdMembersView.Columns["LastName"].ColumnHandle]} from the system?", "Delete Member?", YesNo, Question ) != DialogResult.Yes )
                return;

            /* Remove this member from the system */
            SQL.BatchInit();

            // The member's lodge, work and officer links are deleted before the member row itself,
            // all in one batch. The id is taken from the focused grid row, which is the row that
            // LoadMember loaded.
            SQL.BatchAdd( $"delete from memberlodge with(rowlock) where memberid = {dtMembers.Rows[grdMembersView.GetDataSourceRowIndex(grdMembersView.FocusedRowHandle)][grdMembersView.Columns["MemberId"].ColumnHandle]}" );
            SQL.BatchAdd( $"delete from memberwork with(rowlock) where memberid = {dtMembers.Rows[grdMembersView.GetDataSourceRowIndex(grdMembersView.FocusedRowHandle)][grdMembersView.Columns["MemberId"].ColumnHandle]}" );
            SQL.BatchAdd( $"delete from memberofficer with(rowlock) where memberid = {dtMembers.Rows[grdMembersView.GetDataSourceRowIndex(grdMembersView.FocusedRowHandle)][grdMembersView.Columns["MemberId"].ColumnHandle]}" );
            SQL.BatchAdd( $"delete from member with(rowlock) where memberid = {dtMembers.Rows[grdMembersView.GetDataSourceRowIndex(grdMembersView.FocusedRowHandle)][grdMembersView.Columns["MemberId"].ColumnHandle]}" );

            SQL.BatchExec();

            // Passing 0 makes LoadMembersGrid focus and load the first remaining member, if there
            // is one.
            LoadMembersGrid( 0 );
        }

        void cmdHistory_Click(object sender, EventArgs e) {
            // The history form receives the name as it currently appears in the read-only name
            // fields.
            using ( frmMemberHistory frm = new frmMemberHistory( ConnectionString, LoadedMemberId, $"{txtFirstName.Text} {txtLastName.Text}") ) {
                frm.ShowDialog();
            }
        }
     
        private void cmdRemoveLodge_Click(object sender, EventArgs e) {
            if ( LoadedMemberId == 0 || grdLodgesView.FocusedRowHandle < 0 )
                return;

            // dtLodges holds only the loaded member's lodges, so a row count of 1 means this is
            // his last lodge.
            if ( dtLodges.Rows.Count <= 1 ) {
                MessageBox.Show( $"You can not have a member that is not a part of at least one lodge!{Environment.NewLine}To change the lodge add the new one first and then delete this one.", "Can't Remove Lodge", OK, Exclamation );
                return;
            }

            /* Drop MemberLodge */
            SQL.BatchInit();
            // The lodges view has sorting and filtering turned off, so its row handle is used
            // directly as an index into dtLodges.
            SQL.BatchAdd( $"delete from memberlodge with(rowlock) where memberid = {LoadedMemberId} and lodgeno = {dtLodges.Rows[grdLodgesView.FocusedRowHandle][grdLodgesView.Columns["LodgeNo"].ColumnHandle]}" );
            SQL.BatchExec();
            
            // The row is removed from the view, not reloaded from the database, so the list stays
            // in lodgeno order without a second query.
            grdLodgesView.DeleteRow( grdLodgesView.FocusedRowHandle );
        }

        /// <summary>
        /// Sets a new random six-character password, stores only its hash, and shows it once in a
        /// text box, so staff can pass it on. It is not displayed again anywhere on this screen.
        /// </summary>
        void cmdResetPassword_Click(object sender, EventArgs e) {
            if ( LoadedMemberId == 0 )
                return;

            string NewPassword = Utilities.RandomString( 6 );

            SQL.BatchInit();
            // The helper clears its batch before this update, which sets only the password column
            // for the loaded member.
            SQL.BatchAdd( $"update member set password = {Utilities.SqlStr( Utilities.HashPassword( NewPassword ) )} where memberid = {LoadedMemberId}" );
            SQL.BatchExec();

            Utilities.MessageTextBox( "Password", $"Member {txtFirstName.Text + " " + txtLastName.Text} has a new temporary password...", NewPassword );
        }

        void cmdUpdateName_Click(object sender, EventArgs e) {
            // Returns while fields are loading or no member is loaded. When the dialog reports a
            // member id, the list is reloaded with that member focused, so name changes show up in
            // it.
            if ( LoadingControls || LoadedMemberId == 0 )
                return;

            using ( frmNewMember frm = new frmNewMember( ConnectionString, Lodges, "Update", LoadedMemberId ) ) {
                frm.ShowDialog();
                if ( frm.RetMemberId > 0 )
                    LoadMembersGrid( frm.RetMemberId );
            }
        }

        void frmMemberMaintenance_Load(object sender, EventArgs e) {
            // The Init calls must run before LoadMembersGrid. Each one adds table columns and
            // calls PopulateColumns, and the Load methods write rows by column position into those
            // tables.
            InitLodgeGrid();
            InitMembersGrid();
            InitOfficerGrid();
            InitWorkGrid();

            LoadMembersGrid( 0 );
        }

        void grdMembersView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            if ( !LoadingMembers )
                LoadMember( Convert.ToInt32( grdMembersView.GetFocusedRowCellValue( grdMembersView.Columns["MemberId"] ) ) );
        }

        private void grdOfficersView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e) {
            // RowUpdated fires when an edited row is committed. Degree and Officer are not
            // editable, so an update here means the Yes box was toggled. A MORecord of 0 means
            // there is no link yet, so one is inserted. Otherwise the existing link is deleted.
            // Example: OfficerId 7 with MORecord 0 gives an insert of (member, 7). If the select
            // returns 153, MORecord becomes 153, and the next toggle deletes record 153 and sets
            // MORecord back to 0.
            if ( Utilities.Val( dtOfficers.Rows[grdOfficersView.GetDataSourceRowIndex( e.RowHandle )][grdOfficersView.Columns["MORecord"].ColumnHandle].ToString() ) == 0 ) {
                /* Insert a MemberOfficer Record */
                SQL.BatchInit();
                SQL.BatchAdd( $"insert into memberofficer with(rowlock) (memberid,officerid) values({LoadedMemberId},{dtOfficers.Rows[grdOfficersView.GetDataSourceRowIndex( e.RowHandle )][grdOfficersView.Columns["OfficerId"].ColumnHandle]})" );
                SQL.BatchAdd( "select @@IDENTITY as newrec" );
                // The true argument is passed here because this batch ends in a select, whose
                // newrec value is then read through SQL.Value.
                SQL.BatchExec( true );

                dtOfficers.Rows[grdOfficersView.GetDataSourceRowIndex( e.RowHandle )][grdOfficersView.Columns["MORecord"].ColumnHandle] = SQL.Value( "NewRec" );
            } else { 
                /* Drop MemberOfficer Record */
                SQL.BatchInit();
                SQL.BatchAdd( $"delete from memberofficer with(rowlock) where record = {dtOfficers.Rows[grdOfficersView.GetDataSourceRowIndex( e.RowHandle )][grdOfficersView.Columns["MORecord"].ColumnHandle]}" );
                SQL.BatchExec();

                // The text "0" is stored into the Int32 MORecord column, which marks the row as
                // unlinked again.
                dtOfficers.Rows[grdOfficersView.GetDataSourceRowIndex( e.RowHandle )][grdOfficersView.Columns["MORecord"].ColumnHandle] = "0";
            }
        }

        private void grdWorkView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e) {
            // This mirrors the officer handler, using the MWRecord column and the memberwork
            // table. 0 inserts a link and stores the new record id, and any other value deletes
            // that record and resets the column to 0.
            if ( Utilities.Val( dtWork.Rows[grdWorkView.GetDataSourceRowIndex( e.RowHandle )][grdWorkView.Columns["MWRecord"].ColumnHandle].ToString() ) == 0 ) {
                /* Insert a MemberWork Record */
                SQL.BatchInit();
                SQL.BatchAdd( $"insert into memberwork with(rowlock) (memberid,workid) values({LoadedMemberId},{dtWork.Rows[grdWorkView.GetDataSourceRowIndex( e.RowHandle )][grdWorkView.Columns["WorkId"].ColumnHandle]})" );
                SQL.BatchAdd( "select @@IDENTITY as newrec" );
                SQL.BatchExec( true );

                dtWork.Rows[grdWorkView.GetDataSourceRowIndex( e.RowHandle )][grdWorkView.Columns["MWRecord"].ColumnHandle] = SQL.Value( "NewRec" );
            } else { 
                /* Drop MemberWork Record */
                SQL.BatchInit();
                SQL.BatchAdd( $"delete from memberwork with(rowlock) where record = {dtWork.Rows[grdWorkView.GetDataSourceRowIndex( e.RowHandle )][grdWorkView.Columns["MWRecord"].ColumnHandle]}" );
                SQL.BatchExec();

                dtWork.Rows[grdWorkView.GetDataSourceRowIndex( e.RowHandle )][grdWorkView.Columns["MWRecord"].ColumnHandle] = "0";
            }
        }

        void txtCell_Validated(object sender, EventArgs e) {
            if ( LoadingControls || LoadedMemberId == 0 )
                return;

            // With SaveLiteral off, EditValue holds only the entered digits and not the mask's
            // brackets, space or dash. For example, (555) 123-4567 is saved as 5551234567, which
            // fits MaxLength 10. City and email save Text instead.
            UpdateMemberField( "cell", txtCell.EditValue.ToString() );
        }

        void txtCity_Validated(object sender, EventArgs e) {
            if ( LoadingControls || LoadedMemberId == 0 )
                return;

            UpdateMemberField( "city", txtCity.Text );
        }

        void txtEmail_Validated(object sender, EventArgs e) {
            if ( LoadingControls || LoadedMemberId == 0 )
                return;

            UpdateMemberField( "email", txtEmail.Text );
        }

        void txtPhone_Validated(object sender, EventArgs e) {
            if ( LoadingControls || LoadedMemberId == 0 )
                return;

            UpdateMemberField( "phone", txtPhone.EditValue.ToString() );
        }

        private void ClearFields() {
            // Setting the flag stops the handlers from writing while the combo boxes are blanked.
            // LoadedMemberId is also zeroed, so every write guard stays closed until LoadMember
            // finds a member.
            LoadingControls = true;
            LoadedMemberId = 0;

            txtFirstName.Text = "";
            txtLastName.Text = "";
            cboStatus.Text = "";
            cboRank.Text = "";
            txtUserName.Text = "";
            txtCity.Text = "";
            txtPhone.Text = "";
            txtCell.Text = "";
            txtEmail.Text = "";

            // Only the detail tables are emptied here. dtMembers is left alone, and
            // LoadMembersGrid clears it separately.
            dtLodges.Rows.Clear();
            dtOfficers.Rows.Clear();
            dtWork.Rows.Clear();

            LoadingControls = false;
        }

        void InitLodgeGrid() {
            dtLodges.Columns.Add( "LodgeNo", Type.GetType("System.Int32") );
            dtLodges.Columns.Add( "Lodge", Type.GetType("System.String") );
            
            grdLodges.DataSource = dtLodges;
            grdLodgesView.PopulateColumns();

            // LodgeNo is hidden but still read by cmdRemoveLodge_Click to build its delete.
            grdLodgesView.Columns["LodgeNo"].Visible = false;
        }

        void InitMembersGrid() {
            dtMembers.Columns.Add( "MemberId", Type.GetType("System.Int32") );
            dtMembers.Columns.Add( "FirstName", Type.GetType("System.String") );
            dtMembers.Columns.Add( "LastName", Type.GetType("System.String") );
            
            grdMembers.DataSource = dtMembers;
            grdMembersView.PopulateColumns();

            // MemberId is hidden but still read by the focus handler, the delete button and the
            // selection search in LoadMembersGrid.
            grdMembersView.Columns["MemberId"].Visible = false;
        }

        void InitOfficerGrid() {
            grdOfficers.RepositoryItems.AddRange( new RepositoryItem[] { chkYes } );

            dtOfficers.Columns.Add( "OfficerId", Type.GetType("System.Int32") );
            dtOfficers.Columns.Add( "MORecord", Type.GetType("System.Int32") );
            dtOfficers.Columns.Add( "Yes", Type.GetType("System.Boolean") );
            dtOfficers.Columns.Add( "Degree", Type.GetType("System.String") );
            dtOfficers.Columns.Add( "Officer", Type.GetType("System.String") );

            grdOfficers.DataSource = dtOfficers;
            grdOfficersView.PopulateColumns();

            grdOfficersView.Columns["OfficerId"].Visible = false;
            grdOfficersView.Columns["MORecord"].Visible = false;
            grdOfficersView.Columns["Yes"].ColumnEdit = chkYes;
            grdOfficersView.Columns["Yes"].AppearanceCell.TextOptions.HAlignment = Center;
            grdOfficersView.Columns["Yes"].AppearanceHeader.TextOptions.HAlignment = Center;
            grdOfficersView.Columns["Yes"].OptionsColumn.FixedWidth = true;
            grdOfficersView.Columns["Yes"].Width = 35;
            grdOfficersView.Columns["Degree"].AppearanceCell.TextOptions.HAlignment = Center;
            grdOfficersView.Columns["Degree"].AppearanceHeader.TextOptions.HAlignment = Center;
            // Degree and Officer are read-only, which leaves Yes as the only editable cell.
            // grdOfficersView_RowUpdated depends on that when it treats every row update as a
            // toggle.
            grdOfficersView.Columns["Degree"].OptionsColumn.AllowEdit = false;
            grdOfficersView.Columns["Degree"].OptionsColumn.FixedWidth = true;
            grdOfficersView.Columns["Degree"].Width = 50;
            grdOfficersView.Columns["Officer"].OptionsColumn.AllowEdit = false;
        }

        void InitWorkGrid() {
            grdWork.RepositoryItems.AddRange( new RepositoryItem[] { chkYes } );

            dtWork.Columns.Add( "WorkId", Type.GetType("System.Int32") );
            dtWork.Columns.Add( "MWRecord", Type.GetType("System.Int32") );
            dtWork.Columns.Add( "Yes", Type.GetType("System.Boolean") );
            dtWork.Columns.Add( "Degree", Type.GetType("System.String") );
            dtWork.Columns.Add( "Pages", Type.GetType("System.String") );
            dtWork.Columns.Add( "Work", Type.GetType("System.String") );

            grdWork.DataSource = dtWork;
            grdWorkView.PopulateColumns();

            grdWorkView.Columns["WorkId"].Visible = false;
            grdWorkView.Columns["MWRecord"].Visible = false;
            grdWorkView.Columns["Yes"].ColumnEdit = chkYes;
            grdWorkView.Columns["Yes"].AppearanceCell.TextOptions.HAlignment = Center;
            grdWorkView.Columns["Yes"].AppearanceHeader.TextOptions.HAlignment = Center;
            grdWorkView.Columns["Yes"].OptionsColumn.FixedWidth = true;
            grdWorkView.Columns["Yes"].Width = 35;
            grdWorkView.Columns["Degree"].AppearanceCell.TextOptions.HAlignment = Center;
            grdWorkView.Columns["Degree"].AppearanceHeader.TextOptions.HAlignment = Center;
            grdWorkView.Columns["Degree"].OptionsColumn.AllowEdit = false;
            grdWorkView.Columns["Degree"].OptionsColumn.FixedWidth = true;
            grdWorkView.Columns["Degree"].Width = 50;
            // As in the officer grid, every column except Yes is read-only, so
            // grdWorkView_RowUpdated sees only Yes toggles.
            grdWorkView.Columns["Pages"].OptionsColumn.AllowEdit = false;
            grdWorkView.Columns["Pages"].OptionsColumn.FixedWidth = true;
            grdWorkView.Columns["Pages"].Width = 50;
            grdWorkView.Columns["Work"].OptionsColumn.AllowEdit = false;
        }

        void LoadLodgeGrid() {
            dtLodges.Rows.Clear();

            // Only the lodges the loaded member is linked to are fetched, ordered by lodge number.
            // With LoadedMemberId at 0, the subquery filters on member id 0.
            SQL.FetchFirst( $"select l.lodgeno,l.name from lodge l with(nolock) where lodgeno in(select lodgeno from memberlodge with(nolock) where memberid = {LoadedMemberId}) order by lodgeno" );
            while ( !SQL.EOF() ) {
                DataRow newRow = dtLodges.NewRow();
                newRow[0] = SQL.Value( "LodgeNo" );
                newRow[1] = SQL.Value( "Name" );
                dtLodges.Rows.Add( newRow );

                SQL.FetchNext();
            }

            grdLodgesView.RefreshData();
        }

        void LoadMember(int MemberId) {
            // ClearFields ends by setting LoadingControls to false, so the flag is raised again
            // before the fields are filled.
            ClearFields();
            LoadingControls = true;

            /* load the members basic stuff */
            SQL.FetchFirst( $"select m.name,m.lastname,m.status,m.rank,m.city,m.username,m.phone,m.cell,m.email,m.motherlodgeonly from member m with(nolock) where m.memberid = {MemberId}" );
            if ( !SQL.EOF() ) {
                // LoadedMemberId is set only when the member row exists. Otherwise it stays 0, and
                // the detail grids below are still queried, using 0 as the member id.
                LoadedMemberId = MemberId;
                txtFirstName.Text = SQL.Value( "Name" );
                txtLastName.Text = SQL.Value( "LastName" );
                txtUserName.Text = SQL.Value( "UserName" );
                cboStatus.Text = SQL.Value( "Status" );
                cboRank.Text = SQL.Value( "Rank" );
                txtCity.Text = SQL.Value( "City" );
                txtPhone.Text = SQL.Value( "Phone" );
                txtCell.Text = SQL.Value( "Cell" );
                txtEmail.Text = SQL.Value( "Email" );
                chkMotherLodgeOnly.Checked = Convert.ToBoolean( SQL.Value( "MotherLodgeOnly" ) );
            }

            LoadLodgeGrid();
            LoadOfficerGrid();
            LoadWorkGrid();

            LoadingControls = false;
        }

        private void LoadMembersGrid(int SelectMemberId) {
            bool Found = false;
            string WhereClause = "";

            ClearFields();
            LoadingMembers = true;
            dtMembers.Rows.Clear();

            // Unless the lodge filter is ignored, only members linked to at least one of the
            // lodges passed into the constructor are listed.
            if ( !chkIgnoreLodgeFilter.Checked )
                WhereClause = $" where m.memberid in(select memberid from memberlodge with(nolock) where lodgeno in({Lodges}))";
            if ( chkActiveOnly.Checked )
                WhereClause += ( WhereClause.Length > 0 ? " and" : " where" ) + " m.status = 'ACTIVE'";
            
            SQL.FetchFirst( $"select m.memberid,m.name,m.lastname from member m with(nolock){WhereClause} order by name,lastname" );
            while ( !SQL.EOF() ) {
                DataRow newRow = dtMembers.NewRow();
                newRow[0] = SQL.Value( "MemberId" );
                newRow[1] = SQL.Value( "Name" );
                newRow[2] = SQL.Value( "LastName" );
                dtMembers.Rows.Add( newRow );

                SQL.FetchNext();
            }

            grdMembersView.RefreshData();

            if ( SelectMemberId > 0 ) {
                for ( int i = 0; i < dtMembers.Rows.Count; i++ ) {
                    if ( Convert.ToInt32(dtMembers.Rows[i][grdMembersView.Columns["MemberId"].ColumnHandle].ToString()) == SelectMemberId ) {
                        // GetRowHandle converts the dtMembers index to the view's row handle,
                        // which can differ from the index after the user sorts or filters.
                        grdMembersView.FocusedRowHandle = grdMembersView.GetRowHandle( i );
                        grdMembersView.MakeRowVisible( grdMembersView.GetRowHandle( i ), false );
                        LoadMember( SelectMemberId );
                        Found = true;
                        break;
                    }
                }

                // When the requested member is not in the filtered list, the first row is focused
                // and loaded instead.
                if ( !Found ) {
                    grdMembersView.FocusedRowHandle = grdMembersView.GetRowHandle( 0 );
                    LoadMember( Convert.ToInt32(grdMembersView.GetFocusedRowCellValue( grdMembersView.Columns["MemberId"] )) );
                }
            }
            else if ( dtMembers.Rows.Count > 0 ) {
                grdMembersView.FocusedRowHandle = grdMembersView.GetRowHandle( 0 );
                LoadMember( Convert.ToInt32(grdMembersView.GetFocusedRowCellValue( grdMembersView.Columns["MemberId"] )) );
            }

            // Keyboard focus moves to the member list after every reload.
            grdMembers.Select();

            LoadingMembers = false;
        }

        void LoadOfficerGrid() {
            dtOfficers.Rows.Clear();

            // The left outer join returns every officer with degreeno up to 99. Officers the
            // member is linked to carry the memberofficer record id, and the rest carry 0 via
            // isnull.
            SQL.FetchFirst( $"select o.officerid,isnull(mo.record,0) as morecord,o.degreeno,o.name as officer from officer o with(nolock) left outer join memberofficer mo with(nolock) on mo.officerid = o.officerid and mo.memberid = {LoadedMemberId} where o.degreeno <= 99 order by o.degreeno,o.officerorder" );
            while ( !SQL.EOF() ) {
                DataRow newRow = dtOfficers.NewRow();
                newRow[0] = SQL.Value( "OfficerId" );
                newRow[1] = SQL.Value( "MORecord" );
                // Yes is derived from the record id text, so it is checked whenever a link record
                // exists.
                newRow[2] = SQL.Value( "MORecord" ) != "0";
                newRow[3] = SQL.Value( "DegreeNo" );
                newRow[4] = SQL.Value( "Officer" );
                dtOfficers.Rows.Add( newRow );

                SQL.FetchNext();
            }

            grdOfficersView.RefreshData();
        }

        void LoadWorkGrid() {
            dtWork.Rows.Clear();

            // This follows the same pattern as the officer query. Every work item with degreeno up
            // to 99 is returned, with 0 in mwrecord where the member has no memberwork link.
            SQL.FetchFirst( $"select w.workid,isnull(mw.record,0) as mwrecord,w.degreeno,w.pages,w.name as work from work w with(nolock) left outer join memberwork mw with(nolock) on mw.workid = w.workid and mw.memberid = {LoadedMemberId} where w.degreeno <= 99 order by w.degreeno,w.workorder" );
            while ( !SQL.EOF() ) {
                DataRow newRow = dtWork.NewRow();
                newRow[0] = SQL.Value( "WorkId" );
                newRow[1] = SQL.Value( "MWRecord" );
                newRow[2] = SQL.Value( "MWRecord" ) != "0";
                newRow[3] = SQL.Value( "DegreeNo" );
                newRow[4] = SQL.Value( "Pages" );
                newRow[5] = SQL.Value( "Work" );
                dtWork.Rows.Add( newRow );

                SQL.FetchNext();
            }

            grdWorkView.RefreshData();
        }

        void UpdateMemberField(string Field, string Value) {
            // The same guard used by the callers is repeated here, so any caller gets the same
            // no-write behaviour during loading or when no member is loaded.
            if ( LoadingControls || LoadedMemberId == 0 )
                return;

            /* Update Member record */
            SQL.BatchInit();
            // Field is placed into the statement as a column name. The callers pass only fixed
            // names: rank, status, motherlodgeonly, cell, city, email and phone.
            SQL.BatchAdd( $"update member with(rowlock) set {Field} = {Utilities.SqlStr( Value )} where memberid = {LoadedMemberId}" );
            SQL.BatchExec();
        }

    }
}
