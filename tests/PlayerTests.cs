/*
 * Drives the player form against projects built in memory by EditorProject. It checks how incoming
 * packs, the tag simulator, screens and special widgets change widget values and tags. Packs have
 * the form "id:value", where the id is the tag's TagParametrValue[0], and a fresh project's first
 * tag has id 0. Private controls and protected event methods are reached by name through Reflect,
 * so renaming those members breaks these tests. Each test makes its own project, so nothing is
 * shared between them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DashSett;
using Xunit;

namespace ASCADA.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void PackReachesBoundWidget()
        {
            EditorProject project = new EditorProject();
            Tag tag = project.AddTag(TypeTagEn.Int);
            EditorProject.Bind(project.Add(TypeObjectEn.TextIndicator), tag);
            PlayerForm player = project.Play();

            player.SimulateReceivePack(tag.TagParametrValue[0] + ":25");

            Assert.Equal("25", player.DashObjList[0].Value);
        }

        [Fact]
        public void TagSimulatorSendsTheTypedPackAndNothingFromAnEmptyBox()
        {
            EditorProject project = new EditorProject();
            EditorProject.Bind(project.Add(TypeObjectEn.TextIndicator), project.AddTag(TypeTagEn.Int));
            PlayerForm player = project.Play();
            Reflect.Get<ToolStripMenuItem>(player, "tagSimulatorToolStripMenuItem").PerformClick();
            // The menu click must open exactly one TagSimulator. The finally closes it so a
            // failing step doesn't leave it in Application.OpenForms for later tests.
            TagSimulator simulator = Assert.Single(Application.OpenForms.OfType<TagSimulator>());
            try
            {
                TextBox command = Reflect.Get<TextBox>(simulator, "textBoxCommand");
                // The typed pack keeps a trailing semicolon. The empty box is then sent by button
                // and by Enter, and the widget must still show 25 afterwards.
                command.Text = "0:25;";
                Reflect.Get<System.Windows.Forms.Button>(simulator, "buttonSend").PerformClick();
                command.Text = "";
                Reflect.Get<System.Windows.Forms.Button>(simulator, "buttonSend").PerformClick();
                Reflect.Raise(command, "OnKeyDown", new KeyEventArgs(Keys.Return));
            }
            finally { simulator.Close(); }

            Assert.Equal("25", player.DashObjList[0].Value);
        }

        [Fact]
        public void PackNamingNoTagOrWithBadValueChangesNothing()
        {
            EditorProject project = new EditorProject();
            EditorProject.Bind(project.Add(TypeObjectEn.TextIndicator), project.AddTag(TypeTagEn.Int));
            PlayerForm player = project.Play();
            player.SimulateReceivePack("0:7");

            // Each of these must be ignored: no tag has id 1, the value is empty, "abc" is not a
            // number for an Int tag, and "05" has no colon.
            player.SimulateReceivePack("1:5");
            player.SimulateReceivePack("0:");
            player.SimulateReceivePack("0:abc");
            player.SimulateReceivePack("05");

            Assert.Equal("7", player.DashObjList[0].Value);
        }

        [Fact]
        public void ProjectFileHoldingAnotherTypeIsOpenedByNeither()
        {
            EditorProject project = new EditorProject();
            // A Version object in this slot puts a type into the saved file that both loaders
            // refuse. The player leaves Project null and the editor's LoadSerializator throws.
            project.Add(TypeObjectEn.Text).ParametrValue[4] = new Version(2, 0);
            string path = project.Save();

            Assert.Null(new PlayerForm(path).Project);
            // The call goes through reflection, so the SerializationException arrives as the inner
            // exception.
            Exception refused = Assert.Throws<TargetInvocationException>(() => Reflect.Call(project.Editor, "LoadSerializator", path, false, 0));
            Assert.IsType<SerializationException>(refused.InnerException);
        }

        [Fact]
        public void ScreenShowsTheColourChosenForItInTheEditor()
        {
            EditorProject project = new EditorProject();
            Reflect.Get<System.Windows.Forms.Button>(project.Editor, "buttonNewScreen").PerformClick();
            Reflect.Get<PictureBox>(project.Editor, "pictureBoxScreenBackColor").BackColor = Color.Navy;
            Reflect.Get<System.Windows.Forms.Button>(project.Editor, "buttonAddNewScreen").PerformClick();
            PlayerForm player = project.Play();

            // Index 1 is the screen added here, since a new project already holds one screen.
            player.ShowScreen(1);

            // ARGB values are compared because Color equality also compares whether a colour is a
            // named one.
            Assert.Equal(Color.Navy.ToArgb(), player.panelScreen.BackColor.ToArgb());
        }

        [Fact]
        public void PropertyChangerWritesItsTarget()
        {
            EditorProject project = new EditorProject();
            project.Add(TypeObjectEn.TextIndicator);
            DashObj changer = project.Add(TypeObjectEn.PropertyChanger);
            EditorProject.Bind(changer, project.AddTag(TypeTagEn.Int));
            // With these extra values, the test expects the received 120 to reach both
            // ParametrValue[0] and Left of the object at index 0.
            changer.ExtraParametrValue[0] = 0;
            changer.ExtraParametrValue[1] = 0;
            changer.ExtraParametrValue[2] = "true";
            PlayerForm player = project.Play();

            player.SimulateReceivePack("0:120");

            Assert.Equal(120, player.DashObjList[0].ParametrValue[0]);
            Assert.Equal(120, player.DashObjList[0].Left);
        }

        [Fact]
        public void ButtonPressSetsItsTagAndReleaseSwitchesScreen()
        {
            EditorProject project = new EditorProject();
            DashObj button = project.Add(TypeObjectEn.Button);
            EditorProject.Bind(button, project.AddTag(TypeTagEn.Bool));
            button.ExtraParametrValue[0] = "1";
            project.AddScreen();
            PlayerForm player = project.Play();
            DashObj played = player.DashObjList[0];

            // OnMouseDown and OnMouseUp are raised directly. The press must set the Bool tag to 1,
            // and the release must set it back to 0.
            Reflect.Raise(played, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal("1", player.GetTagHandler("0").CurrentValue);
            Assert.Equal("1", played.Value);

            Reflect.Raise(played, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal("0", player.GetTagHandler("0").CurrentValue);
            // After release, screen 1 from AddScreen is shown, and the button, added before that
            // screen, is gone from the panel.
            Assert.Equal(1, player.ScreenSelectedInd);
            Assert.False(player.panelScreen.Controls.Contains(played));
        }

        [Fact]
        public void DataLoggerAppendsTheTagValueEachInterval()
        {
            EditorProject project = new EditorProject();
            DashObj logger = project.Add(TypeObjectEn.DataLoggerCSV);
            EditorProject.Bind(logger, project.AddTag(TypeTagEn.Float));
            // The folder is unique per run and ends with a slash because the file path is built by
            // plain concatenation with ParametrValue[4] and ".csv".
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + "/";
            logger.ExtraParametrValue[0] = 50;
            logger.ExtraParametrValue[1] = folder;
            PlayerForm player = project.Play();
            player.SimulateReceivePack("0:2.5");

            player.Show();
            // The form is shown and messages are pumped for a second so the 50-unit interval can
            // fire several times. At least two lines are expected, and the first must hold a date,
            // a time and 2.5.
            DateTime until = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < until) { Application.DoEvents(); }
            player.Close();

            string[] lines = File.ReadAllLines(folder + logger.ParametrValue[4] + ".csv");
            Assert.True(lines.Length >= 2);
            Assert.Matches(@"^\d{4}-\d\d-\d\d,\d\d:\d\d:\d\d,2\.5$", lines[0]);
        }
    }
}
