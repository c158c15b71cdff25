namespace DegreePlanner
{
    partial class frmLogin
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel pnlLogin;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.SimpleButton cmdLogin;
        private System.Windows.Forms.Panel pnlMenu;
        private DevExpress.XtraEditors.SimpleButton cmdMemberMaintenance;
        private DevExpress.XtraEditors.SimpleButton cmdDegreeTeams;
        private DevExpress.XtraEditors.SimpleButton cmdWork;
        private DevExpress.XtraEditors.SimpleButton cmdLoadDegree;
        private DevExpress.XtraEditors.SimpleButton cmdDistrictCalendar;
        private DevExpress.XtraEditors.SimpleButton cmdUpdateFile;
        private DevExpress.XtraEditors.LabelControl lblDegreePlan;
        private DevExpress.XtraEditors.SimpleButton cmdExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.cmdLogin = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.cmdMemberMaintenance = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDegreeTeams = new DevExpress.XtraEditors.SimpleButton();
            this.cmdWork = new DevExpress.XtraEditors.SimpleButton();
            this.cmdLoadDegree = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDistrictCalendar = new DevExpress.XtraEditors.SimpleButton();
            this.cmdUpdateFile = new DevExpress.XtraEditors.SimpleButton();
            this.lblDegreePlan = new DevExpress.XtraEditors.LabelControl();
            this.cmdExit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            this.pnlLogin.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Image = global::DegreePlanner.Properties.Resources.SquareAndCompass;
            this.picLogo.Location = new System.Drawing.Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(96, 96);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabStop = false;
            // 
            // pnlLogin
            // 
            this.pnlLogin.Controls.Add(this.lblUserName);
            this.pnlLogin.Controls.Add(this.txtUserName);
            this.pnlLogin.Controls.Add(this.lblPassword);
            this.pnlLogin.Controls.Add(this.txtPassword);
            this.pnlLogin.Controls.Add(this.cmdLogin);
            this.pnlLogin.Location = new System.Drawing.Point(120, 12);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(248, 100);
            this.pnlLogin.TabIndex = 0;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(0, 8);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(70, 5);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.MaxLength = 32;
            this.txtUserName.Size = new System.Drawing.Size(178, 20);
            this.txtUserName.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(0, 34);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(70, 31);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.MaxLength = 32;
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(178, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // cmdLogin
            // 
            this.cmdLogin.Location = new System.Drawing.Point(70, 62);
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.Size = new System.Drawing.Size(83, 30);
            this.cmdLogin.TabIndex = 2;
            this.cmdLogin.Text = "Login";
            this.cmdLogin.Click += new System.EventHandler(this.cmdLogin_Click);
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.cmdMemberMaintenance);
            this.pnlMenu.Controls.Add(this.cmdDegreeTeams);
            this.pnlMenu.Controls.Add(this.cmdWork);
            this.pnlMenu.Controls.Add(this.cmdLoadDegree);
            this.pnlMenu.Controls.Add(this.cmdDistrictCalendar);
            this.pnlMenu.Controls.Add(this.cmdUpdateFile);
            this.pnlMenu.Location = new System.Drawing.Point(120, 12);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(248, 220);
            this.pnlMenu.TabIndex = 1;
            this.pnlMenu.Visible = false;
            // 
            // cmdMemberMaintenance
            // 
            this.cmdMemberMaintenance.Location = new System.Drawing.Point(0, 0);
            this.cmdMemberMaintenance.Name = "cmdMemberMaintenance";
            this.cmdMemberMaintenance.Size = new System.Drawing.Size(248, 30);
            this.cmdMemberMaintenance.TabIndex = 0;
            this.cmdMemberMaintenance.Text = "Member Maintenance";
            this.cmdMemberMaintenance.Click += new System.EventHandler(this.cmdMemberMaintenance_Click);
            // 
            // cmdDegreeTeams
            // 
            this.cmdDegreeTeams.Location = new System.Drawing.Point(0, 38);
            this.cmdDegreeTeams.Name = "cmdDegreeTeams";
            this.cmdDegreeTeams.Size = new System.Drawing.Size(248, 30);
            this.cmdDegreeTeams.TabIndex = 1;
            this.cmdDegreeTeams.Text = "Degree Teams";
            this.cmdDegreeTeams.Click += new System.EventHandler(this.cmdDegreeTeams_Click);
            // 
            // cmdWork
            // 
            this.cmdWork.Location = new System.Drawing.Point(0, 76);
            this.cmdWork.Name = "cmdWork";
            this.cmdWork.Size = new System.Drawing.Size(248, 30);
            this.cmdWork.TabIndex = 2;
            this.cmdWork.Text = "The Work";
            this.cmdWork.Click += new System.EventHandler(this.cmdWork_Click);
            // 
            // cmdLoadDegree
            // 
            this.cmdLoadDegree.Location = new System.Drawing.Point(0, 114);
            this.cmdLoadDegree.Name = "cmdLoadDegree";
            this.cmdLoadDegree.Size = new System.Drawing.Size(248, 30);
            this.cmdLoadDegree.TabIndex = 3;
            this.cmdLoadDegree.Text = "Load Degree";
            this.cmdLoadDegree.Click += new System.EventHandler(this.cmdLoadDegree_Click);
            // 
            // cmdDistrictCalendar
            // 
            this.cmdDistrictCalendar.Location = new System.Drawing.Point(0, 152);
            this.cmdDistrictCalendar.Name = "cmdDistrictCalendar";
            this.cmdDistrictCalendar.Size = new System.Drawing.Size(248, 30);
            this.cmdDistrictCalendar.TabIndex = 4;
            this.cmdDistrictCalendar.Text = "District Calendar";
            this.cmdDistrictCalendar.Click += new System.EventHandler(this.cmdDistrictCalendar_Click);
            // 
            // cmdUpdateFile
            // 
            this.cmdUpdateFile.Location = new System.Drawing.Point(0, 190);
            this.cmdUpdateFile.Name = "cmdUpdateFile";
            this.cmdUpdateFile.Size = new System.Drawing.Size(248, 30);
            this.cmdUpdateFile.TabIndex = 5;
            this.cmdUpdateFile.Text = "Update File";
            this.cmdUpdateFile.Click += new System.EventHandler(this.cmdUpdateFile_Click);
            // 
            // lblDegreePlan
            // 
            this.lblDegreePlan.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDegreePlan.Location = new System.Drawing.Point(12, 244);
            this.lblDegreePlan.Name = "lblDegreePlan";
            this.lblDegreePlan.Size = new System.Drawing.Size(260, 44);
            this.lblDegreePlan.TabIndex = 3;
            // 
            // cmdExit
            // 
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdExit.Location = new System.Drawing.Point(285, 252);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(83, 30);
            this.cmdExit.TabIndex = 2;
            this.cmdExit.Text = "Exit";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.cmdLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdExit;
            this.ClientSize = new System.Drawing.Size(380, 294);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.pnlLogin);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.lblDegreePlan);
            this.Controls.Add(this.cmdExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Degree Planner";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLogin_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
