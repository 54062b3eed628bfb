// Stand-in for SourceGrid's grid, which no registry here serves: only the members that
// InfoExchange calls. The grid holds cells by row and column and paints them; a click selects the
// row, runs the clicked cell's controllers and then raises Click; a double click raises
// DoubleClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid
{
    public delegate void GridEventHandler(GridVirtual sender, EventArgs e);

    public enum GridSelectionMode
    {
        Cell,
        Row
    }

    public enum SelectionBorderMode
    {
        None,
        LastColumn
    }

    [Flags]
    public enum AutoSizeMode
    {
        None = 0,
        EnableAutoSize = 1,
        EnableStretch = 2
    }

    public struct Position
    {
        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }
        public int Column { get; }
    }

    public class CellContext
    {
        public CellContext(GridVirtual grid, Position position)
        {
            Grid = grid;
            Position = position;
        }

        public GridVirtual Grid { get; }
        public Position Position { get; }
    }

    /// <summary>The selected row, -1 for none.</summary>
    public class Selection
    {
        internal int Row = -1;

        public GridSelectionMode SelectionMode { get; set; }
        public SelectionBorderMode BorderMode { get; set; }

        public int[] GetRowsIndex()
        {
            return Row < 0 ? new int[0] : new[] { Row };
        }
    }

    public class ColumnInfo
    {
        private readonly Grid grid;
        private int width = 80;

        internal ColumnInfo(Grid grid)
        {
            this.grid = grid;
        }

        public int Width
        {
            get { return width; }
            set { width = value; grid.Changed(); }
        }

        public AutoSizeMode AutoSizeMode { get; set; }
    }

    public class RowInfoCollection
    {
        private readonly Grid grid;

        internal RowInfoCollection(Grid grid)
        {
            this.grid = grid;
        }

        public int Count => grid.RowsCount;

        public void Insert(int index) => InsertRange(index, 1);

        public void InsertRange(int startIndex, int count) => grid.InsertRows(startIndex, count);

        public void RemoveRange(int startIndex, int count) => grid.RemoveRows(startIndex, count);

        public void Clear() => grid.RemoveRows(0, Count);
    }

    public class GridVirtual : UserControl
    {
        public GridVirtual()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            AutoScroll = true;
        }

        public Selection Selection { get; } = new Selection();
        public object StyleGrid { get; set; }

        public new event GridEventHandler Click;
        public new event GridEventHandler DoubleClick;

        protected void RaiseClick(EventArgs e) => Click?.Invoke(this, e);

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            DoubleClick?.Invoke(this, e);
        }
    }

    public class Grid : GridVirtual
    {
        private const int RowHeight = 20;
        private readonly List<Cells.Cell[]> rows = new List<Cells.Cell[]>();
        private readonly List<ColumnInfo> columns = new List<ColumnInfo>();

        public Grid()
        {
            Rows = new RowInfoCollection(this);
        }

        public RowInfoCollection Rows { get; }
        public IList<ColumnInfo> Columns => columns;
        public int FixedRows { get; set; }
        public int FixedColumns { get; set; }
        public int RowsCount => rows.Count;

        public int ColumnsCount
        {
            get { return columns.Count; }
            set
            {
                while (columns.Count < value) columns.Add(new ColumnInfo(this));
                columns.RemoveRange(value, columns.Count - value);
                for (int i = 0; i < rows.Count; i++)
                {
                    Cells.Cell[] row = rows[i];
                    Array.Resize(ref row, value);
                    rows[i] = row;
                }
                Changed();
            }
        }

        public Cells.Cell this[int row, int column]
        {
            get { return rows[row][column]; }
            set { SetCell(row, column, value); }
        }

        public void SetCell(int row, int column, Cells.Cell cell)
        {
            rows[row][column] = cell;
            Invalidate();
        }

        internal void InsertRows(int startIndex, int count)
        {
            for (int i = 0; i < count; i++)
                rows.Insert(startIndex, new Cells.Cell[ColumnsCount]);
            if (Selection.Row >= startIndex)
                Selection.Row += count;
            Changed();
        }

        internal void RemoveRows(int startIndex, int count)
        {
            rows.RemoveRange(startIndex, count);
            if (Selection.Row >= startIndex + count)
                Selection.Row -= count;
            else if (Selection.Row >= startIndex)
                Selection.Row = -1;
            Changed();
        }

        internal void Changed()
        {
            int width = 0;
            foreach (ColumnInfo column in columns)
                width += column.Width;
            AutoScrollMinSize = new Size(width, rows.Count * RowHeight);
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int row = (e.Y - AutoScrollPosition.Y) / RowHeight, x = e.X - AutoScrollPosition.X, column = 0;
            while (column < columns.Count && x >= columns[column].Width)
                x -= columns[column++].Width;
            if (row < rows.Count)
            {
                Selection.Row = row >= FixedRows ? row : -1;
                Invalidate();
                Cells.Cell cell = column < columns.Count ? rows[row][column] : null;
                if (cell != null)
                {
                    foreach (Cells.Controllers.ControllerBase controller in cell.Controllers.ToArray())
                        controller.OnClick(new CellContext(this, new Position(row, column)), e);
                }
            }
            RaiseClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            for (int r = 0, y = 0; r < rows.Count; r++, y += RowHeight)
            {
                for (int c = 0, x = 0; c < columns.Count; x += columns[c].Width, c++)
                    PaintCell(g, rows[r][c], new Rectangle(x, y, columns[c].Width, RowHeight), r == Selection.Row);
            }
        }

        private void PaintCell(Graphics g, Cells.Cell cell, Rectangle rect, bool selected)
        {
            Cells.Views.Cell view = cell != null ? cell.View : Cells.Views.Cell.Default;
            Color fill = selected ? SystemColors.Highlight : view.Fill;
            if (fill.A > 0)
            {
                using (Brush brush = new SolidBrush(fill))
                    g.FillRectangle(brush, rect);
            }
            g.DrawRectangle(Pens.LightGray, rect);
            if (cell == null)
                return;
            Rectangle text = rect;
            if (cell.Image != null)
            {
                int size = Math.Min(16, rect.Height - 2);
                g.DrawImage(cell.Image, rect.X + 2, rect.Y + (rect.Height - size) / 2, size, size);
                text = new Rectangle(rect.X + size + 4, rect.Y, Math.Max(0, rect.Width - size - 4), rect.Height);
            }
            if (cell.Value == null)
                return;
            using (Brush brush = new SolidBrush(selected ? SystemColors.HighlightText : view.ForeColor))
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                format.Alignment = view.TextAlignment == DevAge.Drawing.ContentAlignment.MiddleLeft ? StringAlignment.Near
                    : view.TextAlignment == DevAge.Drawing.ContentAlignment.MiddleCenter ? StringAlignment.Center : StringAlignment.Far;
                g.DrawString(cell.Value.ToString(), view.Font ?? Font, brush, text, format);
            }
        }
    }
}
