// Stand-in for DevExpress.XtraBars: the ribbon's items as Form1 uses them. Its ItemClick handlers
// read e.Item.Caption and e.Link.LinkedObject (cast to RibbonPageGroupItemLinkCollection to learn
// the group a shared button was clicked in), toggle Enabled and Visibility (BarItemVisibility), and
// the BarEditItems bEi*/bei* carry the report parameters in EditValue (dates, combo objects, lookup
// ids) with ShowingEditor/ShownEditor/ItemPress handlers; bsi* BarSubItems drop down more buttons.
// PopupControlContainer is the floating edit panel opened with ShowPopup from a grid double click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    /// <summary>A command of the ribbon, shown by each link that a page group holds.</summary>
    public class BarItem : Component
    {
        private string caption;
        private int imageIndex = -1;
        private int largeImageIndex = -1;
        private bool enabled = true;
        private BarItemVisibility visibility;

        internal readonly List<BarItemLink> Links = new List<BarItemLink>();
        internal readonly List<BarSubItem> SubItems = new List<BarSubItem>();

        public string Name { get; set; }
        public object Tag { get; set; }
        public string Caption { get { return caption; } set { caption = value; AvisarCambio(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; AvisarCambio(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; AvisarCambio(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; AvisarCambio(); } }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                if (EnabledCambiado != null) EnabledCambiado(this, EventArgs.Empty);
            }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Something that shows changed: the ribbon lays itself out again.</summary>
        internal event EventHandler Cambiado;
        /// <summary>Enabled changed: the ribbon enables or disables the item's controls.</summary>
        internal event EventHandler EnabledCambiado;

        internal bool Visible { get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; } }

        internal void AvisarCambio() { if (Cambiado != null) Cambiado(this, EventArgs.Empty); }

        /// <summary>A click on one of the item's links: raises ItemClick unless disabled.</summary>
        internal void Pulsar(BarItemLink link)
        {
            if (!Enabled) return;
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this, link));
        }
    }

    /// <summary>One appearance of an item in a group. LinkedObject is the group's link collection.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, object linkedObject) { Item = item; LinkedObject = linkedObject; }

        internal BarItem Item { get; private set; }
        public object LinkedObject { get; private set; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    /// <summary>A button of the ribbon.</summary>
    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A drop-down button listing other items; choosing one raises that item's ItemClick.</summary>
    public class BarSubItem : BarItem
    {
        internal readonly List<BarItem> Items = new List<BarItem>();

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                Items.Add(item);
                item.SubItems.Add(this);
            }
            AvisarCambio();
        }
    }

    /// <summary>An editor in the ribbon (its Edit repository item) with a caption; EditValue is
    /// what the editor shows and what the user enters.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private RepositoryItem edit;
        private int editWidth = 100;

        public RepositoryItem Edit { get { return edit; } set { edit = value; AvisarCambio(); } }
        public int EditWidth { get { return editWidth; } set { editWidth = value; AvisarCambio(); } }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value is DBNull) value = null;
                if (Equals(editValue, value)) return;
                editValue = value;
                if (ValorCambiado != null) ValorCambiado(this, EventArgs.Empty);
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;
        public event ItemCancelEventHandler ShowingEditor;
        public event ItemClickEventHandler ShownEditor;
        public event ItemClickEventHandler ItemPress;

        /// <summary>For the editors that show the value.</summary>
        internal event EventHandler ValorCambiado;

        /// <summary>The user enters the editor: false when a ShowingEditor handler cancels.</summary>
        internal bool AlMostrarEditor(BarItemLink link)
        {
            var e = new ItemCancelEventArgs(this);
            if (ShowingEditor != null) ShowingEditor(this, e);
            if (e.Cancel) return false;
            if (ShownEditor != null) ShownEditor(this, new ItemClickEventArgs(this, link));
            return true;
        }

        internal void AlPresionar(BarItemLink link)
        {
            if (Enabled && ItemPress != null) ItemPress(this, new ItemClickEventArgs(this, link));
        }
    }

    /// <summary>A panel that floats over the form when ShowPopup is called; hidden until then.</summary>
    public class PopupControlContainer : Panel
    {
        private Form ventana;
        private Button cerrar;

        public PopupControlContainer()
        {
            Visible = false;
            BorderStyle = BorderStyle.FixedSingle;
            CloseOnLostFocus = true;
            CloseOnOuterMouseClick = true;
        }

        public bool CloseOnLostFocus { get; set; }
        public bool CloseOnOuterMouseClick { get; set; }
        public bool ShowCloseButton { get; set; }

        /// <summary>Shows the panel in a borderless window whose top-left corner is the screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            if (ventana == null)
            {
                ventana = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
                cerrar = new Button { Text = "X", Size = new Size(22, 22), FlatStyle = FlatStyle.Flat, TabStop = false };
                cerrar.Click += delegate { HidePopup(); };
                ventana.Deactivate += delegate { if (CloseOnLostFocus || CloseOnOuterMouseClick) HidePopup(); };
                ventana.FormClosing += delegate (object s, FormClosingEventArgs e)
                {
                    if (e.CloseReason != CloseReason.UserClosing) return;
                    e.Cancel = true;
                    HidePopup();
                };
                ventana.Controls.Add(cerrar);
                Form propietario = FindForm();
                Parent = ventana;
                if (propietario != null) ventana.Owner = propietario;
            }
            int alto = ShowCloseButton ? cerrar.Height : 0;
            cerrar.Visible = ShowCloseButton;
            cerrar.Location = new Point(Width - cerrar.Width, 0);
            Location = new Point(0, alto);
            Visible = true;
            ventana.ClientSize = new Size(Width, Height + alto);
            ventana.Location = screenPoint;
            ventana.Show();
            ventana.BringToFront();
        }

        public void HidePopup()
        {
            if (ventana == null || !ventana.Visible) return;
            ventana.Hide();
            Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ventana != null)
            {
                var v = ventana;
                ventana = null;
                v.Controls.Remove(this);
                v.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
