using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DashSett;
using Xunit;

namespace ASCADA.Tests
{
    /// <summary>
    /// The editor and the player run from the output folder, as the program does.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// The program finds its files beside its exe (Application.StartupPath) and in the current
        /// folder; under the test host both must show the output folder's Images, Temp and
        /// Database, so they are linked beside the test host's exe where they are missing.
        /// </summary>
        internal static void EnterOutputFolder()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string folder in new[] { "Images", "Temp", "Database" })
            {
                string link = Path.Combine(Application.StartupPath, folder);
                if (!Directory.Exists(link))
                {
                    System.Diagnostics.Process.Start("ln", "-s " + Path.Combine(Environment.CurrentDirectory, folder) + " " + link).WaitForExit();
                }
            }
        }

        internal static EditorForm NewLoadedEditor(string fileName)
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

        /// <summary>A screen from the New screen panel, and a widget of palette type TypeObj dropped at (x, y).</summary>
        internal static DashObj AddScreenAndWidget(EditorForm editor, int TypeObj, int x, int y)
        {
            Reflect.Call(editor, "ShowNewScreenPanel");
            editor.ScreenAddWithParametrs();
            Reflect.Set(editor, "TypeObjSelector", TypeObj);
            Reflect.Call(editor, "DashObjConveer", "New", new Point(x, y), null);
            List<DashObj> widgets = Reflect.Get<List<DashObj>>(editor, "DashObjList");
            return widgets[widgets.Count - 1];
        }

        [Fact]
        public void StartIconIsWrittenThroughTheShellStandIn()
        {
            string link = Path.Combine(Path.GetTempPath(), "Boiler_FASTSTART.lnk");
            ProjectSettings.CreateIcon(link, "/opt/ascada/ASCADA.exe", "Boiler.ascproj");
            string written = File.ReadAllText(link);
            Assert.Contains("/opt/ascada/ASCADA.exe", written);
            Assert.Contains("Boiler.ascproj", written);
            Assert.Contains("ApplicationIcon.ico", written);
        }

        [Fact]
        public void SavedProjectOpensInEditorAndPlayer()
        {
            EditorForm editor = NewLoadedEditor("");
            DashObj gauge = AddScreenAndWidget(editor, (int)TypeObjectEn.CircleIndicator, 40, 30);
            string path = Path.Combine(Path.GetTempPath(), "roundtrip.ascproj");
            Reflect.Call(editor, "SaveSerializator", path, false);

            EditorForm reopened = NewLoadedEditor(path);
            Assert.Single(Reflect.Get<List<DashSett.Screen>>(reopened, "ScreenList"));
            DashObj loaded = Assert.Single(Reflect.Get<List<DashObj>>(reopened, "DashObjList"));
            Assert.Equal(TypeObjectEn.CircleIndicator, loaded.TypeObject);
            Assert.Equal(gauge.ParametrValue[0].ToString(), loaded.ParametrValue[0].ToString());

            PlayerForm player = new PlayerForm(path);
            Assert.Single(player.ScreenList);
            Assert.Equal(TypeObjectEn.CircleIndicator, Assert.Single(player.panelScreen.Controls.OfType<DashObj>()).TypeObject);
        }
    }
}
