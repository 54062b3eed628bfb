// Stand-in for DevAge (the library SourceGrid draws with), which no registry here serves: only the
// members that InfoExchange calls.
using System.Diagnostics;
using System.Drawing;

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
        /// <summary>Opens the file with the system's program for it.</summary>
        public static void OpenFile(string fileName)
        {
            Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
        }
    }
}
