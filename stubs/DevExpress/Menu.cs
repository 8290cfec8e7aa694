// Stands in for DevExpress.Utils.Menu (DXMenuItem) and DevExpress.XtraGrid.Menu (GridViewMenu),
// written from the program's calls: the grid's row context menu is a GridViewMenu whose items
// are DXMenuItems; it is shown when a PopupMenuShowing handler puts it in e.Menu.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils.Menu
{
    /// <summary>One entry of a context menu: its caption and the handler run when it is clicked.</summary>
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            if (click != null) Click += click;
        }

        public string Caption { get; private set; }
        public event EventHandler Click;

        internal void OnClick() { var h = Click; if (h != null) h(this, EventArgs.Empty); }
    }

    /// <summary>The items of a menu, in the order they were added.</summary>
    public class DXMenuItemCollection : List<DXMenuItem>
    {
    }
}

namespace DevExpress.XtraGrid.Menu
{
    using DevExpress.Utils.Menu;

    /// <summary>A context menu of a grid view; shown as a WinForms ContextMenuStrip at the click point.</summary>
    public class GridViewMenu
    {
        /// <summary>A menu for the rows of the view; the view shows it when its PopupMenuShowing handler sets e.Menu.</summary>
        public GridViewMenu(Views.Grid.GridView view)
        {
            Items = new DXMenuItemCollection();
        }

        public DXMenuItemCollection Items { get; private set; }

        internal void Show(System.Windows.Forms.Control control, System.Drawing.Point point)
        {
            var menu = new System.Windows.Forms.ContextMenuStrip();
            foreach (DXMenuItem item in Items)
            {
                DXMenuItem esteItem = item;
                menu.Items.Add(item.Caption, null, (s, e) => esteItem.OnClick());
            }
            menu.Closed += (s, e) => control.BeginInvoke(new Action(menu.Dispose));
            menu.Show(control, point);
        }
    }
}
