// Stand-in for the DevExpress WinForms suite: the types that both the grid and the bars/editors
// use. Only the members the project calls; each class is partial so other files of the stand-in
// add what they need.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours and font of a painted element (row, cell, footer).</summary>
    public partial class AppearanceObject
    {
        public AppearanceObject() { TextOptions = new TextOptions(); }
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public TextOptions TextOptions { get; private set; }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            var formato = new StringFormat { LineAlignment = StringAlignment.Center };
            if (TextOptions.HAlignment == HorzAlignment.Center) formato.Alignment = StringAlignment.Center;
            if (TextOptions.HAlignment == HorzAlignment.Far) formato.Alignment = StringAlignment.Far;
            using (var pincel = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor))
                cache.Graphics.DrawString(text ?? "", Font ?? Control.DefaultFont, pincel, bounds, formato);
        }
    }

    /// <summary>Wraps the Graphics of a custom paint event.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
    }

    /// <summary>A list of images shared by several controls (ribbon, grid, editors).</summary>
    public partial class ImageCollection : System.ComponentModel.Component
    {
        public ImageCollection() { Images = new List<Image>(); ImageSize = new Size(16, 16); }
        public ImageCollection(System.ComponentModel.IContainer container) : this() { if (container != null) container.Add(this); }
        public List<Image> Images { get; private set; }
        public Size ImageSize { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings shared by the grid columns (ColumnEdit), the bar edit items and the
    /// property grid rows (RowEdit).</summary>
    public partial class RepositoryItem : System.ComponentModel.Component
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        /// <summary>Text shown for a value; a lookup shows its display member.</summary>
        public virtual string GetDisplayText(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value);
        }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItem
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public int DropDownRows { get; set; }
        public int PopupWidth { get; set; }
        public string NullText { get; set; }
    }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItem
    {
        public Image Image { get; set; }
        public bool SingleClick { get; set; }
    }
}

namespace DevExpress.Utils
{
    /// <summary>Only declared by the program's main form; it shows no tips of its own.</summary>
    public class ToolTipController : System.ComponentModel.Component
    {
    }
}
