// Stand-in for the FastColoredTextBox package's find and go-to dialogs: one line of input and a
// button. Shown modeless it raises Accepted on each press; shown modal it closes with OK.
using System;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    internal partial class PromptForm : Form
    {
        public PromptForm(string title, string buttonText)
        {
            InitializeComponent();
            Text = title;
            acceptBtn.Text = buttonText;
        }

        public event EventHandler Accepted;

        public string Value
        {
            get { return valueTextBox.Text; }
            set { valueTextBox.Text = value; }
        }

        public string Message
        {
            set { messageLabel.Text = value; }
        }

        private void AcceptBtn_Click(object sender, EventArgs e)
        {
            if (Modal)
                DialogResult = DialogResult.OK;
            else
                Accepted?.Invoke(this, EventArgs.Empty);
        }
    }
}
