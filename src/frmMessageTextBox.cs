using System;
using DevExpress.XtraEditors;

namespace DegreePlanner
{
    /// <summary>
    /// A message with a value in a read-only text box, so the user can select and copy it.
    /// </summary>
    public partial class frmMessageTextBox : XtraForm
    {
        public frmMessageTextBox(string Caption, string Message, string TextBoxValue)
        {
            InitializeComponent();
            Text = Caption;
            lblMessage.Text = Message;
            txtValue.Text = TextBoxValue;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
