using System;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

namespace DashSett
{
    public partial class TagSimulator : Form
    {
        PlayerForm PlayerFormCurrent;

        #region Windows conctructor
        /// <summary>
        /// Constructor
        /// </summary>

        public TagSimulator(PlayerForm PlayerFormCurrent_)
        {
            // Kept so that both the Send button and the Return key can forward commands to the
            // form that opened this window.
            PlayerFormCurrent = PlayerFormCurrent_;
            InitializeComponent();
        }

        /// <summary>
        /// Close simulator window
        /// </summary>
        private void buttonCloseSim_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Simulate part
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Passes the typed command to the owning player form with its last character removed,
            // as if it had been received from a device; an empty box sends nothing.
            if (textBoxCommand.Text.Length == 0) { return; }
            PlayerFormCurrent.SimulateReceivePack(textBoxCommand.Text.Substring(0, textBoxCommand.Text.Length - 1));
        }

        #endregion

        private void textBoxCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && textBoxCommand.Text.Length > 0)
            {
                // Return sends the same trimmed text as the Send button.
                PlayerFormCurrent.SimulateReceivePack(textBoxCommand.Text.Substring(0, textBoxCommand.Text.Length - 1));
            }
        }






    }
}
