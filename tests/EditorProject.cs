using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DashSett;

namespace ASCADA.Tests
{
    /// <summary>
    /// A project built in a loaded editor through its own methods, saved, and played.
    /// </summary>
    class EditorProject
    {
        public EditorForm Editor;

        /// <summary>
        /// The program finds its files beside its exe (Application.StartupPath) and in the current
        /// folder; under the test host both must show the output folder's Images, Temp and
        /// Database, so they are linked beside the test host's exe.
        /// </summary>
        public static void EnterOutputFolder()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string folder in new[] { "Images", "Temp", "Database" })
            {
                string link = Path.Combine(Application.StartupPath, folder);
                if (Application.StartupPath != Environment.CurrentDirectory.TrimEnd('/'))
                {
                    System.Diagnostics.Process.Start("ln", "-sfn " + Path.Combine(Environment.CurrentDirectory, folder) + " " + link).WaitForExit();
                }
            }
        }

        public static EditorForm NewLoadedEditor(string fileName)
        {
            EnterOutputFolder();
            EditorForm editor = new EditorForm(fileName);
            editor.Show();
            for (int i = 0; i < 100 && !Reflect.Get<Form>(editor, "loadBannerForm").IsDisposed; i++)
            {
                Application.DoEvents();
            }
            return editor;
        }

        /// <summary>
        /// Each test's project starts with the forms of the tests before it released and the pointer
        /// in the screen's corner, away from their widgets: a widget pressed and never released
        /// follows the pointer, and a window opening under it would move that widget and throw.
        /// </summary>
        public EditorProject()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) { open.Dispose(); }
            Cursor.Position = new Point(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Right - 1, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Bottom - 1);
            Editor = NewLoadedEditor("");
            AddScreen();
        }

        public List<DashObj> Widgets { get { return Reflect.Get<List<DashObj>>(Editor, "DashObjList"); } }

        /// <summary>A screen from the New screen panel; it becomes the selected one.</summary>
        public void AddScreen()
        {
            Reflect.Call(Editor, "ShowNewScreenPanel");
            Editor.ScreenAddWithParametrs();
        }

        /// <summary>A widget of the type dropped on the selected screen at (x, y).</summary>
        public DashObj Add(TypeObjectEn type, int x = 20, int y = 20)
        {
            Reflect.Set(Editor, "TypeObjSelector", (int)type);
            Reflect.Call(Editor, "DashObjConveer", "New", new Point(x, y), null);
            return Widgets[Widgets.Count - 1];
        }

        /// <summary>A new tag of the type in the first tag group.</summary>
        public Tag AddTag(TypeTagEn type)
        {
            if (Reflect.Get<List<TagGroup>>(Editor, "TagGroupList").Count == 0) { Reflect.Call(Editor, "NewTagGroup"); }
            Reflect.Call(Editor, "NewTag");
            List<Tag> tags = Reflect.Get<List<TagGroup>>(Editor, "TagGroupList")[0].TagList;
            Tag tag = tags[tags.Count - 1];
            tag.TypeTag = type;
            tag.TagParametrValue[2] = type.ToString();
            return tag;
        }

        /// <summary>
        /// Runs an action, answering each message box or dialog it shows and opening the file in
        /// its file picker; returns the answered boxes' captions.
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action action, string file = null)
        {
            List<string> captions = new List<string>();
            List<Form> answered = new List<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !answered.Contains(f));
                ComboBox name = box == null ? null : box.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name != null) { name.Text = file; box.AcceptButton.PerformClick(); }
                else if (box != null) { answered.Add(box); captions.Add(box.Text); box.DialogResult = answer; }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            return captions;
        }

        public static MouseEventArgs Left { get { return new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0); } }

        /// <summary>Clicks an item of a context menu, whose strips the editor builds on each click.</summary>
        public void Menu(string handler, string item)
        {
            Reflect.Call(Editor, handler, null, new ToolStripItemClickedEventArgs(Reflect.Get<ToolStripMenuItem>(Editor, item)));
        }

        public static void Bind(DashObj widget, Tag tag)
        {
            widget.TagSelected = true;
            widget.TagID = int.Parse(tag.TagParametrValue[0].ToString());
        }

        public string Save()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ascproj");
            Reflect.Call(Editor, "SaveSerializator", path, false);
            return path;
        }

        public PlayerForm Play()
        {
            return new PlayerForm(Save());
        }
    }
}
