using System;
using System.Windows.Forms;

namespace DashSett
{
    /// <summary>
    /// Load banner of the editor: once it is shown it runs the editor's main loading, which closes
    /// the banner at its end.
    /// </summary>
    public partial class EditorLoading : Form
    {
        EditorForm EditorFormLocal;

        public EditorLoading(EditorForm EditorLocal_)
        {
            EditorFormLocal = EditorLocal_;
            InitializeComponent();
        }

        private void EditorLoading_Shown(object sender, EventArgs e)
        {
            Refresh();
            EditorFormLocal.EditorForm_MainLoading();
        }
    }
}
