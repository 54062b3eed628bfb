/*
 * Builds SourceGrid cells that show topics with their reverts, plus context-menu items that open
 * or save attachment bytes. A ColleCell carries its own LinkClickColl controller. On a click, that
 * controller expands the topic in the clicked row by inserting one row per revert below it, or
 * collapses them again. It finds the topic through the rowHead in column 0. rowHead and blankcell
 * only carry an object for later lookup. ASItem writes one attachment into a temp folder beside
 * the executable and opens it. ASAllSaveItem asks where to save each attachment in a list.
 */
using System;
using System.Collections.Generic;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using DevAge.Shell;
using JALDELIX.Data.Base;

namespace InfoExchange
{
    internal class ImageCell : SourceGrid.Cells.Cell
    {
        public ImageCell(object value)
            : base("")
        {
            this.Image = (Image)value;
        }
    }

    internal class ColleCell : SourceGrid.Cells.Cell
    {
        public ColleCell()
            : base("")
        {
            this.Image = Resource1.PlayHS;
            this.AddController(new LinkClickColl());
        }
    }
    internal class LinkClickColl : ControllerBase
    {
        /// <summary>
        /// True means the reverts are hidden. Each ColleCell creates its own controller, so this
        /// expanded state is kept per cell.
        /// </summary>
        private bool collflag = true;
        public override void OnClick(CellContext sender, EventArgs e)
        {
            base.OnClick(sender, e);
            SourceGrid.Grid grid = (SourceGrid.Grid)sender.Grid;

            SourceGrid.Cells.Views.Cell v = new SourceGrid.Cells.Views.Cell();
            v.ForeColor = Color.FromArgb(80, 123, 199);
            v.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            v.BackColor = Color.LightGray;

            // Column 0 of every topic row must hold a rowHead whose object is an JALDELIX_TopicInfo, or
            // this cast throws.
            JALDELIX.Data.Base.JALDELIX_TopicInfo topic = (JALDELIX.Data.Base.JALDELIX_TopicInfo)((rowHead)grid[sender.Position.Row, 0]).getObj;

            // On an expand, a null topic or an empty revert list returns before collflag changes,
            // so the cell stays in the collapsed state.
            if (collflag)
            {
                if (topic == null)
                    return;
                if (topic.RevertInfo.Count == 0)
                    return;

                // The new rows go directly after the topic row. For example, a topic at row 3 with
                // 2 reverts gets rows 4 and 5, which the loop fills at rowindex + 1 + i.
                grid.Rows.InsertRange(sender.Position.Row + 1, topic.RevertInfo.Count);
                grid[sender.Position.Row, sender.Position.Column].Image = Resource1.PlayVS;

                int rowindex = sender.Position.Row;
                for (int i = 0; i < topic.RevertInfo.Count; i++)
                {
                    // Every element must be a JALDELIX_RevertInfo, since a failed as-cast leaves
                    // null and the next property read throws.
                    JALDELIX.Data.Base.JALDELIX_RevertInfo reinfo = topic.RevertInfo[i] as JALDELIX.Data.Base.JALDELIX_RevertInfo;
                    // A revert row's header holds the revert itself, while column 4 keeps a
                    // reference to the parent topic.
                    grid.SetCell(rowindex + 1 + i, 0, new rowHead(reinfo));

                    grid.SetCell(rowindex + 1 + i, 1, new SourceGrid.Cells.Cell(""));

                    if (reinfo.AccessoriesFlag == 1)
                        grid.SetCell(rowindex + 1 + i, 2, new ImageCell(Resource1.AttachmentHS));
                    else
                        grid.SetCell(rowindex + 1 + i, 2, new SourceGrid.Cells.Cell(""));

                    grid.SetCell(rowindex + 1 + i, 3, new SourceGrid.Cells.Cell(""));
                    grid.SetCell(rowindex + 1 + i, 4, new blankcell(topic));

                    grid.SetCell(rowindex + 1 + i, 5, new SourceGrid.Cells.Cell(reinfo.TitleInfo));
                    grid.SetCell(rowindex + 1 + i, 6, new SourceGrid.Cells.Cell(TopicList.getSendOrReObject(reinfo.RevertID)));

                    grid.SetCell(rowindex + 1 + i, 7, new SourceGrid.Cells.Cell(reinfo.RevertTime.ToString("yyyy-MM-dd HH:mm:ss")));

                    // A SendFlag of 0 shows the unread label, and any other value shows the read
                    // label.
                    if (reinfo.SendFlag == 0)
                        grid[rowindex + 1 + i, 8] = new SourceGrid.Cells.Cell("未查阅");
                    else
                        grid[rowindex + 1 + i, 8] = new SourceGrid.Cells.Cell("已查阅");
                }
                collflag = false;
            }
            else
            {
                // Collapsing removes as many rows as RevertInfo.Count holds now. It relies on that
                // count matching the expansion and on no rows having been added or removed between
                // the two clicks.
                grid.Rows.RemoveRange(sender.Position.Row + 1, topic.RevertInfo.Count);
                grid[sender.Position.Row, sender.Position.Column].Image = Resource1.PlayHS;
                collflag = true;
            }
        }
    }

    internal class blankcell : SourceGrid.Cells.Cell
    {
        private object _obj;
        public object getObj { get { return _obj; } }

        public blankcell(object _setobj)
            : base("")
        {
            _obj = _setobj;
        }
    }

    /// <summary>
    /// Row header that stores an object, so click handlers can recover the topic or revert behind a
    /// row.
    /// </summary>
    internal class rowHead : SourceGrid.Cells.RowHeader
    {
        private object _obj;
        public object getObj { get { return _obj; } }

        public rowHead(object _setobj)
            : base("")
        {
            this._obj = _setobj;
        }
    }

    internal class ASItem : ToolStripMenuItem
    {
        private JALDELIX_Accessories _localas;
        public ASItem(JALDELIX_Accessories _as)
            : base(Path.GetFileName(_as.FileName))
        {
            _localas = _as;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            OpenFile();
        }

        private void OpenFile()
        {
            try
            {
                string dir = Path.GetDirectoryName(Application.ExecutablePath);
                dir += @"\temp";
                string file = dir + "\\" + Path.GetFileName(_localas.FileName);
                // fullDir gets a trailing separator so that the prefix test cannot match a sibling
                // folder such as temp2. A file name resolving outside the temp folder makes the
                // method return without writing anything.
                string fullDir = Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (!Path.GetFullPath(file).StartsWith(fullDir, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                DirectoryInfo di = new DirectoryInfo(dir);
                if (!di.Exists)
                {
                    di.Create();
                }
                FileInfo fi = new FileInfo(file);
                // The old copy is deleted because FileMode.OpenOrCreate does not truncate, so
                // writing over a longer file would leave its trailing bytes.
                if (fi.Exists)
                {
                    fi.Delete();
                }

                FileStream fileStream = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Write);
                fileStream.Write(_localas.AcceContent, 0, _localas.AcceContent.Length);
                fileStream.Close();

                Utilities.OpenFile(file);
            }
            catch (Exception ex)
            {
                // Any failure in creating the folder, writing the file or opening it ends here as
                // a warning box and is not rethrown.
                MessageBox.Show(ex.Message, "打开附件失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    internal class ASAllSaveItem : ToolStripMenuItem
    {
        private System.Collections.IList _localas;

        public ASAllSaveItem(System.Collections.IList _as)
            : base("全部保存")
        {
            _localas = _as;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Each list element must be a JALDELIX_Accessories, or the cast throws. One save
            // dialog opens per attachment, and cancelling one dialog skips only that file.
            for (int i = 0; i < _localas.Count; i++)
            {
                SaveFile((JALDELIX_Accessories)_localas[i]);
            }
        }

        private void SaveFile(JALDELIX_Accessories linkfile)
        {
            SaveFileDialog sd = new SaveFileDialog();
            sd.FileName = linkfile.FileName;
            if (sd.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(sd.FileName);
                // As with ASItem, replacing first matters because OpenOrCreate keeps an existing
                // file's length. Declining the replace prompt skips this attachment only.
                if (fi.Exists)
                {
                    if (MessageBox.Show("文件已经存在，是否替换?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        fi.Delete();
                    }
                    else
                    {
                        return;
                    }
                }
                FileStream fileStream = new FileStream(sd.FileName, FileMode.OpenOrCreate, FileAccess.Write);
                fileStream.Write(linkfile.AcceContent, 0, linkfile.AcceContent.Length);
                fileStream.Close();
            }
        }
    }

}
