using System;
using System.Windows.Forms;

namespace DashSett
{
    /// <summary>
    /// Shows the program's name and the project version that new projects are saved with.
    /// </summary>
    public partial class AboutASCADA : Form
    {
        public AboutASCADA()
        {
            InitializeComponent();
            labelVersion.Text = "Project version " + new ProjectSerialized().ProjectVersion;
        }

        private void buttonCloseAbout_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
