/*
 * Lets the current user create, rename and delete degree teams, and manage each team's member and
 * administrator lists. On load it builds three DataTables bound to grids, fills the pool of active
 * members, then fills the team combo with the teams the user owns or administers. Picking a team
 * sets LoadedDegreeTeamId and reloads both team grids. The add buttons copy selected pool rows
 * into the link tables, and the Delete key removes link rows by their record id. All database work
 * goes through one SQLDB instance, and each loader walks its rows with FetchFirst, EOF, Value and
 * FetchNext on that same instance.
 */
#region Using directives

using DevExpress.XtraEditors.Repository;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace DegreePlanner
{
	public class frmDegreeTeamMaint: XtraForm
	{

		#region Variables

		readonly string ConnectionString;
        /// <summary>
        /// Spliced as-is into an in(...) list in LoadMembersGrid, so it has to be a comma-separated
        /// list of lodge numbers that reads as valid SQL.
        /// </summary>
        readonly string Lodges;
        readonly SQLDB SQL;
        /// <summary>
        /// Stored as the owner memberid of new teams, and used to choose which teams appear in the
        /// combo.
        /// </summary>
        readonly int UserId;
		/// <summary>
		/// True while LoadDegreeTeamCB rebuilds the combo items, so SelectedIndexChanged does not
		/// load a team partway through the rebuild.
		/// </summary>
		bool LoadingTeams;
		/// <summary>
		/// 0 means no team is loaded; every team action returns early on 0.
		/// </summary>
		int LoadedDegreeTeamId;
        /// <summary>
        /// Columns are added once in InitGrids; the loaders fill rows by position, so column order
        /// and the SELECT order must match.
        /// </summary>
        readonly DataTable dtMembers = new DataTable();
        readonly DataTable dtTeamMembers = new DataTable();
        readonly DataTable dtTeamAdmins = new DataTable();
		#endregion

		#region Controls

		private System.ComponentModel.IContainer components;
		private SimpleButton cmdUpdateName;
		private SimpleButton cmdDeleteTeam;
		private SimpleButton cmdAddTeam;
		private CheckEdit chkIgnoreLodgeFilter;
		private GridControl grdMembers;
		private GridView grdMembersView;
		private GridControl grdTeamMembers;
		private GridView grdTeamMembersView;
		private GridControl grdTeamAdmins;
		private GridView grdTeamAdminsView;
		private LabelControl lblLine;
		private ComboBoxEdit cboDegreeTeam;
		private SimpleButton cmdAddAdmin;
		private SimpleButton cmdAddTeamMember;
		private SimpleButton cmdHistory;

		#endregion

        #region Form Events

        public frmDegreeTeamMaint( string pConnectionString, int pUserId, string pLodges )
		{
			InitializeComponent();
            ConnectionString = pConnectionString;
            UserId = pUserId;
            Lodges = pLodges;
	        SQL = new SQLDB( ConnectionString );
		}

		private void cboDegreeTeam_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Selection changes raised while the combo list is rebuilt are ignored; the final
			// selection is applied after LoadingTeams is cleared.
			if (!LoadingTeams)
				LoadDegreeTeam();
		}

		private void chkIgnoreLodgeFilter_CheckedChanged( object sender, EventArgs e )
		{
			// Reloads the pool, with or without the lodge restriction.
			LoadMembersGrid();
		}

		private void cmdAddAdmin_Click( object sender, EventArgs e )
		{
			// Verify active selected team
			if (LoadedDegreeTeamId == 0)
				return;
			var FoundAdded = false;
			// Selected handles are view row handles. The view can be sorted or filtered through
			// the auto-filter row, so each handle is mapped back to a DataTable row with
			// GetDataSourceRowIndex before MemberId is read.
			var SelRows = grdMembersView.GetSelectedRows();
			for (var i = 0; i <= SelRows.GetUpperBound( 0 ); i++)
			{
				// Each selected member gets a count check and then its own insert batch, so
				// existing pairs are skipped. Example: three members are selected and one is
				// already an admin; two rows are inserted and FoundAdded becomes true.
				if ( SQL.FetchValue( string.Format( "select count(*) from degreeteamadmin with(nolock) where degreeteamid = {0} and memberid = {1}", LoadedDegreeTeamId, dtMembers.Rows[grdMembersView.GetDataSourceRowIndex( SelRows[i] )][grdMembersView.Columns["MemberId"].ColumnHandle] ), 0 ) == 0 )
				{
					SQL.BatchInit();
					SQL.BatchAdd( string.Format( "insert into degreeteamadmin with(rowlock) (degreeteamid,memberid) values({0},{1})", LoadedDegreeTeamId, dtMembers.Rows[grdMembersView.GetDataSourceRowIndex( SelRows[i] )][grdMembersView.Columns["MemberId"].ColumnHandle] ) );
					SQL.BatchExec();
					FoundAdded = true;
				}
			}
			// The grid is reloaded only when at least one row was inserted.
			if (FoundAdded)
				LoadDTAdminsGrid();
		}

		private void cmdAddTeam_Click( object sender, EventArgs e )
		{			
			var TeamName = Utilities.InputBox( "Enter the degree team name. Team names must be unique so use a descriptive name. ie. Niagara A District Degree Team", "", 128, 750 );
			// An empty result is treated as cancel.
			if (TeamName != "")
			{
				// Names are compared exactly, and an existing match blocks the insert.
				if (SQL.FetchValue( "select count(*) from degreeteam with(nolock) where name = " + Utilities.SqlStr( TeamName ), 0 ) > 0)
				{
					MessageBox.Show( "There is already a degree team that exists with this name. Please use a different name.", "Can't Add New Team", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return;
				}
				SQL.BatchInit();
				SQL.BatchAdd( string.Format( "insert into degreeteam with(rowlock) (name,memberid) values({0},{1})", Utilities.SqlStr( TeamName ), UserId ) );
				// The identity is selected in the same batch as the insert. Its value is then read
				// back and passed to LoadDegreeTeamCB so the new team becomes the selected one.
				SQL.BatchAdd( "select @@IDENTITY as newid" );
				SQL.BatchExec( true );
				LoadDegreeTeamCB( Convert.ToInt32( SQL.Value( "NewId" ) ) );
			}
		}

		private void cmdAddTeamMember_Click( object sender, EventArgs e )
		{
			// Verify active selected team
			if (LoadedDegreeTeamId == 0)
				return;
			var FoundAdded = false;
			var SelRows = grdMembersView.GetSelectedRows();
			for (var i = 0; i <= SelRows.GetUpperBound( 0 ); i++)
			{
				// Same check-then-insert pattern as cmdAddAdmin_Click, against the member link
				// table.
				if ( SQL.FetchValue( string.Format( "select count(*) from degreeteammember with(nolock) where degreeteamid = {0} and memberid = {1}", LoadedDegreeTeamId, dtMembers.Rows[grdMembersView.GetDataSourceRowIndex( SelRows[i] )][grdMembersView.Columns["MemberId"].ColumnHandle] ), 0 ) == 0 )
				{
					SQL.BatchInit();
					SQL.BatchAdd( string.Format( "insert into degreeteammember with(rowlock) (degreeteamid,memberid) values({0},{1})", LoadedDegreeTeamId, dtMembers.Rows[grdMembersView.GetDataSourceRowIndex( SelRows[i] )][grdMembersView.Columns["MemberId"].ColumnHandle] ) );
					SQL.BatchExec();
					FoundAdded = true;
				}
			}
			if (FoundAdded)
				LoadDTMembersGrid();
		}

		private void cmdDeleteTeam_Click( object sender, EventArgs e )
		{
			// Verify active selected team
			if (LoadedDegreeTeamId == 0)
				return;
			// This notice only informs; the delete still goes ahead if the user answers Yes.
			if (SQL.FetchValue( string.Format( "select count(*) from degreeplan where degreeteamid = {0}", LoadedDegreeTeamId ), 0 ) > 0)
				MessageBox.Show( "This degree team has been used on degree plans! Deleting the team will remove the degree team reference from those degree plans.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			if (MessageBox.Show( "Are you sure you want to delete degree team: " + cboDegreeTeam.Text, "Delete Degree Team?", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes)
			{
				SQL.BatchInit();
				// Link rows are deleted before the team row, so no link rows remain that point at
				// a team that no longer exists.
				SQL.BatchAdd( string.Format( "delete from degreeteamadmin with(rowlock) where degreeteamid = {0}", LoadedDegreeTeamId ) );
				SQL.BatchAdd( string.Format( "delete from degreeteammember with(rowlock) where degreeteamid = {0}", LoadedDegreeTeamId ) );
				SQL.BatchAdd( string.Format( "delete from degreeteam with(rowlock) where degreeteamid = {0}", LoadedDegreeTeamId ) );
				SQL.BatchExec();
				// Clears the loaded state and both team grids, then reloads the combo with 0,
				// which selects the alphabetically first remaining team, if any.
				LoadedDegreeTeamId = 0;
				dtTeamAdmins.Rows.Clear();
				dtTeamMembers.Rows.Clear();
				LoadDegreeTeamCB( 0 );
			}
		}

		private void cmdHistory_Click( object sender, EventArgs e )
		{
			// Verify active selected team
			if (LoadedDegreeTeamId == 0)
				return;
			using ( var frm = new frmDegreeTeamHistory(ConnectionString, LoadedDegreeTeamId, cboDegreeTeam.Text) )
				frm.ShowDialog();
		}

		private void cmdUpdateName_Click( object sender, EventArgs e )
		{
			// Verify active selected team
			if (LoadedDegreeTeamId == 0)
				return;
			// The box is prefilled with the current name. Submitting that name unchanged fails the
			// uniqueness check, because the team matches itself.
			var TeamName = Utilities.InputBox( "Enter the new degree team name. Team names must be unique so use a descriptive name. ie. Niagara A District Degree Team", cboDegreeTeam.Text, 128, 780 );
			if (TeamName != "")
			{
				if (SQL.FetchValue( "select count(*) from degreeteam with(nolock) where name = " + Utilities.SqlStr( TeamName ), 0 ) > 0)
				{
					MessageBox.Show( "There is already a degree team that exists with this name. Please use a different name.", "Can't Update Team Name", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return;
				}
				SQL.BatchInit();
				SQL.BatchAdd( string.Format( "update degreeteam with(rowlock) set name = {1} where degreeteamid = {0}", LoadedDegreeTeamId, Utilities.SqlStr( TeamName ) ) );
				SQL.BatchExec();
				// Rebuilds the combo and keeps the same team selected by id, so it shows the new
				// name.
				LoadDegreeTeamCB( LoadedDegreeTeamId );
			}
		}

		private void frmDegreeTeamMaint_Load( object sender, EventArgs e )
		{
			// InitGrids must run first, because the loaders add rows by column position to the
			// tables it builds.
			InitGrids();
			LoadMembersGrid();
			LoadDegreeTeamCB( 0 );
		}

		private void grdTeamAdminsView_KeyDown( object sender, KeyEventArgs e )
		{
			if (e.KeyData == Keys.Delete)
			{
				var SelRows = grdTeamAdminsView.GetSelectedRows();
				// Each selected admin link is deleted by its hidden Record id. The rows are then
				// removed from the grid locally instead of reloading.
				for (var i = 0; i <= SelRows.GetUpperBound( 0 ); i++)
				{
					SQL.BatchInit();
					SQL.BatchAdd( string.Format( "delete from degreeteamadmin with(rowlock) where record = {0}", dtTeamAdmins.Rows[grdTeamAdminsView.GetDataSourceRowIndex( SelRows[i] )][grdTeamAdminsView.Columns["Record"].ColumnHandle] ) );
					SQL.BatchExec();
				}
				grdTeamAdminsView.DeleteSelectedRows();
			}
		}

		private void grdTeamMembers_KeyDown( object sender, KeyEventArgs e )
		{
			if (e.KeyData == Keys.Delete)
			{
				var SelRows = grdTeamMembersView.GetSelectedRows();
				// Same as the admin handler, for team member links.
				for (var i = 0; i <= SelRows.GetUpperBound( 0 ); i++)
				{
					SQL.BatchInit();
					SQL.BatchAdd( string.Format( "delete from degreeteammember with(rowlock) where record = {0}", dtTeamMembers.Rows[grdTeamMembersView.GetDataSourceRowIndex( SelRows[i] )][grdTeamMembersView.Columns["Record"].ColumnHandle] ) );
					SQL.BatchExec();
				}
				grdTeamMembersView.DeleteSelectedRows();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Each ID column is populated but hidden. Calling this a second time would fail, because
		/// DataTable rejects duplicate column names.
		/// </summary>
		private void InitGrids()
		{
			// Members
			dtMembers.Columns.Add( "MemberId", typeof( int ) );
			dtMembers.Columns.Add( "FirstName", typeof( string ) );
			dtMembers.Columns.Add( "LastName", typeof( string ) );
			dtMembers.Columns.Add( "City", typeof( string ) );
			grdMembers.DataSource = dtMembers;
			grdMembersView.PopulateColumns();
			grdMembersView.Columns["MemberId"].Visible = false;
			// Team Members
			dtTeamMembers.Columns.Add( "Record", typeof( int ) );
			dtTeamMembers.Columns.Add( "FirstName", typeof( string ) );
			dtTeamMembers.Columns.Add( "LastName", typeof( string ) );
			grdTeamMembers.DataSource = dtTeamMembers;
			grdTeamMembersView.PopulateColumns();
			grdTeamMembersView.Columns["Record"].Visible = false;
			// Team Admins
			dtTeamAdmins.Columns.Add( "Record", typeof( int ) );
			dtTeamAdmins.Columns.Add( "FirstName", typeof( string ) );
			dtTeamAdmins.Columns.Add( "LastName", typeof( string ) );
			grdTeamAdmins.DataSource = dtTeamAdmins;
			grdTeamAdminsView.PopulateColumns();
			grdTeamAdminsView.Columns["Record"].Visible = false;
		}

		private void LoadDegreeTeam()
		{
			// The team id is resolved from the displayed name, which the add and rename checks
			// keep unique. 0 is passed as the fallback, the same value the handlers treat as no
			// team.
			LoadedDegreeTeamId = SQL.FetchValue( string.Format( "select degreeteamid from degreeteam with(nolock) where name = {0}", Utilities.SqlStr(cboDegreeTeam.Text) ), 0 );
			LoadDTAdminsGrid();
			LoadDTMembersGrid();
		}

		private void LoadDegreeTeamCB( int DegreeTeamId )
		{
			// Use current DegreeTeamId if provided
			var CurTeam = "";
			LoadingTeams = true;
			cboDegreeTeam.Properties.Items.Clear();
			// Lists teams the user owns (degreeteam.memberid) or is listed as an admin for, sorted
			// by name.
			SQL.FetchFirst( string.Format( "select degreeteamid,name from degreeteam with(nolock) where memberid = {0} or degreeteamid in(select degreeteamid from degreeteamadmin with(nolock) where memberid = {0}) order by name", UserId ) );
			while (!SQL.EOF())
			{
				// With DegreeTeamId 0, the first name returned is chosen, which is the first
				// alphabetically. With a nonzero id, the row whose id matches is chosen. With no
				// match, CurTeam stays empty and the combo text is not set.
				if ((DegreeTeamId == 0 && CurTeam == "") || DegreeTeamId == Convert.ToInt32( SQL.Value( "DegreeTeamId" ) ))
					CurTeam = SQL.Value( "Name" );
				cboDegreeTeam.Properties.Items.Add( SQL.Value( "Name" ) );
				SQL.FetchNext();
			}
			// LoadingTeams is cleared before Text is set, so a selection change raised by that
			// assignment reaches LoadDegreeTeam and loads the grids. If the user has no teams,
			// nothing is selected and the grids are not reloaded.
			LoadingTeams = false;
			if (CurTeam != "")
				cboDegreeTeam.Text = CurTeam;
		}

		private void LoadDTAdminsGrid()
		{
			dtTeamAdmins.Rows.Clear();
			// The member's name column fills the FirstName column. Positions 0 to 2 follow the
			// column order set in InitGrids.
			SQL.FetchFirst( string.Format( "select dta.record,m.name,m.lastname from degreeteamadmin dta with(nolock) inner join member m with(nolock) on dta.memberid = m.memberid where dta.degreeteamid = {0} order by m.name,m.lastname", LoadedDegreeTeamId ) );
			while (!SQL.EOF())
			{
				DataRow r = dtTeamAdmins.NewRow();
				r[0] = SQL.Value( "Record" );
				r[1] = SQL.Value( "Name" );
				r[2] = SQL.Value( "LastName" );
				dtTeamAdmins.Rows.Add( r );
				SQL.FetchNext();
			}
			grdTeamAdminsView.RefreshData();
		}

		private void LoadDTMembersGrid()
		{
			dtTeamMembers.Rows.Clear();
			// Same as LoadDTAdminsGrid, for the member link table.
			SQL.FetchFirst( string.Format( "select dtm.record,m.name,m.lastname from degreeteammember dtm with(nolock) inner join member m with(nolock) on dtm.memberid = m.memberid where dtm.degreeteamid = {0} order by m.name,m.lastname", LoadedDegreeTeamId ) );
			while (!SQL.EOF())
			{
				DataRow r = dtTeamMembers.NewRow();
				r[0] = SQL.Value( "Record" );
				r[1] = SQL.Value( "Name" );
				r[2] = SQL.Value( "LastName" );
				dtTeamMembers.Rows.Add( r );
				SQL.FetchNext();
			}
			grdTeamMembersView.RefreshData();
		}

		private void LoadMembersGrid()
		{
			dtMembers.Rows.Clear();
			// When checked, every ACTIVE member is listed. When unchecked, the list is limited to
			// members with a memberlodge row whose lodgeno is in Lodges.
			SQL.FetchFirst( string.Format( "select m.memberid,m.name,m.lastname,m.city from member m with(nolock) where m.status = 'ACTIVE'{0} order by name,lastname", (chkIgnoreLodgeFilter.Checked ? "" : " and m.memberid in(select memberid from memberlodge with(nolock) where lodgeno in(" + Lodges + "))") ) );
			while (!SQL.EOF())
			{
				DataRow r = dtMembers.NewRow();
				r[0] = SQL.Value( "MemberId" );
				r[1] = SQL.Value( "Name" );
				r[2] = SQL.Value( "LastName" );
				r[3] = SQL.Value( "City" );
				dtMembers.Rows.Add( r );
				SQL.FetchNext();
			}
			grdMembersView.RefreshData();
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// All three grids are set read-only with no add or delete rows, so changes happen only
		/// through the buttons and the Delete key. Only the member pool allows multi-select.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager( typeof( frmDegreeTeamMaint ) );
			cmdUpdateName = new SimpleButton();
			cmdDeleteTeam = new SimpleButton();
			cmdAddTeam = new SimpleButton();
			chkIgnoreLodgeFilter = new CheckEdit();
			grdMembers = new GridControl();
			grdMembersView = new GridView();
			grdTeamMembers = new GridControl();
			grdTeamMembersView = new GridView();
			grdTeamAdmins = new GridControl();
			grdTeamAdminsView = new GridView();
			lblLine = new LabelControl();
			cboDegreeTeam = new ComboBoxEdit();
			cmdAddAdmin = new SimpleButton();
			cmdAddTeamMember = new SimpleButton();
			cmdHistory = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)( chkIgnoreLodgeFilter.Properties )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( grdMembers )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( grdMembersView )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( grdTeamMembers )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( grdTeamMembersView )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( grdTeamAdmins )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( grdTeamAdminsView )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( cboDegreeTeam.Properties )).BeginInit();
			SuspendLayout();
			// 
			// cmdUpdateName
			// 
			cmdUpdateName.Location = new Point( 114, 12 );
			cmdUpdateName.Name = "cmdUpdateName";
			cmdUpdateName.Size = new Size( 124, 30 );
			cmdUpdateName.TabIndex = 60;
			cmdUpdateName.Text = "Update Team Name";
			cmdUpdateName.Click += cmdUpdateName_Click;
			// 
			// cmdDeleteTeam
			// 
			cmdDeleteTeam.Location = new Point( 258, 12 );
			cmdDeleteTeam.Name = "cmdDeleteTeam";
			cmdDeleteTeam.Size = new Size( 88, 30 );
			cmdDeleteTeam.TabIndex = 58;
			cmdDeleteTeam.Text = "Delete Team";
			cmdDeleteTeam.Click += cmdDeleteTeam_Click;
			// 
			// cmdAddTeam
			// 
			cmdAddTeam.Location = new Point( 19, 12 );
			cmdAddTeam.Name = "cmdAddTeam";
			cmdAddTeam.Size = new Size( 76, 30 );
			cmdAddTeam.TabIndex = 57;
			cmdAddTeam.Text = "Add Team";
			cmdAddTeam.Click += cmdAddTeam_Click;
			// 
			// chkIgnoreLodgeFilter
			// 
			chkIgnoreLodgeFilter.Location = new Point( 14, 69 );
			chkIgnoreLodgeFilter.Name = "chkIgnoreLodgeFilter";
			chkIgnoreLodgeFilter.Properties.Caption = "Ignore Main Lodge Filter";
			chkIgnoreLodgeFilter.Size = new Size( 143, 19 );
			chkIgnoreLodgeFilter.TabIndex = 61;
			chkIgnoreLodgeFilter.CheckedChanged += chkIgnoreLodgeFilter_CheckedChanged;
			// 
			// grdMembers
			// 
			grdMembers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			grdMembers.Location = new Point( 12, 65 );
			grdMembers.MainView = grdMembersView;
			grdMembers.Name = "grdMembers";
			grdMembers.Size = new Size( 474, 518 );
			grdMembers.TabIndex = 62;
			grdMembers.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] { grdMembersView } );
			// 
			// grdMembersView
			// 
			grdMembersView.Appearance.ViewCaption.Font = new Font( "Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0 );
			grdMembersView.Appearance.ViewCaption.Options.UseFont = true;
			grdMembersView.GridControl = grdMembers;
			grdMembersView.Name = "grdMembersView";
			grdMembersView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			grdMembersView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			grdMembersView.OptionsBehavior.Editable = false;
			grdMembersView.OptionsBehavior.ReadOnly = true;
			grdMembersView.OptionsCustomization.AllowColumnMoving = false;
			grdMembersView.OptionsCustomization.AllowGroup = false;
			grdMembersView.OptionsCustomization.AllowQuickHideColumns = false;
			grdMembersView.OptionsSelection.MultiSelect = true;
			grdMembersView.OptionsView.ShowAutoFilterRow = true;
			grdMembersView.OptionsView.ShowGroupPanel = false;
			grdMembersView.OptionsView.ShowViewCaption = true;
			grdMembersView.ViewCaption = "Members";
			// 
			// grdTeamMembers
			// 
			grdTeamMembers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			grdTeamMembers.Location = new Point( 659, 193 );
			grdTeamMembers.MainView = grdTeamMembersView;
			grdTeamMembers.Name = "grdTeamMembers";
			grdTeamMembers.Size = new Size( 297, 390 );
			grdTeamMembers.TabIndex = 63;
			grdTeamMembers.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] { grdTeamMembersView } );
			grdTeamMembers.KeyDown += grdTeamMembers_KeyDown;
			// 
			// grdTeamMembersView
			// 
			grdTeamMembersView.Appearance.ViewCaption.Font = new Font( "Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0 );
			grdTeamMembersView.Appearance.ViewCaption.Options.UseFont = true;
			grdTeamMembersView.GridControl = grdTeamMembers;
			grdTeamMembersView.Name = "grdTeamMembersView";
			grdTeamMembersView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			grdTeamMembersView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			grdTeamMembersView.OptionsBehavior.Editable = false;
			grdTeamMembersView.OptionsBehavior.ReadOnly = true;
			grdTeamMembersView.OptionsCustomization.AllowColumnMoving = false;
			grdTeamMembersView.OptionsCustomization.AllowGroup = false;
			grdTeamMembersView.OptionsCustomization.AllowQuickHideColumns = false;
			grdTeamMembersView.OptionsView.ShowGroupPanel = false;
			grdTeamMembersView.OptionsView.ShowViewCaption = true;
			grdTeamMembersView.ViewCaption = "Degree Team Members";
			// 
			// grdTeamAdmins
			// 
			grdTeamAdmins.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			grdTeamAdmins.Location = new Point( 659, 65 );
			grdTeamAdmins.MainView = grdTeamAdminsView;
			grdTeamAdmins.Name = "grdTeamAdmins";
			grdTeamAdmins.Size = new Size( 297, 122 );
			grdTeamAdmins.TabIndex = 64;
			grdTeamAdmins.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] { grdTeamAdminsView } );
			// 
			// grdTeamAdminsView
			// 
			grdTeamAdminsView.Appearance.ViewCaption.Font = new Font( "Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0 );
			grdTeamAdminsView.Appearance.ViewCaption.Options.UseFont = true;
			grdTeamAdminsView.GridControl = grdTeamAdmins;
			grdTeamAdminsView.Name = "grdTeamAdminsView";
			grdTeamAdminsView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			grdTeamAdminsView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			grdTeamAdminsView.OptionsBehavior.Editable = false;
			grdTeamAdminsView.OptionsBehavior.ReadOnly = true;
			grdTeamAdminsView.OptionsCustomization.AllowColumnMoving = false;
			grdTeamAdminsView.OptionsCustomization.AllowGroup = false;
			grdTeamAdminsView.OptionsCustomization.AllowQuickHideColumns = false;
			grdTeamAdminsView.OptionsView.ShowGroupPanel = false;
			grdTeamAdminsView.OptionsView.ShowViewCaption = true;
			grdTeamAdminsView.ViewCaption = "Additional Degree Team Administrators";
			grdTeamAdminsView.KeyDown += grdTeamAdminsView_KeyDown;
			// 
			// lblLine
			// 
			lblLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblLine.AutoSizeMode = LabelAutoSizeMode.None;
			lblLine.BorderStyle = BorderStyles.Style3D;
			lblLine.Location = new Point( 4, 54 );
			lblLine.Name = "lblLine";
			lblLine.Size = new Size( 957, 2 );
			lblLine.TabIndex = 65;
			// 
			// cboDegreeTeam
			// 
			cboDegreeTeam.Location = new Point( 389, 18 );
			cboDegreeTeam.Name = "cboDegreeTeam";
			cboDegreeTeam.Properties.Buttons.AddRange( new EditorButton[] { new EditorButton( ButtonPredefines.Combo ) } );
			cboDegreeTeam.Properties.DropDownRows = 30;
			cboDegreeTeam.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			cboDegreeTeam.Size = new Size( 390, 20 );
			cboDegreeTeam.TabIndex = 66;
			cboDegreeTeam.SelectedIndexChanged += cboDegreeTeam_SelectedIndexChanged;
			// 
			// cmdAddAdmin
			// 
			cmdAddAdmin.Appearance.Options.UseTextOptions = true;
			cmdAddAdmin.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			cmdAddAdmin.Location = new Point( 515, 80 );
			cmdAddAdmin.Name = "cmdAddAdmin";
			cmdAddAdmin.Size = new Size( 116, 54 );
			cmdAddAdmin.TabIndex = 67;
			cmdAddAdmin.Text = "Add Selected Members to Administrators";
			cmdAddAdmin.Click += cmdAddAdmin_Click;
			// 
			// cmdAddTeamMember
			// 
			cmdAddTeamMember.Appearance.Options.UseTextOptions = true;
			cmdAddTeamMember.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			cmdAddTeamMember.Location = new Point( 515, 207 );
			cmdAddTeamMember.Name = "cmdAddTeamMember";
			cmdAddTeamMember.Size = new Size( 116, 54 );
			cmdAddTeamMember.TabIndex = 68;
			cmdAddTeamMember.Text = "Add Selected Members to Degree Team";
			cmdAddTeamMember.Click += cmdAddTeamMember_Click;
			// 
			// cmdHistory
			// 
			cmdHistory.Location = new Point( 813, 12 );
			cmdHistory.Name = "cmdHistory";
			cmdHistory.Size = new Size( 122, 30 );
			cmdHistory.TabIndex = 69;
			cmdHistory.Text = "Degree Team History";
			cmdHistory.Click += cmdHistory_Click;
			// 
			// frmDegreeTeamMaint
			// 
			AutoScaleDimensions = new SizeF( 6F, 13F );
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size( 965, 595 );
			Controls.Add( cmdHistory );
			Controls.Add( cmdAddTeamMember );
			Controls.Add( cmdAddAdmin );
			Controls.Add( cboDegreeTeam );
			Controls.Add( lblLine );
			Controls.Add( grdTeamAdmins );
			Controls.Add( grdTeamMembers );
			Controls.Add( chkIgnoreLodgeFilter );
			Controls.Add( grdMembers );
			Controls.Add( cmdUpdateName );
			Controls.Add( cmdDeleteTeam );
			Controls.Add( cmdAddTeam );
			Icon = (Icon)resources.GetObject( "$this.Icon" );
			Name = "frmDegreeTeamMaint";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Degree Team Maintenance";
			Load += frmDegreeTeamMaint_Load;
			((System.ComponentModel.ISupportInitialize)( chkIgnoreLodgeFilter.Properties )).EndInit();
			((System.ComponentModel.ISupportInitialize)( grdMembers )).EndInit();
			((System.ComponentModel.ISupportInitialize)( grdMembersView )).EndInit();
			((System.ComponentModel.ISupportInitialize)( grdTeamMembers )).EndInit();
			((System.ComponentModel.ISupportInitialize)( grdTeamMembersView )).EndInit();
			((System.ComponentModel.ISupportInitialize)( grdTeamAdmins )).EndInit();
			((System.ComponentModel.ISupportInitialize)( grdTeamAdminsView )).EndInit();
			((System.ComponentModel.ISupportInitialize)( cboDegreeTeam.Properties )).EndInit();
			ResumeLayout( false );
		}

		#endregion

	}
}
