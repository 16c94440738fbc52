// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which is not on this machine.
// Only what ProjectSettings.CreateIcon calls: a shell that makes a shortcut, and the shortcut's
// target, arguments and icon, written as a small text file at the shortcut's path by Save.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        readonly string fullName;

        public WshShortcut(string PathLink)
        {
            fullName = PathLink;
        }

        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            File.WriteAllText(fullName, "[Shortcut]\nTarget=" + TargetPath + "\nArguments=" + Arguments + "\nIcon=" + IconLocation + "\n");
        }
    }
}
