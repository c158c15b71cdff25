namespace DegreePlanner {
	partial class frmNewMember {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewMember));
			this.lblLastName = new DevExpress.XtraEditors.LabelControl();
			this.txtLastName = new DevExpress.XtraEditors.TextEdit();
			this.lblFirstName = new DevExpress.XtraEditors.LabelControl();
			this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
			this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.cmdAccept = new DevExpress.XtraEditors.SimpleButton();
			this.lblLodge = new DevExpress.XtraEditors.LabelControl();
			this.cboLodge = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkIgnoreLodgeFilter = new DevExpress.XtraEditors.CheckEdit();
			this.lblUserName = new DevExpress.XtraEditors.LabelControl();
			this.txtUserName = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboLodge.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIgnoreLodgeFilter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblLastName
			// 
			this.lblLastName.Location = new System.Drawing.Point(23, 52);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(50, 13);
			this.lblLastName.TabIndex = 41;
			this.lblLastName.Text = "Last Name";
			// 
			// txtLastName
			// 
			this.txtLastName.Location = new System.Drawing.Point(89, 49);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Properties.MaxLength = 32;
			this.txtLastName.Size = new System.Drawing.Size(173, 20);
			this.txtLastName.TabIndex = 1;
			this.txtLastName.EditValueChanged += new System.EventHandler(this.Name_EditValueChanged);
			// 
			// lblFirstName
			// 
			this.lblFirstName.Location = new System.Drawing.Point(22, 24);
			this.lblFirstName.Name = "lblFirstName";
			this.lblFirstName.Size = new System.Drawing.Size(51, 13);
			this.lblFirstName.TabIndex = 40;
			this.lblFirstName.Text = "First Name";
			// 
			// txtFirstName
			// 
			this.txtFirstName.Location = new System.Drawing.Point(89, 21);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Properties.MaxLength = 32;
			this.txtFirstName.Size = new System.Drawing.Size(173, 20);
			this.txtFirstName.TabIndex = 0;
			this.txtFirstName.EditValueChanged += new System.EventHandler(this.Name_EditValueChanged);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(194, 169);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(83, 30);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdAccept
			// 
			this.cmdAccept.Location = new System.Drawing.Point(21, 169);
			this.cmdAccept.Name = "cmdAccept";
			this.cmdAccept.Size = new System.Drawing.Size(83, 30);
			this.cmdAccept.TabIndex = 5;
			this.cmdAccept.Text = "Accept";
			this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
			// 
			// lblLodge
			// 
			this.lblLodge.Location = new System.Drawing.Point(44, 105);
			this.lblLodge.Name = "lblLodge";
			this.lblLodge.Size = new System.Drawing.Size(29, 13);
			this.lblLodge.TabIndex = 45;
			this.lblLodge.Text = "Lodge";
			// 
			// cboLodge
			// 
			this.cboLodge.Location = new System.Drawing.Point(89, 102);
			this.cboLodge.Name = "cboLodge";
			this.cboLodge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboLodge.Properties.DropDownRows = 30;
			this.cboLodge.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboLodge.Size = new System.Drawing.Size(173, 20);
			this.cboLodge.TabIndex = 3;
			this.cboLodge.ToolTip = "If he is a member of more than one lodge you can add the others after. It doesn't really matter which one you pick here";
			// 
			// chkIgnoreLodgeFilter
			// 
			this.chkIgnoreLodgeFilter.Location = new System.Drawing.Point(96, 128);
			this.chkIgnoreLodgeFilter.Name = "chkIgnoreLodgeFilter";
			this.chkIgnoreLodgeFilter.Properties.Caption = "Ignore Main Lodge Filter";
			this.chkIgnoreLodgeFilter.Size = new System.Drawing.Size(144, 19);
			this.chkIgnoreLodgeFilter.TabIndex = 4;
			this.chkIgnoreLodgeFilter.CheckedChanged += new System.EventHandler(this.chkIgnoreLodgeFilter_CheckedChanged);
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(22, 78);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(52, 13);
			this.lblUserName.TabIndex = 47;
			this.lblUserName.Text = "User Name";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(89, 75);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Properties.MaxLength = 32;
			this.txtUserName.Size = new System.Drawing.Size(173, 20);
			this.txtUserName.TabIndex = 2;
			// 
			// frmNewMember
			// 
			this.AcceptButton = this.cmdAccept;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(301, 214);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.chkIgnoreLodgeFilter);
			this.Controls.Add(this.lblLodge);
			this.Controls.Add(this.cboLodge);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdAccept);
			this.Controls.Add(this.lblLastName);
			this.Controls.Add(this.txtLastName);
			this.Controls.Add(this.lblFirstName);
			this.Controls.Add(this.txtFirstName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNewMember";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Member";
			this.Load += new System.EventHandler(this.frmNewMember_Load);
			this.Shown += new System.EventHandler(this.frmNewMember_Shown);
			((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboLodge.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIgnoreLodgeFilter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl lblLastName;
		private DevExpress.XtraEditors.TextEdit txtLastName;
		private DevExpress.XtraEditors.LabelControl lblFirstName;
		private DevExpress.XtraEditors.TextEdit txtFirstName;
		private DevExpress.XtraEditors.SimpleButton cmdCancel;
		private DevExpress.XtraEditors.SimpleButton cmdAccept;
		private DevExpress.XtraEditors.LabelControl lblLodge;
		private DevExpress.XtraEditors.ComboBoxEdit cboLodge;
		private DevExpress.XtraEditors.CheckEdit chkIgnoreLodgeFilter;
		private DevExpress.XtraEditors.LabelControl lblUserName;
		private DevExpress.XtraEditors.TextEdit txtUserName;
	}
}
