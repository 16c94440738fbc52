/*
 * Checks the start shortcut writer, and that a saved project reopens in both the editor and the
 * player with its single screen and widget intact.
 */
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
    public class StartTests
    {
        [Fact]
        public void StartIconIsWrittenThroughTheShellStandIn()
        {
            string link = Path.Combine(Path.GetTempPath(), "Boiler_FASTSTART.lnk");
            // The link is read back as plain text, and only the target, the project argument and
            // the icon name must appear in it.
            ProjectSettings.CreateIcon(link, "/opt/ascada/ASCADA.exe", "Boiler.ascproj");
            string written = File.ReadAllText(link);
            Assert.Contains("/opt/ascada/ASCADA.exe", written);
            Assert.Contains("Boiler.ascproj", written);
            Assert.Contains("ApplicationIcon.ico", written);
        }

        [Fact]
        public void SavedProjectOpensInEditorAndPlayer()
        {
            EditorProject project = new EditorProject();
            DashObj gauge = project.Add(TypeObjectEn.CircleIndicator, 40, 30);
            string path = project.Save();

            EditorForm reopened = EditorProject.NewLoadedEditor(path);
            Assert.Single(Reflect.Get<List<DashSett.Screen>>(reopened, "ScreenList"));
            DashObj loaded = Assert.Single(Reflect.Get<List<DashObj>>(reopened, "DashObjList"));
            Assert.Equal(TypeObjectEn.CircleIndicator, loaded.TypeObject);
            // Both sides go through ToString, so only the printed value has to match after the
            // round trip.
            Assert.Equal(gauge.ParametrValue[0].ToString(), loaded.ParametrValue[0].ToString());

            PlayerForm player = new PlayerForm(path);
            Assert.Single(player.ScreenList);
            // The player must place the widget on its panel as soon as it opens the file.
            Assert.Equal(TypeObjectEn.CircleIndicator, Assert.Single(player.panelScreen.Controls.OfType<DashObj>()).TypeObject);
        }
    }
}
