using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace JALDELIX.Tests
{
    /// <summary>Drives windows as a person would, closing modal ones from the test itself.</summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        public static void Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, Any).Invoke(o, args);

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        /// <summary>Runs action; each modal window that opens meanwhile goes to the next step.</summary>
        public static void Answering(Action action, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.Visible && !seen.Contains(x));
                if (f == null || queue.Count == 0) return;
                seen.Add(f);
                Action<Form> step = queue.Dequeue();
                f.BeginInvoke((Action)(() => step(f)));
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            Assert.Empty(queue);
        }

        /// <summary>A message box: its text is kept in said, then it is closed.</summary>
        public static Action<Form> Ok(List<string> said) => f => { said.Add(Get<string>(f, "msgbox_text")); f.Close(); };

        /// <summary>
        /// An open or save file dialog: the path's folder, then the path, is typed in and confirmed.
        /// Mono's dialog opens in the folder it last showed and hangs when that folder is gone.
        /// </summary>
        public static Action<Form> ChooseFile(string path) => f =>
        {
            object dialog = Get<object>(f, "owner");
            foreach (string typed in new[] { System.IO.Path.GetDirectoryName(path), path })
            {
                Get<ComboBox>(dialog, "fileNameComboBox").Text = typed;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            }
        };

        /// <summary>A mouse click on the grid's cell; rows are 20 pixels high.</summary>
        public static void ClickCell(SourceGrid.Grid grid, int row, int column, bool twice = false)
        {
            int x = 2;
            for (int c = 0; c < column; c++) x += grid.Columns[c].Width;
            var e = new MouseEventArgs(MouseButtons.Left, 1, x, row * 20 + 5, 0);
            Call(grid, "OnMouseClick", e);
            if (twice) Call(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, x, row * 20 + 5, 0));
        }
    }
}
