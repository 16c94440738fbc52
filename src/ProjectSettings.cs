/*
 * Edits the project-wide settings kept on an EditorForm: fullscreen start, auto-connect to a
 * serial port at a chosen baud rate, creation of a start shortcut, and the screen number to start
 * from. On load, the editor's values are copied into three Switch controls and their text and
 * combo boxes. Clicking a switch flips its Value between "0" and "1" and enables or disables that
 * switch's group. Accept writes the values straight back onto the shared editor, can create a .lnk
 * file through the Windows Script Host COM library, checks the screen number and then calls
 * ActionNew on the editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using IWshRuntimeLibrary;
using File = System.IO.File;
using Path = System.IO.Path;
using Directory = System.IO.Directory;

namespace DashSett
{
    /// <summary>
    /// Help form for setting project settings
    /// </summary>
    public partial class ProjectSettings : Form
    {
        /// <summary>
        /// The editor whose settings this form reads in SettingsLoad and overwrites in
        /// SettingsAccept; changes take effect on it directly, with no copy in between.
        /// </summary>
        EditorForm EditorFormLocal;
        /// <summary>
        /// Copied once in the constructor and later used for the window title, the generated icon
        /// name and the shortcut argument.
        /// </summary>
        string fileNameLocal = "";
        public ProjectSettings(EditorForm EditorLocal_)
        {
            EditorFormLocal = EditorLocal_;
            fileNameLocal = EditorFormLocal.fileNameLocal;
            InitializeComponent();
        }
        private void buttonCloseSett_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void ProjectSettings_Load(object sender, EventArgs e)
        {
            // Only the text after the last backslash is shown, e.g. "C:\p\demo.ascproj" gives
            // "demo.ascproj"; with no backslash LastIndexOf returns -1, so the whole name is kept.
            this.Text = "Project Settings (" + fileNameLocal.Substring(fileNameLocal.LastIndexOf('\\') + 1) + ")";
            // All three switches get the same three colors in slots 0 to 2 so that they look
            // alike.
            switch1.ColorParametrValue[0] = Color.GhostWhite;
            switch2.ColorParametrValue[0] = Color.GhostWhite;
            switch3.ColorParametrValue[0] = Color.GhostWhite;
            switch1.ColorParametrValue[1] = Color.Lime;
            switch2.ColorParametrValue[1] = Color.Lime;
            switch3.ColorParametrValue[1] = Color.Lime;
            switch1.ColorParametrValue[2] = Color.DarkGray;
            switch2.ColorParametrValue[2] = Color.DarkGray;
            switch3.ColorParametrValue[2] = Color.DarkGray;

            // Both groups start disabled, and SettingsLoad enables a group only when its editor
            // flag is set; panelComEnabled also selects a default baud rate here.
            panelComEnabled(false);
            panelIconEnabled(false);
            SettingsLoad();
        }
        private void SettingsLoad()
        {
            #region fullscreen----------------------------------------------------------------------------
            // A switch keeps its state as the string "1" or "0", and Invalidate repaints it so the
            // new state shows.
            if (EditorFormLocal.StartFullscreen)
            {
                switch1.Value = "1";
                switch1.Invalidate();
            }
            else
            {
                switch1.Value = "0";
                switch1.Invalidate();
            }
            #endregion

            #region autoconnect---------------------------------------------------------------------------
            if (EditorFormLocal.AutoConnect)
            {
                panelComEnabled(true);
                switch2.Value = "1";
                switch2.Invalidate();
                textBoxCOM.Text = EditorFormLocal.SelectedCom;
                // Must come after panelComEnabled(true), which resets the selection to item 4;
                // this line then puts back the stored rate.
                comboBoxBaudrate.SelectedItem = EditorFormLocal.SelectedBaudrate;
            }
            else
            {
                panelComEnabled(false);
                switch2.Value = "0";
                switch2.Invalidate();
            }
            #endregion

            #region createstarticon-----------------------------------------------------------------------
            if (EditorFormLocal.CreateStartIcon)
            {
                panelIconEnabled(true);
                switch3.Value = "1";
                switch3.Invalidate();
                textBoxFolderIcon.Text = EditorFormLocal.StartIconFolder;
                textBoxNameIcon.Text = EditorFormLocal.StartIconName;
            }
            else
            {
                panelIconEnabled(false);
                switch3.Value = "0";
                switch3.Invalidate();
            }
            #endregion

            textBoxStartScreenN.Text = EditorFormLocal.StartScreenN.ToString();
        }
        private void SettingsAccept()
        {
            #region fullscreen----------------------------------------------------------------------------
            // Every editor flag is taken from its switch's string value, and the fields of a group
            // are written only when that switch is on.
            if (switch1.Value == "1")
            {
                EditorFormLocal.StartFullscreen = true;
            }
            else
            {
                EditorFormLocal.StartFullscreen = false;
            }
            #endregion

            #region autoconnect---------------------------------------------------------------------------
            if (switch2.Value == "1")
            {
                EditorFormLocal.AutoConnect=true;
                EditorFormLocal.SelectedCom = textBoxCOM.Text;
                EditorFormLocal.SelectedBaudrate = comboBoxBaudrate.SelectedItem.ToString();
            }
            else
            {
                EditorFormLocal.AutoConnect=false;
            }
            #endregion

            #region createstarticon------------------------------------------------------------------------
            if (switch3.Value == "1")
            {
                EditorFormLocal.CreateStartIcon = true;
                EditorFormLocal.StartIconFolder = textBoxFolderIcon.Text;
                EditorFormLocal.StartIconName = textBoxNameIcon.Text;
                // The settings above are already stored before the shortcut is made, so a failed
                // creation keeps them and only shows a message.
                try
                {
                    CreateIconFastStartIcon();
                    MessageBox.Show("Start icon created successfully!");
                }
                catch
                {
                    MessageBox.Show("Start icon creation was failed", "Start icon creation error");
                }
            }
            else
            {
                EditorFormLocal.CreateStartIcon = false;
            }
            #endregion
            try
            {
                // Valid numbers run from 0 to ScreenIndex - 1, e.g. ScreenIndex 3 allows 0, 1 and
                // 2, and "3" is rejected with the old value kept; non-numeric text makes int.Parse
                // throw, which the catch below reports.
                if (int.Parse(textBoxStartScreenN.Text) > EditorFormLocal.ScreenIndex - 1 || int.Parse(textBoxStartScreenN.Text) < 0)
                {
                    MessageBox.Show("Selected non-existent Screen №", "Input Screen № error");
                }
                else
                {
                    EditorFormLocal.StartScreenN = int.Parse(textBoxStartScreenN.Text);
                }
            }
            catch
            {
                MessageBox.Show("Selected Screen № is wrong", "Input Screen № error");
            }
            // Runs after every accept, including when the screen number was rejected or the
            // shortcut failed.
            EditorFormLocal.ActionNew();
        }
        private void SerialScan()
        {
            string[] ports = SerialPort.GetPortNames();

            // The list is still cleared after the message, so an empty scan also removes ports
            // found earlier.
            if (ports.Length == 0)
            {
                MessageBox.Show("No ports found!","Scan error");
            }

            comboBoxCOM.Items.Clear();

            foreach (string port in ports)
            {
                comboBoxCOM.Items.Add(port);
            }
        }
        private void ChooseIconFolder()
        {
            // The start value is never used: when the dialog is cancelled the text box stays
            // unchanged. A backslash is added to the chosen path because the shortcut path is
            // built by joining folder and name.
            string Path = Application.StartupPath;
            FolderBrowserDialog FBD = new FolderBrowserDialog();
            if (FBD.ShowDialog() == DialogResult.OK)
            {
                Path = FBD.SelectedPath + '\\';
                textBoxFolderIcon.Text = Path;
            }
            FBD.Dispose();
        }
        private void GenerateIconName()
        {
            string FileName;
            FileName = System.IO.Path.GetFileName(fileNameLocal);
            // The last 8 characters of the project file name are cut off before the suffix is
            // added. A project not saved yet has no file name, so the name is left as it is.
            if (FileName.Length < 8) { return; }
            // Example: "demo.ascproj" has 12 characters; 12 - 8 = 4 gives "demo", so the name
            // becomes "demo_FASTSTART". The 8 characters removed are those of ".ascproj".
            textBoxNameIcon.Text = FileName.Substring(0, FileName.Length-8) + "_FASTSTART";
        }
        private void panelComEnabled(bool Enabled)
        {   
            textBoxCOM.Enabled= Enabled;
            comboBoxCOM.Enabled=Enabled;
            comboBoxBaudrate.Enabled=Enabled;
            // Every enable or disable resets the baud rate to index 4, "9600", so switching
            // auto-connect off and on again drops a rate the user chose.
            comboBoxBaudrate.SelectedIndex = 4;
        }
        private void panelIconEnabled(bool Enabled)
        {
            textBoxNameIcon.Enabled=Enabled;
            textBoxFolderIcon.Enabled=Enabled;
            buttonBrowseFolder.Enabled=Enabled;
            buttonAutoNameIcon.Enabled = Enabled;
        }
        private void switch1_Click(object sender, EventArgs e)
        {
            // The sender is cast to Switch, so this handler only works for Switch controls.
            Switch Sw = (Switch)sender;
            if (Sw.Value == "0")
            {
                Sw.Value = "1";
            }
            else
            {
                Sw.Value = "0";
            }
            Sw.Invalidate();
        }
        private void switch2_Click(object sender, EventArgs e)
        {
            Switch Sw = (Switch)sender;
            if (Sw.Value=="0")
            {
                Sw.Value = "1";
                // Besides flipping the switch, this also enables or disables the port and
                // baud-rate controls.
                panelComEnabled(true);
            }
            else
            {
                Sw.Value = "0";
                panelComEnabled(false);
            }
            Sw.Invalidate();
        }
        private void switch3_Click(object sender, EventArgs e)
        {
            Switch Sw = (Switch)sender;
            if (Sw.Value == "0")
            {
                Sw.Value = "1";
                // Besides flipping the switch, this also enables or disables the folder and name
                // fields and their buttons.
                panelIconEnabled(true);
            }
            else
            {
                Sw.Value = "0";
                panelIconEnabled(false);
            }
            Sw.Invalidate();
        }
        private void buttonAcceptSett_Click(object sender, EventArgs e)
        {
            SettingsAccept();
        }
        private void comboBoxCOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the item list during a rescan can raise this event with no selected item;
            // the port already in the text box is then kept.
            if (comboBoxCOM.SelectedItem == null) { return; }
            textBoxCOM.Text = comboBoxCOM.SelectedItem.ToString();
        }
        private void comboBoxCOM_MouseClick(object sender, MouseEventArgs e)
        {
            // Each click on the port list scans again, so ports plugged in since the last scan
            // show up.
            SerialScan();
        }
        private void buttonBrowseFolder_Click(object sender, EventArgs e)
        {
            ChooseIconFolder();
        }

        private void buttonAutoNameIcon_Click(object sender, EventArgs e)
        {
            GenerateIconName();
        }
        private void CreateIconFastStartIcon()
        {
            string ProjectName;
            string FileName;
            FileName = System.IO.Path.GetFileName(fileNameLocal);
            // The same eight-character cut as in GenerateIconName; ".ascproj" is added back below,
            // so the argument is the bare file name without its folder, e.g. "demo.ascproj". A
            // name shorter than eight characters throws here, and SettingsAccept catches it.
            ProjectName=FileName.Substring(0,FileName.Length-8);
            // The executable is expected in the same folder as the running application.
            string ExeFilename = Application.StartupPath + '\\' + "ASCADA.exe";
            // Folder and name are joined with no separator, so the folder text must end in a
            // backslash, as ChooseIconFolder ensures.
            CreateIcon(textBoxFolderIcon.Text + textBoxNameIcon.Text + ".lnk", ExeFilename, ProjectName+ ".ascproj");
        }
        public static void CreateIcon(string ShortcutPath, string TargetPath, string Args)
        {
            WshShell wshShell = new WshShellClass();
            // CreateShortcut only returns a shortcut object for the path; nothing is written to
            // disk until Save is called.
            IWshShortcut shortcut = (IWshShortcut)wshShell.CreateShortcut(ShortcutPath);
            shortcut.TargetPath = TargetPath;
            shortcut.Arguments = Args;
            // The icon is read from Images\Icons under the application's startup folder.
            shortcut.IconLocation = Application.StartupPath + '\\' + "Images\\Icons\\ApplicationIcon.ico";
            shortcut.Save();
        }
    }
}
