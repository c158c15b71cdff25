/*
 * A dialog that adds a member or edits an existing member's first name, last name and user name,
 * depending on the Mode string passed to the constructor. On Load it fills the lodge list from the
 * lodge table, limited to the Lodges list unless the ignore-filter box is checked. In Update mode
 * it also reads the member row into the text boxes and locks the lodge controls. Accept checks the
 * names, then in New mode requires a lodge and asks for confirmation when the same first and last
 * name already exist, and finally rejects a user name held by another member. The caller reads
 * RetMemberId after the form closes; it stays 0 when nothing was saved.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DegreePlanner {
	public partial class frmNewMember : XtraForm {
		/// <summary>
		/// Set only on a successful save: to the new identity in New mode, or to the passed
		/// MemberId otherwise.
		/// </summary>
		public int RetMemberId;
		private readonly int MemberId;
		/// <summary>
		/// Placed unchanged inside an "in(...)" clause in LoadLodgesCB, so it must read as a list
		/// of lodge numbers such as "12,45".
		/// </summary>
		private readonly string Lodges;
		private readonly string Mode;
		private readonly string ConnectionString;
		private readonly SQLDB SQL;
        
		public frmNewMember(string pConnectionString,string pLodges,string pMode,int pMemberId) 
		{
			InitializeComponent();

			Lodges = pLodges;
			Mode = pMode;
			MemberId = pMemberId;
			ConnectionString = pConnectionString;
			SQL = new SQLDB(ConnectionString);
			RetMemberId = 0;
		}

		private void chkIgnoreLodgeFilter_CheckedChanged(object sender, EventArgs e) {
			LoadLodgesCB();
		}

		private void cmdAccept_Click(object sender, EventArgs e) {
			if (txtFirstName.Text == "") {
				MessageBox.Show("You must fill in a first name!","First Name Required",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;								
			}
			if (txtLastName.Text == "") {
				MessageBox.Show("You must fill in a last name!","Last Name Required",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;								
			}
			if (Mode == "New") {
				if (cboLodge.Text == "") {
					MessageBox.Show("You must select a lodge! Other lodges can be added later","Lodge Required",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					return;
				}
				// A matching first and last name only triggers a warning. Any answer but Yes
				// closes the form without saving, leaving RetMemberId at 0.
				if (SQL.FetchValue(string.Format("select count(*) from member with(nolock) where name = {0} and lastname = {1}",Utilities.SqlStr(txtFirstName.Text),Utilities.SqlStr(txtLastName.Text)), 0) > 0) {					
					var sLodges = "";
					SQL.FetchFirst(string.Format("select name from lodge with(nolock) where lodgeno in(select lodgeno from memberlodge with(nolock) where memberid in(select memberid from member with(nolock) where name = {0} and lastname = {1}))",Utilities.SqlStr(txtFirstName.Text),Utilities.SqlStr(txtLastName.Text)));
					while (!SQL.EOF()) {
						sLodges = sLodges + (sLodges.Length > 0 ? Environment.NewLine : "") + SQL.Value("Name");
						SQL.FetchNext();
					}                    
						if (MessageBox.Show (string.Format("This member name already exists on the following lodges...{0}{0}{1}{0}{0}You should only add this member if you are sure he is not already in the application.{0}Do you still want to add this member?",Environment.NewLine,sLodges),"Add Member Anyway?",MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
							Close();
							return;
						}
				}
			}
			// In Update mode the member's own row is excluded, so keeping an unchanged user name
			// passes. In New mode every row counts.
			if (SQL.FetchValue(string.Format("select count(*) from member with(nolock) where username = {0}{1}",Utilities.SqlStr(txtUserName.Text),Mode == "Update" ? " and memberid <> " + MemberId : ""), 0) > 0) {
				MessageBox.Show(string.Format("This user name is already being used by another member!{0}You must manually change the user name until you find one that's not taken.{0}Try using the full first name.",Environment.NewLine),"User Name Already Exists",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);				
				return;
			}
			if (Mode == "New") {                 
				SQL.BatchInit();
				SQL.BatchAdd("declare @newid as int");
				SQL.BatchAdd("declare @lodgeno as smallint");
				// The hash of a random 6-character password is stored because the user is told to use
				// Reset Password to get a usable one.
				SQL.BatchAdd(string.Format("insert into member with(rowlock) (name,lastname,username,password,city,phone,cell,email,status,rank) values({0},{1},{2},{3},'','','','','ACTIVE','Bro.')",Utilities.SqlStr(txtFirstName.Text),Utilities.SqlStr(txtLastName.Text),Utilities.SqlStr(txtUserName.Text),Utilities.SqlStr(Utilities.HashPassword(Utilities.RandomString(6)))));
				// The id captured here is used both for the memberlodge row and for the value
				// returned by the final select.
				SQL.BatchAdd("set @newid = @@IDENTITY");
				// The lodge is looked up by its displayed name, because the combo holds only
				// names.
				SQL.BatchAdd(string.Format("set @lodgeno = (select lodgeno from lodge with(nolock) where name = {0})",Utilities.SqlStr(cboLodge.Text)));                
				SQL.BatchAdd("insert into memberlodge with(rowlock) (memberid,lodgeno) values(@newid,@lodgeno)");
				SQL.BatchAdd("select @newid as newid");
				SQL.BatchExec(true);				
				// Reads the newid column produced by the batch's final select.
				RetMemberId = Convert.ToInt32(SQL.Value("NewId"));
				MessageBox.Show("If this member needs to use the application use the Reset Password button to get their password.","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else {
				SQL.BatchInit();
				SQL.BatchAdd(string.Format("update member with(rowlock) set name = {0},lastname = {1},username = {2} where memberid = {3}",Utilities.SqlStr(txtFirstName.Text),Utilities.SqlStr(txtLastName.Text),Utilities.SqlStr(txtUserName.Text),MemberId));
				SQL.BatchExec();
				RetMemberId = MemberId;
			}
			Close();
		}

		private void cmdCancel_Click(object sender, EventArgs e) {
			Close();
		}

		private void frmNewMember_Load(object sender, EventArgs e) {
			// The title comes straight from Mode, e.g. "Update Member".
			Text = Mode + " Member";
			LoadLodgesCB();            
			if (Mode == "Update") {
				SQL.FetchFirst("select * from member with(nolock) where memberid = " + MemberId);
				if (!SQL.EOF()) {
					txtFirstName.Text = SQL.Value("Name");
					txtLastName.Text = SQL.Value("LastName");                    
					txtUserName.Text = SQL.Value("UserName");
				}				
				// The update statement touches only name, lastname and username, so lodge
				// membership cannot change here.
				cboLodge.Enabled = false;
				chkIgnoreLodgeFilter.Enabled = false;
			}
		}

		private void frmNewMember_Shown(object sender, EventArgs e) {
			if (Mode == "Update") {
				MessageBox.Show(string.Format("The members user name will not be automatically changed when updating their name!{0}Change the user name manually if you want it changes as well",Environment.NewLine),"Note",MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void Name_EditValueChanged(object sender, EventArgs e) {
			if (Mode == "New" && txtFirstName.Text.Length > 0) {
				// Runs on edits to either name box, but only in New mode. For example, "John" and
				// "Smith" give "jsmith". While the first name is empty, the user name is left
				// alone.
				txtUserName.Text = txtFirstName.Text.Substring(0,1).ToLower() + txtLastName.Text.ToLower();
			}
		}

		private void LoadLodgesCB() {
			// Clearing Text first drops any earlier choice, so toggling the filter makes the user
			// pick a lodge again.
			cboLodge.Text = "";
			cboLodge.Properties.Items.Clear();
			SQL.FetchFirst(string.Format("select * from lodge with(nolock){0} order by lodgeno",chkIgnoreLodgeFilter.Checked ? "" : " where lodgeno in(" + Lodges + ")"));
            while (!SQL.EOF()) {
				cboLodge.Properties.Items.Add(SQL.Value("Name"));
				SQL.FetchNext();
			}
		}
	}
}
