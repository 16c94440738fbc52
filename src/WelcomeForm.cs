using System;
using System.Windows.Forms;

namespace DashSett
{
    /// <summary>
    /// Start window: a new project or an .ascproj file opens in the editor; the welcome screen
    /// comes back when that editor closes.
    /// </summary>
    public partial class WelcomeForm : Form
    {
        public WelcomeForm()
        {
            InitializeComponent();
        }

        private void buttonNewProject_Click(object sender, EventArgs e)
        {
            OpenEditor("");
        }

        private void buttonOpenProject_Click(object sender, EventArgs e)
        {
            OpenFileDialog loadFileDialog = new OpenFileDialog();
            loadFileDialog.Filter = "Project File *.ascproj|*.ascproj";
            loadFileDialog.Title = "Load project an ASCProj File";
            if (loadFileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenEditor(loadFileDialog.FileName);
            }
        }

        private void OpenEditor(string fileName)
        {
            EditorForm editor = new EditorForm(fileName);
            editor.FormClosed += (s, e) => Show();
            Hide();
            editor.Show();
        }
    }
}
