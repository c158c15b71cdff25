/*
 * Uploads a chosen file into the updatefile table, one row per file name, storing its bytes and
 * size and raising its version on each upload. Get File must run first: it keeps the bare name for
 * the label and the lookup, and the full path for reading. Update File reads the bytes and finds
 * the row by name or inserts one. It then writes the data through a parameterised update and
 * clears the selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace DegreePlanner
{
    public class frmUpdateFile : DevExpress.XtraEditors.XtraForm
    {
        private readonly string ConnectionString;
        private readonly SQLDB SQL;
        /// <summary>
        /// Null or empty until a file is picked, and again after a successful upload; Update File
        /// returns early while it is empty.
        /// </summary>
        private string FullFileName;

        private IContainer components;
        private OpenFileDialog OFD;
        private DevExpress.XtraEditors.SimpleButton cmdGetFile;
        private DevExpress.XtraEditors.SimpleButton cmdUpdateFile;
        private DevExpress.XtraEditors.SimpleButton cmdExit;
        private Label lblFileName;

        public frmUpdateFile(string pConnectionString)
        {
            InitializeComponent();
            ConnectionString = pConnectionString;
            SQL = new SQLDB(ConnectionString);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdGetFile_Click(object sender, EventArgs e)
        {
            OFD.InitialDirectory = Application.StartupPath;
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                // The bare file name, not the path, is the key looked up in updatefile, so files
                // with the same name from different folders update one row.
                lblFileName.Text = OFD.SafeFileName;
                FullFileName = OFD.FileName;
            }
        }

        private void cmdUpdateFile_Click(object sender, EventArgs e)
        {
            byte[]        TheFile;
            long          FileSize;
            string        SqlCmd;
            int           FileId;
            SqlCommand    cmd;

            if (string.IsNullOrEmpty(FullFileName))
            {
                return;
            }

            TheFile = File.ReadAllBytes(FullFileName);
            // filesize is written when the row is inserted, and again with filedata by the
            // update below.
            FileSize = TheFile.GetLength(0);

            SqlCmd = "select record from updatefile with(nolock) where filename = {0}";
            SqlCmd = string.Format(SqlCmd, Utilities.SqlStr(lblFileName.Text));
            // 0 means no row has this file name yet.
            FileId = SQL.FetchValue(SqlCmd, 0);

            if (FileId == 0)
            {
                // A new row starts at version 1 and the update below adds one, so a first upload
                // ends at version 2 and each later upload adds 1. @@IDENTITY in the same batch
                // returns the new row's record.
                SQL.BatchInit();
                SqlCmd = "insert into updatefile with(rowlock) (filename,version,filesize) values({0},1,{1})";
                SqlCmd = string.Format(SqlCmd, Utilities.SqlStr(lblFileName.Text), FileSize);
                SQL.BatchAdd(SqlCmd);
                SQL.BatchAdd("select @@IDENTITY as newrec");
                SQL.BatchExec(true);

                FileId = Convert.ToInt32(SQL.Value("NewRec"));
            }

            // The command needs an open connection from SQLDB, so DBConnect comes before
            // GetConnection and DBClose after the update.
            SQL.DBConnect();
            SqlCmd = "update updatefile with(rowlock) set version = version + 1,filesize = @filesize,filedata = @thefile where record = {0}";
            SqlCmd = string.Format(SqlCmd, FileId);
            using (cmd = new SqlCommand(SqlCmd, SQL.GetConnection()))
            {
                cmd.CommandType = CommandType.Text;
                // The file bytes go in as a parameter rather than being formatted into the command
                // text.
                cmd.Parameters.AddWithValue("@thefile", TheFile);
                cmd.Parameters.AddWithValue("@filesize", TheFile.Length);
                cmd.ExecuteNonQuery();
            }
            SQL.DBClose();

            MessageBox.Show(string.Format("File: {0} has been updated!", lblFileName.Text), "Update Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Clearing both makes a second click do nothing until another file is chosen.
            lblFileName.Text = "";
            FullFileName = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmdExit is also the CancelButton, so Esc closes the form the same way.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUpdateFile));
            this.OFD = new OpenFileDialog();
            this.cmdGetFile = new DevExpress.XtraEditors.SimpleButton();
            this.cmdUpdateFile = new DevExpress.XtraEditors.SimpleButton();
            this.cmdExit = new DevExpress.XtraEditors.SimpleButton();
            this.lblFileName = new Label();
            this.SuspendLayout();
            //
            // OFD
            //
            this.OFD.Title = "Select File To Update";
            //
            // cmdGetFile
            //
            this.cmdGetFile.Location = new Point(24, 89);
            this.cmdGetFile.Name = "cmdGetFile";
            this.cmdGetFile.Size = new Size(95, 30);
            this.cmdGetFile.TabIndex = 0;
            this.cmdGetFile.Text = "Get File";
            this.cmdGetFile.Click += new EventHandler(this.cmdGetFile_Click);
            //
            // cmdUpdateFile
            //
            this.cmdUpdateFile.Location = new Point(167, 89);
            this.cmdUpdateFile.Name = "cmdUpdateFile";
            this.cmdUpdateFile.Size = new Size(95, 30);
            this.cmdUpdateFile.TabIndex = 1;
            this.cmdUpdateFile.Text = "Update File";
            this.cmdUpdateFile.Click += new EventHandler(this.cmdUpdateFile_Click);
            //
            // cmdExit
            //
            this.cmdExit.DialogResult = DialogResult.Cancel;
            this.cmdExit.Location = new Point(311, 89);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new Size(95, 30);
            this.cmdExit.TabIndex = 2;
            this.cmdExit.Text = "Exit";
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            //
            // lblFileName
            //
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblFileName.Location = new Point(36, 35);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new Size(0, 17);
            this.lblFileName.TabIndex = 57;
            //
            // frmUpdateFile
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdExit;
            this.ClientSize = new Size(436, 144);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdUpdateFile);
            this.Controls.Add(this.cmdGetFile);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateFile";
            this.Text = "Application Update File Interface";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
