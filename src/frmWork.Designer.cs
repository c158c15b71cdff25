namespace DegreePlanner
{
    partial class frmWork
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWork));
            this.chkIgnoreLodgeFilter = new DevExpress.XtraEditors.CheckEdit();
            this.grdMembers = new DevExpress.XtraGrid.GridControl();
            this.grdMembersView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblDegree = new DevExpress.XtraEditors.LabelControl();
            this.cboDegree = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.dlgExport = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreLodgeFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembersView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDegree.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkIgnoreLodgeFilter
            // 
            this.chkIgnoreLodgeFilter.Location = new System.Drawing.Point(16, 55);
            this.chkIgnoreLodgeFilter.Name = "chkIgnoreLodgeFilter";
            this.chkIgnoreLodgeFilter.Properties.Caption = "Ignore Main Lodge Filter";
            this.chkIgnoreLodgeFilter.Size = new System.Drawing.Size(144, 19);
            this.chkIgnoreLodgeFilter.TabIndex = 2;
            this.chkIgnoreLodgeFilter.CheckedChanged += new System.EventHandler(this.chkIgnoreLodgeFilter_CheckedChanged);
            // 
            // grdMembers
            // 
            this.grdMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdMembers.Location = new System.Drawing.Point(12, 51);
            this.grdMembers.MainView = this.grdMembersView;
            this.grdMembers.Name = "grdMembers";
            this.grdMembers.Size = new System.Drawing.Size(956, 491);
            this.grdMembers.TabIndex = 3;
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
            this.grdMembersView.OptionsBehavior.ReadOnly = true;
            this.grdMembersView.OptionsCustomization.AllowColumnMoving = false;
            this.grdMembersView.OptionsCustomization.AllowGroup = false;
            this.grdMembersView.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdMembersView.OptionsView.ShowAutoFilterRow = true;
            this.grdMembersView.OptionsView.ShowGroupPanel = false;
            this.grdMembersView.OptionsView.ShowViewCaption = true;
            this.grdMembersView.ViewCaption = "Members";
            // 
            // lblDegree
            // 
            this.lblDegree.Location = new System.Drawing.Point(24, 17);
            this.lblDegree.Name = "lblDegree";
            this.lblDegree.Size = new System.Drawing.Size(35, 13);
            this.lblDegree.TabIndex = 10;
            this.lblDegree.Text = "Degree";
            // 
            // cboDegree
            // 
            this.cboDegree.Location = new System.Drawing.Point(70, 14);
            this.cboDegree.Name = "cboDegree";
            this.cboDegree.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDegree.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDegree.Size = new System.Drawing.Size(142, 20);
            this.cboDegree.TabIndex = 0;
            this.cboDegree.SelectedIndexChanged += new System.EventHandler(this.cboDegree_SelectedIndexChanged);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Location = new System.Drawing.Point(241, 12);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(124, 30);
            this.cmdPrint.TabIndex = 19;
            this.cmdPrint.Text = "Save to PDF";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // dlgExport
            // 
            this.dlgExport.DefaultExt = "pdf";
            this.dlgExport.Filter = "PDF files|*.pdf";
            // 
            // frmWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 554);
            this.Controls.Add(this.cmdPrint);
            this.Controls.Add(this.lblDegree);
            this.Controls.Add(this.cboDegree);
            this.Controls.Add(this.chkIgnoreLodgeFilter);
            this.Controls.Add(this.grdMembers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWork";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "The Work";
            this.Load += new System.EventHandler(this.frmWork_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreLodgeFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMembersView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDegree.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit chkIgnoreLodgeFilter;
        private DevExpress.XtraGrid.GridControl grdMembers;
        private DevExpress.XtraGrid.Views.Grid.GridView grdMembersView;
        private DevExpress.XtraEditors.LabelControl lblDegree;
        private DevExpress.XtraEditors.ComboBoxEdit cboDegree;
        private DevExpress.XtraEditors.SimpleButton cmdPrint;
        private System.Windows.Forms.SaveFileDialog dlgExport;
    }
}
