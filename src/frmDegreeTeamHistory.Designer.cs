namespace DegreePlanner
{
    partial class frmDegreeTeamHistory
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grdHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView grdHistoryView;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDegreeTeamHistory));
            this.grdHistory = new DevExpress.XtraGrid.GridControl();
            this.grdHistoryView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistoryView)).BeginInit();
            this.SuspendLayout();
            // 
            // grdHistory
            // 
            this.grdHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdHistory.Location = new System.Drawing.Point(12, 12);
            this.grdHistory.MainView = this.grdHistoryView;
            this.grdHistory.Name = "grdHistory";
            this.grdHistory.Size = new System.Drawing.Size(756, 415);
            this.grdHistory.TabIndex = 0;
            this.grdHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdHistoryView});
            // 
            // grdHistoryView
            // 
            this.grdHistoryView.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdHistoryView.Appearance.ViewCaption.Options.UseFont = true;
            this.grdHistoryView.GridControl = this.grdHistory;
            this.grdHistoryView.Name = "grdHistoryView";
            this.grdHistoryView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdHistoryView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdHistoryView.OptionsBehavior.Editable = false;
            this.grdHistoryView.OptionsBehavior.ReadOnly = true;
            this.grdHistoryView.OptionsCustomization.AllowColumnMoving = false;
            this.grdHistoryView.OptionsCustomization.AllowGroup = false;
            this.grdHistoryView.OptionsView.ShowGroupPanel = false;
            this.grdHistoryView.OptionsView.ShowViewCaption = true;
            this.grdHistoryView.ViewCaption = "Degree Plans";
            // 
            // frmDegreeTeamHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 439);
            this.Controls.Add(this.grdHistory);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDegreeTeamHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Degree Team History";
            this.Load += new System.EventHandler(this.frmDegreeTeamHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistoryView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
