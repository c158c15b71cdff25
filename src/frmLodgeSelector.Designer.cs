namespace DegreePlanner
{
    partial class frmLodgeSelector
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraEditors.SimpleButton cmdAccept;
        private DevExpress.XtraEditors.LabelControl lblDistrict;
        private DevExpress.XtraEditors.ComboBoxEdit cboDistrict;
        private DevExpress.XtraEditors.LabelControl lblLodge;
        private DevExpress.XtraEditors.ComboBoxEdit cboLodge;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLodgeSelector));
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmdAccept = new DevExpress.XtraEditors.SimpleButton();
            this.lblDistrict = new DevExpress.XtraEditors.LabelControl();
            this.cboDistrict = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLodge = new DevExpress.XtraEditors.LabelControl();
            this.cboLodge = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDistrict.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLodge.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(186, 102);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(83, 30);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdAccept
            // 
            this.cmdAccept.Location = new System.Drawing.Point(27, 102);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(83, 30);
            this.cmdAccept.TabIndex = 2;
            this.cmdAccept.Text = "Accept";
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(42, 25);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(33, 13);
            this.lblDistrict.TabIndex = 19;
            this.lblDistrict.Text = "District";
            // 
            // cboDistrict
            // 
            this.cboDistrict.Location = new System.Drawing.Point(86, 22);
            this.cboDistrict.Name = "cboDistrict";
            this.cboDistrict.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDistrict.Properties.DropDownRows = 30;
            this.cboDistrict.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDistrict.Size = new System.Drawing.Size(173, 20);
            this.cboDistrict.TabIndex = 0;
            this.cboDistrict.SelectedIndexChanged += new System.EventHandler(this.cboDistrict_SelectedIndexChanged);
            // 
            // lblLodge
            // 
            this.lblLodge.Location = new System.Drawing.Point(41, 51);
            this.lblLodge.Name = "lblLodge";
            this.lblLodge.Size = new System.Drawing.Size(29, 13);
            this.lblLodge.TabIndex = 47;
            this.lblLodge.Text = "Lodge";
            // 
            // cboLodge
            // 
            this.cboLodge.Location = new System.Drawing.Point(86, 48);
            this.cboLodge.Name = "cboLodge";
            this.cboLodge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboLodge.Properties.DropDownRows = 30;
            this.cboLodge.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboLodge.Size = new System.Drawing.Size(173, 20);
            this.cboLodge.TabIndex = 1;
            this.cboLodge.ToolTip = "If he is a member of more than one lodge you can add the others after. It doesn't really matter which one you pick here";
            // 
            // frmLodgeSelector
            // 
            this.AcceptButton = this.cmdAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(304, 147);
            this.Controls.Add(this.lblLodge);
            this.Controls.Add(this.cboLodge);
            this.Controls.Add(this.lblDistrict);
            this.Controls.Add(this.cboDistrict);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLodgeSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lodge Selector";
            this.Load += new System.EventHandler(this.frmLodgeSelector_Load);
            this.Shown += new System.EventHandler(this.frmLodgeSelector_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLodgeSelector_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.cboDistrict.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLodge.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
