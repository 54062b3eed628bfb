// Stand-in for DevAge (the library SourceGrid draws with), which no registry here serves: only the
// members that InfoExchange calls.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace DevAge.Drawing
{
    public enum ContentAlignment
    {
        MiddleLeft,
        MiddleCenter,
        MiddleRight
    }
}

namespace DevAge.Drawing.VisualElements
{
    /// <summary>The background of a column header.</summary>
    public class ColumnHeader
    {
        public Color BackColor { get; set; } = SystemColors.Control;
    }
}

namespace DevAge.Shell
{
    public static class Utilities
    {
        /// <summary>Opens the file with the system's program for it: on Windows by the shell, elsewhere
        /// by xdg-open, since Mono's shell execute of a file that is not executable fails.</summary>
        public static void OpenFile(string fileName)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
                return;
            }
            string path = Path.GetFullPath(fileName.Replace('\\', '/'));
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false });
        }
    }
}
