using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DegreePlanner
{
    /// <summary>
    /// A one-line prompt. Value is the text after Accept, and "" after Cancel or closing, so callers
    /// treat "" as no answer.
    /// </summary>
    public partial class frmInput : XtraForm
    {
        public string Value;

        /// <summary>
        /// A MaxLength of 0 leaves the length unlimited.
        /// </summary>
        public frmInput(string Caption, string Default, CharacterCasing TheCase, int MaxLength, int FormWidth)
        {
            InitializeComponent();
            Value = "";
            lblCaption.Text = Caption;
            txtValue.Properties.CharacterCasing = TheCase;
            txtValue.Properties.MaxLength = MaxLength;
            txtValue.Text = Default;
            Width = FormWidth;
        }

        private void cmdAccept_Click(object sender, EventArgs e)
        {
            Value = txtValue.Text;
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
