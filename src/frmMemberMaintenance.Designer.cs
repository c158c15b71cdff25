namespace DegreePlanner
{
    partial class frmMemberMaintenance
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private DevExpress.XtraGrid.GridControl grdLodges;
        private DevExpress.XtraGrid.Views.Grid.GridView grdLodgesView;
        private DevExpress.XtraGrid.GridControl grdOfficers;
        private DevExpress.XtraGrid.Views.Grid.GridView grdOfficersView;
        private DevExpress.XtraGrid.GridControl grdWork;
        private DevExpress.XtraGrid.Views.Grid.GridView grdWorkView;
        private DevExpress.XtraEditors.CheckEdit chkIgnoreLodgeFilter;
        private DevExpress.XtraGrid.GridControl grdMembers;
        private DevExpress.XtraGrid.Views.Grid.GridView grdMembersView;
        private DevExpress.XtraEditors.CheckEdit chkActiveOnly;
        private DevExpress.XtraEditors.SimpleButton cmdAddLodge;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblFirstName;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.LabelControl lblLastName;
        private DevExpress.XtraEditors.TextEdit txtLastName;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.TextEdit txtCity;
        private DevExpress.XtraEditors.LabelControl lblPhone;
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private DevExpress.XtraEditors.LabelControl lblCell;
        private DevExpress.XtraEditors.TextEdit txtCell;
        private DevExpress.XtraEditors.SimpleButton cmdAddMember;
        private DevExpress.XtraEditors.SimpleButton cmdDeleteMember;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cboStatus;
        private DevExpress.XtraEditors.LabelControl lblRank;
        private DevExpress.XtraEditors.ComboBoxEdit cboRank;
        private DevExpress.XtraEditors.LabelControl lblLine;
        private DevExpress.XtraEditors.SimpleButton cmdResetPassword;
        private DevExpress.XtraEditors.SimpleButton cmdRemoveLodge;
        private DevExpress.XtraEditors.SimpleButton cmdHistory;
        private DevExpress.XtraEditors.SimpleButton cmdUpdateName;
        private DevExpress.XtraEditors.CheckEdit chkMotherLodgeOnly;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMemberMaintenance));
            this.grdLodges = new DevExpress.XtraGrid.GridControl();
            this.grdLodgesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdOfficers = new DevExpress.XtraGrid.GridControl();
            this.grdOfficersView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdWork = new DevExpress.XtraGrid.GridControl();
            this.grdWorkView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkIgnoreLodgeFilter = new DevExpress.XtraEditors.CheckEdit();
            this.grdMembers = new DevExpress.XtraGrid.GridControl();
            this.grdMembersView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkActiveOnly = new DevExpress.XtraEditors.CheckEdit();
            this.cmdAddLodge = new DevExpress.XtraEditors.SimpleButton();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblFirstName = new DevExpress.XtraEditors.LabelControl();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.lblLastName = new DevExpress.XtraEditors.LabelControl();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.txtCity = new DevExpress.XtraEditors.TextEdit();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblCell = new DevExpress.XtraEditors.LabelControl();
            this.txtCell = new DevExpress.XtraEditors.TextEdit();
            this.cmdAddMember = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDeleteMember = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.cboStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRank = new DevExpress.XtraEditors.LabelControl();
            this.cboRank = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLine = new DevExpress.XtraEditors.LabelControl();
            this.cmdResetPassword = new DevExpress.XtraEditors.SimpleButton();
            this.cmdRemoveLodge = new DevExpress.XtraEditors.SimpleButton();
            this.cmdHistory = new DevExpress.XtraEditors.SimpleButton();
            this.cmdUpdateName = new DevExpress.XtraEditors.SimpleButton();
            this.chkMotherLodgeOnly = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLodges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLodgesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOfficers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOfficersView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWorkView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreLodgeFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembersView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActiveOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMotherLodgeOnly.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grdLodges
            // 
            this.grdLodges.Location = new System.Drawing.Point(670, 38);
            this.grdLodges.MainView = this.grdLodgesView;
            this.grdLodges.Name = "grdLodges";
            this.grdLodges.Size = new System.Drawing.Size(320, 121);
            this.grdLodges.TabIndex = 18;
            this.grdLodges.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdLodgesView});
            // 
            // grdLodgesView
            // 
            this.grdLodgesView.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdLodgesView.Appearance.ViewCaption.Options.UseFont = true;
            this.grdLodgesView.GridControl = this.grdLodges;
            this.grdLodgesView.Name = "grdLodgesView";
            this.grdLodgesView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdLodgesView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdLodgesView.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdLodgesView.OptionsCustomization.AllowColumnMoving = false;
            this.grdLodgesView.OptionsCustomization.AllowFilter = false;
            this.grdLodgesView.OptionsCustomization.AllowGroup = false;
            this.grdLodgesView.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdLodgesView.OptionsCustomization.AllowSort = false;
            this.grdLodgesView.OptionsView.ShowGroupPanel = false;
            this.grdLodgesView.ViewCaption = "Lodges";
            // 
            // grdOfficers
            // 
            this.grdOfficers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.grdOfficers.Location = new System.Drawing.Point(278, 165);
            this.grdOfficers.MainView = this.grdOfficersView;
            this.grdOfficers.Name = "grdOfficers";
            this.grdOfficers.Size = new System.Drawing.Size(318, 522);
            this.grdOfficers.TabIndex = 19;
            this.grdOfficers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdOfficersView});
            // 
            // grdOfficersView
            // 
            this.grdOfficersView.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdOfficersView.Appearance.ViewCaption.Options.UseFont = true;
            this.grdOfficersView.GridControl = this.grdOfficers;
            this.grdOfficersView.Name = "grdOfficersView";
            this.grdOfficersView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdOfficersView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdOfficersView.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdOfficersView.OptionsCustomization.AllowColumnMoving = false;
            this.grdOfficersView.OptionsCustomization.AllowFilter = false;
            this.grdOfficersView.OptionsCustomization.AllowGroup = false;
            this.grdOfficersView.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdOfficersView.OptionsCustomization.AllowSort = false;
            this.grdOfficersView.OptionsView.ShowGroupPanel = false;
            this.grdOfficersView.OptionsView.ShowViewCaption = true;
            this.grdOfficersView.ViewCaption = "Officer Positions";
            this.grdOfficersView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.grdOfficersView_RowUpdated);
            // 
            // grdWork
            // 
            this.grdWork.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.grdWork.Location = new System.Drawing.Point(608, 165);
            this.grdWork.MainView = this.grdWorkView;
            this.grdWork.Name = "grdWork";
            this.grdWork.Size = new System.Drawing.Size(382, 522);
            this.grdWork.TabIndex = 20;
            this.grdWork.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdWorkView});
            // 
            // grdWorkView
            // 
            this.grdWorkView.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdWorkView.Appearance.ViewCaption.Options.UseFont = true;
            this.grdWorkView.GridControl = this.grdWork;
            this.grdWorkView.Name = "grdWorkView";
            this.grdWorkView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdWorkView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdWorkView.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdWorkView.OptionsCustomization.AllowColumnMoving = false;
            this.grdWorkView.OptionsCustomization.AllowFilter = false;
            this.grdWorkView.OptionsCustomization.AllowGroup = false;
            this.grdWorkView.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdWorkView.OptionsCustomization.AllowSort = false;
            this.grdWorkView.OptionsView.ShowGroupPanel = false;
            this.grdWorkView.OptionsView.ShowViewCaption = true;
            this.grdWorkView.ViewCaption = "The Work";
            this.grdWorkView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.grdWorkView_RowUpdated);
            // 
            // chkIgnoreLodgeFilter
            // 
            this.chkIgnoreLodgeFilter.Location = new System.Drawing.Point(10, 87);
            this.chkIgnoreLodgeFilter.Name = "chkIgnoreLodgeFilter";
            this.chkIgnoreLodgeFilter.Properties.Caption = "Ignore Main Lodge Filter";
            this.chkIgnoreLodgeFilter.Size = new System.Drawing.Size(144, 19);
            this.chkIgnoreLodgeFilter.TabIndex = 5;
            this.chkIgnoreLodgeFilter.CheckedChanged += new System.EventHandler(this.chkIgnoreLodgeFilter_CheckedChanged);
            // 
            // grdMembers
            // 
            this.grdMembers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.grdMembers.Location = new System.Drawing.Point(12, 107);
            this.grdMembers.MainView = this.grdMembersView;
            this.grdMembers.Name = "grdMembers";
            this.grdMembers.Size = new System.Drawing.Size(243, 580);
            this.grdMembers.TabIndex = 6;
            this.grdMembers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdMembersView});
            // 
            // grdMembersView
            // 
            this.grdMembersView.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdMembersView.Appearance.ViewCaption.Options.UseFont = true;
            this.grdMembersView.GridControl = this.grdMembers;
            this.grdMembersView.Name = "grdMembersView";
            this.grdMembersView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdMembersView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdMembersView.OptionsBehavior.Editable = false;
            this.grdMembersView.OptionsBehavior.ReadOnly = true;
            this.grdMembersView.OptionsCustomization.AllowColumnMoving = false;
            this.grdMembersView.OptionsCustomization.AllowGroup = false;
            this.grdMembersView.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdMembersView.OptionsView.ShowAutoFilterRow = true;
            this.grdMembersView.OptionsView.ShowGroupPanel = false;
            this.grdMembersView.OptionsView.ShowViewCaption = true;
            this.grdMembersView.ViewCaption = "Members";
            this.grdMembersView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdMembersView_FocusedRowChanged);
            // 
            // chkActiveOnly
            // 
            this.chkActiveOnly.EditValue = true;
            this.chkActiveOnly.Location = new System.Drawing.Point(178, 87);
            this.chkActiveOnly.Name = "chkActiveOnly";
            this.chkActiveOnly.Properties.Caption = "Active Only";
            this.chkActiveOnly.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkActiveOnly.Size = new System.Drawing.Size(80, 19);
            this.chkActiveOnly.TabIndex = 54;
            this.chkActiveOnly.CheckedChanged += new System.EventHandler(this.chkActiveOnly_CheckedChanged);
            // 
            // cmdAddLodge
            // 
            this.cmdAddLodge.Location = new System.Drawing.Point(716, 9);
            this.cmdAddLodge.Name = "cmdAddLodge";
            this.cmdAddLodge.Size = new System.Drawing.Size(81, 23);
            this.cmdAddLodge.TabIndex = 16;
            this.cmdAddLodge.Text = "Add Lodge";
            this.cmdAddLodge.Click += new System.EventHandler(this.cmdAddLodge_Click);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(281, 130);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(24, 13);
            this.lblEmail.TabIndex = 33;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(329, 127);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 128;
            this.txtEmail.Size = new System.Drawing.Size(290, 20);
            this.txtEmail.TabIndex = 15;
            this.txtEmail.Validated += new System.EventHandler(this.txtEmail_Validated);
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new System.Drawing.Point(281, 15);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(51, 13);
            this.lblFirstName.TabIndex = 35;
            this.lblFirstName.Text = "First Name";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(348, 12);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtFirstName.Properties.Appearance.Options.UseFont = true;
            this.txtFirstName.Properties.ReadOnly = true;
            this.txtFirstName.Size = new System.Drawing.Size(118, 20);
            this.txtFirstName.TabIndex = 7;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(479, 15);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(50, 13);
            this.lblLastName.TabIndex = 37;
            this.lblLastName.Text = "Last Name";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(539, 12);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtLastName.Properties.Appearance.Options.UseFont = true;
            this.txtLastName.Properties.ReadOnly = true;
            this.txtLastName.Size = new System.Drawing.Size(109, 20);
            this.txtLastName.TabIndex = 8;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(281, 61);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(52, 13);
            this.lblUserName.TabIndex = 39;
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(348, 58);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(118, 20);
            this.txtUserName.TabIndex = 11;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(281, 84);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(19, 13);
            this.lblCity.TabIndex = 41;
            this.lblCity.Text = "City";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(329, 81);
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.MaxLength = 32;
            this.txtCity.Size = new System.Drawing.Size(137, 20);
            this.txtCity.TabIndex = 12;
            this.txtCity.Validated += new System.EventHandler(this.txtCity_Validated);
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(281, 107);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(30, 13);
            this.lblPhone.TabIndex = 43;
            this.lblPhone.Text = "Phone";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(329, 104);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Properties.Mask.EditMask = "(999) 000-0000";
            this.txtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtPhone.Properties.Mask.SaveLiteral = false;
            this.txtPhone.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPhone.Properties.MaxLength = 10;
            this.txtPhone.Size = new System.Drawing.Size(108, 20);
            this.txtPhone.TabIndex = 13;
            this.txtPhone.Validated += new System.EventHandler(this.txtPhone_Validated);
            // 
            // lblCell
            // 
            this.lblCell.Location = new System.Drawing.Point(479, 107);
            this.lblCell.Name = "lblCell";
            this.lblCell.Size = new System.Drawing.Size(17, 13);
            this.lblCell.TabIndex = 45;
            this.lblCell.Text = "Cell";
            // 
            // txtCell
            // 
            this.txtCell.Location = new System.Drawing.Point(511, 104);
            this.txtCell.Name = "txtCell";
            this.txtCell.Properties.Mask.EditMask = "(999) 000-0000";
            this.txtCell.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtCell.Properties.Mask.SaveLiteral = false;
            this.txtCell.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCell.Properties.MaxLength = 10;
            this.txtCell.Size = new System.Drawing.Size(108, 20);
            this.txtCell.TabIndex = 14;
            this.txtCell.Validated += new System.EventHandler(this.txtCell_Validated);
            // 
            // cmdAddMember
            // 
            this.cmdAddMember.Location = new System.Drawing.Point(14, 12);
            this.cmdAddMember.Name = "cmdAddMember";
            this.cmdAddMember.Size = new System.Drawing.Size(76, 30);
            this.cmdAddMember.TabIndex = 0;
            this.cmdAddMember.Text = "Add Member";
            this.cmdAddMember.Click += new System.EventHandler(this.cmdAddMember_Click);
            // 
            // cmdDeleteMember
            // 
            this.cmdDeleteMember.Location = new System.Drawing.Point(100, 12);
            this.cmdDeleteMember.Name = "cmdDeleteMember";
            this.cmdDeleteMember.Size = new System.Drawing.Size(88, 30);
            this.cmdDeleteMember.TabIndex = 1;
            this.cmdDeleteMember.Text = "Delete Member";
            this.cmdDeleteMember.Click += new System.EventHandler(this.cmdDeleteMember_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(302, 38);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(31, 13);
            this.lblStatus.TabIndex = 49;
            this.lblStatus.Text = "Status";
            // 
            // cboStatus
            // 
            this.cboStatus.Location = new System.Drawing.Point(348, 35);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboStatus.Properties.DropDownRows = 4;
            this.cboStatus.Properties.Items.AddRange(new object[] {
            "ACTIVE",
            "DECEASED",
            "DEMITTED",
            "SUSPENDED"});
            this.cboStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboStatus.Size = new System.Drawing.Size(118, 20);
            this.cboStatus.TabIndex = 9;
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            // 
            // lblRank
            // 
            this.lblRank.Location = new System.Drawing.Point(505, 39);
            this.lblRank.Name = "lblRank";
            this.lblRank.Size = new System.Drawing.Size(24, 13);
            this.lblRank.TabIndex = 51;
            this.lblRank.Text = "Rank";
            // 
            // cboRank
            // 
            this.cboRank.Location = new System.Drawing.Point(539, 35);
            this.cboRank.Name = "cboRank";
            this.cboRank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRank.Properties.DropDownRows = 5;
            this.cboRank.Properties.Items.AddRange(new object[] {
            "Bro.",
            "W. Bro.",
            "V.W. Bro.",
            "R.W. Bro.",
            "M.W. Bro."});
            this.cboRank.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboRank.Size = new System.Drawing.Size(109, 20);
            this.cboRank.TabIndex = 10;
            this.cboRank.SelectedIndexChanged += new System.EventHandler(this.cboRank_SelectedIndexChanged);
            // 
            // lblLine
            // 
            this.lblLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLine.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.lblLine.Location = new System.Drawing.Point(264, 0);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(2, 700);
            this.lblLine.TabIndex = 52;
            // 
            // cmdResetPassword
            // 
            this.cmdResetPassword.Location = new System.Drawing.Point(160, 50);
            this.cmdResetPassword.Name = "cmdResetPassword";
            this.cmdResetPassword.Size = new System.Drawing.Size(95, 30);
            this.cmdResetPassword.TabIndex = 4;
            this.cmdResetPassword.Text = "Reset Password";
            this.cmdResetPassword.Click += new System.EventHandler(this.cmdResetPassword_Click);
            // 
            // cmdRemoveLodge
            // 
            this.cmdRemoveLodge.Location = new System.Drawing.Point(863, 9);
            this.cmdRemoveLodge.Name = "cmdRemoveLodge";
            this.cmdRemoveLodge.Size = new System.Drawing.Size(89, 23);
            this.cmdRemoveLodge.TabIndex = 17;
            this.cmdRemoveLodge.Text = "Remove Lodge";
            this.cmdRemoveLodge.Click += new System.EventHandler(this.cmdRemoveLodge_Click);
            // 
            // cmdHistory
            // 
            this.cmdHistory.Location = new System.Drawing.Point(197, 12);
            this.cmdHistory.Name = "cmdHistory";
            this.cmdHistory.Size = new System.Drawing.Size(58, 30);
            this.cmdHistory.TabIndex = 2;
            this.cmdHistory.Text = "History";
            this.cmdHistory.Click += new System.EventHandler(this.cmdHistory_Click);
            // 
            // cmdUpdateName
            // 
            this.cmdUpdateName.Location = new System.Drawing.Point(14, 50);
            this.cmdUpdateName.Name = "cmdUpdateName";
            this.cmdUpdateName.Size = new System.Drawing.Size(124, 30);
            this.cmdUpdateName.TabIndex = 3;
            this.cmdUpdateName.Text = "Update Member Name";
            this.cmdUpdateName.Click += new System.EventHandler(this.cmdUpdateName_Click);
            // 
            // chkMotherLodgeOnly
            // 
            this.chkMotherLodgeOnly.Location = new System.Drawing.Point(472, 61);
            this.chkMotherLodgeOnly.Name = "chkMotherLodgeOnly";
            this.chkMotherLodgeOnly.Properties.Caption = "Will only do work in his Lodge(s)";
            this.chkMotherLodgeOnly.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkMotherLodgeOnly.Size = new System.Drawing.Size(176, 19);
            this.chkMotherLodgeOnly.TabIndex = 53;
            this.chkMotherLodgeOnly.CheckedChanged += new System.EventHandler(this.chkMotherLodgeOnly_CheckedChanged);
            // 
            // frmMemberMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 699);
            this.Controls.Add(this.chkActiveOnly);
            this.Controls.Add(this.chkMotherLodgeOnly);
            this.Controls.Add(this.cmdUpdateName);
            this.Controls.Add(this.cmdHistory);
            this.Controls.Add(this.cmdRemoveLodge);
            this.Controls.Add(this.cmdResetPassword);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.lblRank);
            this.Controls.Add(this.cboRank);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.cmdDeleteMember);
            this.Controls.Add(this.cmdAddMember);
            this.Controls.Add(this.lblCell);
            this.Controls.Add(this.txtCell);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.chkIgnoreLodgeFilter);
            this.Controls.Add(this.grdMembers);
            this.Controls.Add(this.cmdAddLodge);
            this.Controls.Add(this.grdWork);
            this.Controls.Add(this.grdOfficers);
            this.Controls.Add(this.grdLodges);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMemberMaintenance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Member Maintenance";
            this.Load += new System.EventHandler(this.frmMemberMaintenance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdLodges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLodgesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOfficers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOfficersView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWorkView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreLodgeFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembersView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActiveOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMotherLodgeOnly.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
