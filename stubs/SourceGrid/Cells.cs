// Stand-in for SourceGrid's cells, which no registry here serves: only the members that
// InfoExchange calls. A cell holds a value shown as text, an image and the controllers that a
// click on it runs; its view says how it is painted.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SourceGrid.Cells
{
    public class Cell
    {
        internal readonly List<Controllers.ControllerBase> Controllers = new List<Controllers.ControllerBase>();

        public Cell() : this(null)
        {
        }

        public Cell(object value)
        {
            Value = value;
            View = Views.Cell.Default;
        }

        public object Value { get; set; }
        public Image Image { get; set; }
        public string ToolTipText { get; set; }
        public Views.Cell View { get; set; }

        public void AddController(Controllers.ControllerBase controller)
        {
            Controllers.Add(controller);
        }
    }

    public class ColumnHeader : Cell
    {
        public ColumnHeader() : this(null)
        {
        }

        public ColumnHeader(object value) : base(value)
        {
            View = Views.ColumnHeader.Default;
        }

        public bool AutomaticSortEnabled { get; set; } = true;
    }

    public class RowHeader : Cell
    {
        public RowHeader(object value) : base(value)
        {
            View = Views.ColumnHeader.Default;
        }
    }
}

namespace SourceGrid.Cells.Views
{
    public class Cell
    {
        public static readonly Cell Default = new Cell();

        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public Color BackColor { get; set; } = SystemColors.Window;
        public Font Font { get; set; }
        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; } = DevAge.Drawing.ContentAlignment.MiddleLeft;

        /// <summary>The colour the cell's background is filled with.</summary>
        internal virtual Color Fill => BackColor;
    }

    public class ColumnHeader : Cell
    {
        public static new readonly ColumnHeader Default = new ColumnHeader { BackColor = SystemColors.Control };

        public DevAge.Drawing.VisualElements.ColumnHeader Background { get; set; }

        internal override Color Fill => Background != null ? Background.BackColor : BackColor;
    }
}

namespace SourceGrid.Cells.Controllers
{
    public class ControllerBase
    {
        public virtual void OnClick(CellContext sender, EventArgs e)
        {
        }
    }
}
