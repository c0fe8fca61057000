using System;
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// Asks for the developer access code. No access code is known to this program, so every
    /// code is refused and the dialog never returns OK or Yes.
    /// </summary>
    public partial class EnterAccessCodeDialog : Form
    {
        public EnterAccessCodeDialog()
        {
            InitializeComponent();
        }

        private void EnterBtn_Click(object sender, EventArgs e)
        {
            codeTextBox.Clear();
            resultLabel.Text = "Access code refused.";
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
