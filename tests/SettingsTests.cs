/*
 * Writes GUIFormSettings to a temp file and reads them back into a new instance. The checks cover
 * the project name, size, position and player options surviving the round trip, and that the admin
 * password is read without the config file.
 */
using System.Drawing;
using System.IO;
using DashSett;
using Xunit;

namespace ASCADA.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void WrittenSettingsReadBackTheSame()
        {
            string path = Path.GetTempFileName();
            GUIFormSettings written = new GUIFormSettings { SettXMLFilePath = path, ConfigFilePath = path, ProjectName = "Boiler", ObjMnDim = new Size(1024, 768), LocationForm = new Point(12, 34), PlayerFullscreen = true, PlayerAdmin = true, PlayerAdminPassword = "secret", PlayerResizebleform = true };
            written.WriteSettings();

            GUIFormSettings read = new GUIFormSettings { SettXMLFilePath = path, ConfigFilePath = path };
            read.ReadSettings();

            Assert.Equal("Boiler", read.ProjectName);
            Assert.Equal(new Size(1024, 768), read.ObjMnDim);
            Assert.Equal(new Point(12, 34), read.LocationForm);
            Assert.True(read.PlayerFullscreen && read.PlayerAdmin && read.PlayerResizebleform);
            Assert.Equal("secret", read.PlayerAdminPassword);
        }

        [Fact]
        public void AdminPasswordIsReadFromTheSettingsFileAlone()
        {
            string path = Path.GetTempFileName();
            new GUIFormSettings { SettXMLFilePath = path, PlayerAdmin = true, PlayerAdminPassword = "secret" }.WriteSettings();

            // The config path is a different, empty temp file, so the admin flag and password can
            // only come from the settings file. Answering, replying OK, must also return an empty
            // result.
            GUIFormSettings read = new GUIFormSettings { SettXMLFilePath = path, ConfigFilePath = Path.GetTempFileName() };
            Assert.Empty(EditorProject.Answering(System.Windows.Forms.DialogResult.OK, read.ReadSettings));

            Assert.True(read.PlayerAdmin);
            Assert.Equal("secret", read.PlayerAdminPassword);
        }
    }
}
