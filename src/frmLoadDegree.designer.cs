namespace DegreePlanner
{
    partial class frmLoadDegree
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoadDegree));
            this.lblDegreePlan = new DevExpress.XtraEditors.LabelControl();
            this.cboDegreePlan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLodge = new DevExpress.XtraEditors.LabelControl();
            this.cboLodge = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmdAccept = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboDegreePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLodge.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDegreePlan
            // 
            this.lblDegreePlan.Location = new System.Drawing.Point(7, 55);
            this.lblDegreePlan.Name = "lblDegreePlan";
            this.lblDegreePlan.Size = new System.Drawing.Size(58, 13);
            this.lblDegreePlan.TabIndex = 32;
            this.lblDegreePlan.Text = "Degree Plan";
            // 
            // cboDegreePlan
            // 
            this.cboDegreePlan.Location = new System.Drawing.Point(80, 52);
            this.cboDegreePlan.Name = "cboDegreePlan";
            this.cboDegreePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDegreePlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDegreePlan.Size = new System.Drawing.Size(428, 20);
            this.cboDegreePlan.TabIndex = 1;
            // 
            // lblLodge
            // 
            this.lblLodge.Location = new System.Drawing.Point(36, 29);
            this.lblLodge.Name = "lblLodge";
            this.lblLodge.Size = new System.Drawing.Size(29, 13);
            this.lblLodge.TabIndex = 31;
            this.lblLodge.Text = "Lodge";
            // 
            // cboLodge
            // 
            this.cboLodge.Location = new System.Drawing.Point(80, 26);
            this.cboLodge.Name = "cboLodge";
            this.cboLodge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboLodge.Properties.DropDownRows = 30;
            this.cboLodge.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboLodge.Size = new System.Drawing.Size(173, 20);
            this.cboLodge.TabIndex = 0;
            this.cboLodge.SelectedIndexChanged += new System.EventHandler(this.cboLodge_SelectedIndexChanged);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(394, 103);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(83, 30);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdAccept
            // 
            this.cmdAccept.Location = new System.Drawing.Point(50, 103);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(83, 30);
            this.cmdAccept.TabIndex = 2;
            this.cmdAccept.Text = "Accept";
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // frmLoadDegree
            // 
            this.AcceptButton = this.cmdAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(541, 150);
            this.Controls.Add(this.lblDegreePlan);
            this.Controls.Add(this.cboDegreePlan);
            this.Controls.Add(this.lblLodge);
            this.Controls.Add(this.cboLodge);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadDegree";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Load Degree";
            this.Load += new System.EventHandler(this.frmLoadDegree_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboDegreePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLodge.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl lblDegreePlan;
        private DevExpress.XtraEditors.ComboBoxEdit cboDegreePlan;
        private DevExpress.XtraEditors.LabelControl lblLodge;
        private DevExpress.XtraEditors.ComboBoxEdit cboLodge;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraEditors.SimpleButton cmdAccept;
    }
}
