// Stand-in for DevExpress.XtraBars.Ribbon: Form1's ribbonControl1 with its pages (rp*, shown or
// hidden with Visible; the code switches on SelectedPage.Name and reads a page's Text), groups (rpg*,
// whose Name the shared buttons' ItemClick handlers read through
// ((RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name) and item links; images
// come from the ribbon's Images / LargeImages collections by ImageIndex / LargeImageIndex.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>The ribbon: a row of page tabs above the groups of the selected page.</summary>
    public class RibbonControl : Control
    {
        private const int AltoFila = 24;
        private readonly RibbonBarItems items = new RibbonBarItems();
        private readonly RibbonPageCollection pages;
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly Panel pestanas = new Panel { Dock = DockStyle.Top, Height = 26 };
        private readonly Panel contenido = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.FromArgb(245, 247, 251) };
        private readonly HashSet<BarItem> vigilados = new HashSet<BarItem>();
        private readonly Dictionary<BarItem, List<Control>> controlesDeItem = new Dictionary<BarItem, List<Control>>();
        private readonly List<Action> alReconstruir = new List<Action>();
        private ImageCollection images;
        private ImageCollection largeImages;
        private RibbonPage selectedPage;
        private bool pendiente;
        private ContextMenuStrip menu;

        public RibbonControl()
        {
            pages = new RibbonPageCollection(this);
            Dock = DockStyle.Top;
            BackColor = Color.FromArgb(223, 230, 241);
            Controls.Add(contenido);
            Controls.Add(pestanas);
        }

        /// <summary>The ribbon sets its own height: tabs, groups and room for a scroll bar
        /// when the groups are wider than the form.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, 26 + 3 * AltoFila + 30 + SystemInformation.HorizontalScrollBarHeight, specified);
        }

        public RibbonBarItems Items { get { return items; } }
        public RibbonPageCollection Pages { get { return pages; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public ImageCollection Images { get { return images; } set { images = value; Invalidar(); } }
        public ImageCollection LargeImages { get { return largeImages; } set { largeImages = value; Invalidar(); } }

        /// <summary>The page whose groups are shown; clicking a tab selects its page.</summary>
        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set { selectedPage = value; Invalidar(); }
        }

        /// <summary>Lays the ribbon out again once the current event is over.</summary>
        internal void Invalidar()
        {
            if (pendiente) return;
            pendiente = true;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Reconstruir);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (pendiente) Reconstruir();
        }

        private void Reconstruir()
        {
            if (!pendiente || IsDisposed) return;
            pendiente = false;
            foreach (Action a in alReconstruir) a();
            alReconstruir.Clear();
            controlesDeItem.Clear();
            SuspendLayout();
            Vaciar(pestanas);
            Vaciar(contenido);
            contenido.AutoScrollPosition = Point.Empty;

            int x = 4;
            foreach (RibbonPage page in pages)
            {
                if (!page.Visible) continue;
                RibbonPage estaPage = page;
                bool elegida = page == selectedPage;
                // Each page tab is a plain WinForms Label that selects its page when clicked,
                // whereas the DevExpress ribbon paints its page headers itself; a hidden page gets
                // no tab, and the selected one is drawn bold with a border.
                var pestana = new Label
                {
                    Text = page.Text,
                    AutoSize = false,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(Font, elegida ? FontStyle.Bold : FontStyle.Regular),
                    BackColor = elegida ? contenido.BackColor : BackColor,
                    BorderStyle = elegida ? BorderStyle.FixedSingle : BorderStyle.None,
                    Location = new Point(x, 3),
                };
                pestana.Size = new Size(TextRenderer.MeasureText(page.Text ?? "", pestana.Font).Width + 16, 23);
                pestana.Click += delegate { SelectedPage = estaPage; };
                pestanas.Controls.Add(pestana);
                x += pestana.Width + 2;
            }

            if (selectedPage != null)
            {
                x = 4;
                foreach (RibbonPageGroup group in selectedPage.Groups)
                {
                    Control panel = ConstruirGrupo(group);
                    panel.Location = new Point(x, 2);
                    contenido.Controls.Add(panel);
                    x += panel.Width + 4;
                }
            }
            ResumeLayout(true);
        }

        private static void Vaciar(Control padre)
        {
            var viejos = new List<Control>();
            foreach (Control c in padre.Controls) viejos.Add(c);
            padre.Controls.Clear();
            foreach (Control c in viejos) c.Dispose();
        }

        /// <summary>A group: its links in columns (a large button fills a column, small ones
        /// stack three to a column) above the group's caption.</summary>
        private Control ConstruirGrupo(RibbonPageGroup group)
        {
            var panel = new Panel { BorderStyle = BorderStyle.FixedSingle, Height = 3 * AltoFila + 26 };
            int x = 4, fila = 0, anchoColumna = 0;
            foreach (BarItemLink link in group.ItemLinks)
            {
                BarItem item = link.Item;
                Vigilar(item);
                if (!item.Visible) continue;
                bool grande = !(item is BarEditItem) && item.LargeImageIndex >= 0 && Imagen(largeImages, item.LargeImageIndex) != null;
                Control control = CrearControl(link, grande);
                if (grande)
                {
                    if (fila > 0) { x += anchoColumna + 4; fila = 0; anchoColumna = 0; }
                    control.Location = new Point(x, 2);
                    x += control.Width + 4;
                }
                else
                {
                    control.Location = new Point(x, 2 + fila * AltoFila);
                    anchoColumna = Math.Max(anchoColumna, control.Width);
                    if (++fila == 3) { x += anchoColumna + 4; fila = 0; anchoColumna = 0; }
                }
                panel.Controls.Add(control);
            }
            if (fila > 0) x += anchoColumna + 4;

            var titulo = new Label { Text = group.Text, Dock = DockStyle.Bottom, Height = 18, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.DimGray };
            panel.Controls.Add(titulo);
            panel.Width = Math.Max(x, TextRenderer.MeasureText(group.Text ?? "", Font).Width + 12);
            return panel;
        }

        private Control CrearControl(BarItemLink link, bool grande)
        {
            BarItem item = link.Item;
            Control control;
            var edit = item as BarEditItem;
            if (edit != null)
                control = CrearEditor(edit, link);
            else
            {
                string texto = item.Caption + (item is BarSubItem ? " ▾" : "");
                // Each non-editor link becomes a flat WinForms Button, where the DevExpress ribbon
                // paints its links instead of hosting a control per link; a sub-item's caption
                // gets a "▾" suffix and its button opens a ContextMenuStrip in place of a
                // DevExpress popup menu.
                var boton = new Button
                {
                    Text = grande ? EnDosLineas(texto) : texto,
                    FlatStyle = FlatStyle.Flat,
                    TextImageRelation = grande ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText,
                    Image = grande ? Imagen(largeImages, item.LargeImageIndex) : Imagen(images, item.ImageIndex),
                    UseVisualStyleBackColor = false,
                };
                boton.FlatAppearance.BorderSize = 0;
                Size medida = TextRenderer.MeasureText(boton.Text ?? "", boton.Font);
                int anchoImagen = boton.Image == null ? 0 : boton.Image.Width + 4;
                boton.Size = grande
                    ? new Size(Math.Max(medida.Width, boton.Image.Width) + 12, 3 * AltoFila - 2)
                    : new Size(medida.Width + anchoImagen + 14, AltoFila - 2);
                var sub = item as BarSubItem;
                if (sub != null) boton.Click += delegate { MostrarMenu(sub, link, boton); };
                else boton.Click += delegate { item.Pulsar(link); };
                control = boton;
            }
            control.Enabled = item.Enabled;
            List<Control> lista;
            if (!controlesDeItem.TryGetValue(item, out lista)) controlesDeItem[item] = lista = new List<Control>();
            lista.Add(control);
            return control;
        }

        /// <summary>The caption and the editor of the item's repository item, bound to EditValue.</summary>
        private Control CrearEditor(BarEditItem item, BarItemLink link)
        {
            var panel = new Panel { Height = AltoFila - 2 };
            var titulo = new Label { Text = item.Caption, AutoSize = true, Location = new Point(2, 4) };
            panel.Controls.Add(titulo);
            // Here a live editor control is always hosted in the ribbon, while DevExpress paints
            // bar edit items and creates an in-place editor only when the user activates one. With
            // no repository item, a TextEdit stands in.
            BaseEdit editor = item.Edit != null ? item.Edit.CrearControlEditor() : new TextEdit();
            int izquierda = titulo.PreferredWidth + 6;
            editor.Location = new Point(izquierda, 0);
            editor.Width = item.EditWidth > 0 ? item.EditWidth : 100;
            panel.Controls.Add(editor);
            panel.Width = izquierda + editor.Width + 2;

            editor.EditValue = item.EditValue;
            editor.MostrarValor();
            editor.EditValueChanged += delegate { item.EditValue = editor.EditValue; };
            EventHandler seguir = delegate { editor.EditValue = item.EditValue; };
            item.ValorCambiado += seguir;
            alReconstruir.Add(delegate { item.ValorCambiado -= seguir; });
            // ShowingEditor is raised each time the hosted editor is entered, and a cancel only
            // makes the editor read-only; in DevExpress, cancelling that event keeps the in-place
            // editor from opening at all.
            editor.Entrando += delegate { editor.SoloLectura = !item.AlMostrarEditor(link); };
            editor.Pulsado += delegate { item.AlPresionar(link); };
            return panel;
        }

        /// <summary>A large button's caption on two lines, broken at the space nearest the middle.</summary>
        private static string EnDosLineas(string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
            int mejor = -1;
            for (int i = texto.IndexOf(' '); i >= 0; i = texto.IndexOf(' ', i + 1))
                if (mejor < 0 || Math.Abs(i - texto.Length / 2) < Math.Abs(mejor - texto.Length / 2)) mejor = i;
            return mejor < 0 ? texto : texto.Substring(0, mejor) + "\n" + texto.Substring(mejor + 1);
        }

        private void MostrarMenu(BarSubItem sub, BarItemLink link, Control boton)
        {
            if (menu != null) menu.Dispose();
            menu = new ContextMenuStrip();
            foreach (BarItem hijo in sub.Items)
            {
                if (!hijo.Visible) continue;
                BarItem esteHijo = hijo;
                var opcion = new ToolStripMenuItem(hijo.Caption, Imagen(images, hijo.ImageIndex)) { Enabled = hijo.Enabled };
                opcion.Click += delegate { esteHijo.Pulsar(new BarItemLink(esteHijo, link.LinkedObject)); };
                menu.Items.Add(opcion);
            }
            menu.Show(boton, new Point(0, boton.Height));
        }

        /// <summary>Follows the item's changes: looks lay the ribbon out again, Enabled is applied in place.</summary>
        private void Vigilar(BarItem item)
        {
            if (!vigilados.Add(item)) return;
            item.Cambiado += delegate { Invalidar(); };
            item.EnabledCambiado += delegate
            {
                List<Control> lista;
                if (controlesDeItem.TryGetValue(item, out lista))
                    foreach (Control c in lista) c.Enabled = item.Enabled;
            };
        }

        private static Image Imagen(ImageCollection coleccion, int indice)
        {
            return coleccion != null && indice >= 0 && indice < coleccion.Images.Count ? coleccion.Images[indice] : null;
        }
    }

    /// <summary>The items of a ribbon (the links in the groups say where they are shown).</summary>
    public class RibbonBarItems : IEnumerable<BarItem>
    {
        private readonly List<BarItem> lista = new List<BarItem>();

        public void AddRange(BarItem[] items) { lista.AddRange(items); }

        public IEnumerator<BarItem> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class RibbonPageCollection : IEnumerable<RibbonPage>
    {
        private readonly RibbonControl ribbon;
        private readonly List<RibbonPage> lista = new List<RibbonPage>();

        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        /// <summary>Adds pages; the first visible one is selected when none is.</summary>
        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
            {
                page.Ribbon = ribbon;
                lista.Add(page);
            }
            if (ribbon.SelectedPage == null)
                foreach (RibbonPage page in lista)
                    if (page.Visible) { ribbon.SelectedPage = page; break; }
            ribbon.Invalidar();
        }

        public IEnumerator<RibbonPage> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    /// <summary>A tab of the ribbon; hidden (no tab) while Visible is false.</summary>
    public class RibbonPage : Component
    {
        private readonly RibbonPageGroupCollection groups;
        private string text;
        private bool visible = true;

        public RibbonPage() { groups = new RibbonPageGroupCollection(this); }

        internal RibbonControl Ribbon { get; set; }

        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Invalidar(); } }
        public bool Visible { get { return visible; } set { visible = value; Invalidar(); } }
        public RibbonPageGroupCollection Groups { get { return groups; } }

        internal void Invalidar() { if (Ribbon != null) Ribbon.Invalidar(); }
    }

    public class RibbonPageGroupCollection : IEnumerable<RibbonPageGroup>
    {
        private readonly RibbonPage page;
        private readonly List<RibbonPageGroup> lista = new List<RibbonPageGroup>();

        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
            {
                group.Page = page;
                lista.Add(group);
            }
            page.Invalidar();
        }

        public IEnumerator<RibbonPageGroup> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    /// <summary>A group of a page: its item links above its caption (Text).</summary>
    public class RibbonPageGroup : Component
    {
        private readonly RibbonPageGroupItemLinkCollection itemLinks;
        private string text;

        public RibbonPageGroup() { itemLinks = new RibbonPageGroupItemLinkCollection(this); }

        internal RibbonPage Page { get; set; }

        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Invalidar(); } }
        public RibbonPageGroupItemLinkCollection ItemLinks { get { return itemLinks; } }

        internal void Invalidar() { if (Page != null) Page.Invalidar(); }
    }

    /// <summary>The links of a group; each link's LinkedObject is this collection, whose
    /// PageGroup tells an ItemClick handler which group the click came from.</summary>
    public class RibbonPageGroupItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> lista = new List<BarItemLink>();

        internal RibbonPageGroupItemLinkCollection(RibbonPageGroup group) { PageGroup = group; }

        public RibbonPageGroup PageGroup { get; private set; }

        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item, this);
            item.Links.Add(link);
            lista.Add(link);
            PageGroup.Invalidar();
            return link;
        }

        public IEnumerator<BarItemLink> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    /// <summary>Declared by the designer (field "Detalle"), never configured nor shown.</summary>
    public class RibbonPageCategory : Component { }
}
