// Stand-in for DevExpress.XtraNavBar: Form1's side bar navBarControl2 (hidden with Visible, toggled
// with F1) whose groups (navBarGroup2, navBarGroup3, navBarParametros, nvReportesPersonalizados;
// Visible, Expanded) hold the search panels in NavBarGroupControlContainers or item links such as
// nbiResetColumns (LinkClicked).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// Only two of DevExpress's group styles exist in this stub, and any group that is not
    /// ControlContainer, or has no container set, is laid out as a plain column of text links.
    /// </summary>
    public enum NavBarGroupStyle { Default, ControlContainer }

    /// <summary>A vertical bar of groups: each visible group shows a header (a click folds or
    /// unfolds it) and, while Expanded, its control container or its item links.</summary>
    public class NavBarControl : Panel
    {
        private readonly NavBarGroupCollection groups;
        private readonly NavBarItemCollection items = new NavBarItemCollection();
        private readonly Dictionary<NavBarGroup, Button> cabeceras = new Dictionary<NavBarGroup, Button>();
        private readonly Dictionary<NavBarGroup, List<LinkLabel>> enlaces = new Dictionary<NavBarGroup, List<LinkLabel>>();
        private bool organizando;

        public NavBarControl()
        {
            groups = new NavBarGroupCollection(this);
            Dock = DockStyle.Left;
            Width = 180;
            AutoScroll = true;
            BackColor = Color.FromArgb(245, 247, 251);
        }

        public NavBarGroupCollection Groups { get { return groups; } }
        public NavBarItemCollection Items { get { return items; } }

        /// <summary>Places headers, containers and links one under the other; hides the rest.</summary>
        internal void Reorganizar()
        {
            if (organizando) return;
            organizando = true;
            SuspendLayout();
            int y = AutoScrollPosition.Y;
            int ancho = ClientSize.Width;
            var mostrados = new HashSet<Control>();
            foreach (NavBarGroup group in groups)
            {
                if (!group.Visible) continue;
                Button cabecera = Cabecera(group);
                cabecera.Text = (group.Expanded ? "▾ " : "▸ ") + group.Caption;
                cabecera.Bounds = new Rectangle(0, y, ancho, 24);
                mostrados.Add(cabecera);
                y += 25;
                if (!group.Expanded) continue;
                if (group.GroupStyle == NavBarGroupStyle.ControlContainer && group.ControlContainer != null)
                {
                    Control contenedor = group.ControlContainer;
                    if (contenedor.Parent != this) Controls.Add(contenedor);
                    contenedor.Bounds = new Rectangle(0, y, ancho, group.GroupClientHeight);
                    mostrados.Add(contenedor);
                    y += group.GroupClientHeight + 1;
                }
                else
                {
                    foreach (LinkLabel enlace in Enlaces(group))
                    {
                        enlace.Text = ((NavBarItemLink)enlace.Tag).Item.Caption;
                        enlace.Bounds = new Rectangle(12, y + 2, ancho - 12, 18);
                        mostrados.Add(enlace);
                        y += 20;
                    }
                    y += 4;
                }
            }
            foreach (Control c in Controls) c.Visible = mostrados.Contains(c);
            ResumeLayout(true);
            organizando = false;
        }

        private Button Cabecera(NavBarGroup group)
        {
            Button cabecera;
            if (cabeceras.TryGetValue(group, out cabecera)) return cabecera;
            cabecera = new Button
            {
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font(Font, FontStyle.Bold),
                BackColor = Color.FromArgb(214, 223, 237),
                UseVisualStyleBackColor = false,
                TabStop = false,
            };
            cabecera.FlatAppearance.BorderSize = 0;
            cabecera.Click += delegate { group.Expanded = !group.Expanded; };
            cabeceras[group] = cabecera;
            Controls.Add(cabecera);
            return cabecera;
        }

        private List<LinkLabel> Enlaces(NavBarGroup group)
        {
            List<LinkLabel> lista;
            if (enlaces.TryGetValue(group, out lista) && lista.Count == group.ItemLinks.Count) return lista;
            if (lista != null) foreach (LinkLabel viejo in lista) viejo.Dispose();
            lista = new List<LinkLabel>();
            foreach (NavBarItemLink link in group.ItemLinks)
            {
                NavBarItemLink esteLink = link;
                var enlace = new LinkLabel { AutoSize = false, Tag = link };
                enlace.LinkClicked += delegate { esteLink.Item.AlPulsar(esteLink); };
                lista.Add(enlace);
                Controls.Add(enlace);
            }
            enlaces[group] = lista;
            return lista;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!organizando) Reorganizar();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Reorganizar();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Reorganizar();
        }
    }

    public class NavBarGroupCollection : IEnumerable<NavBarGroup>
    {
        private readonly NavBarControl navBar;
        private readonly List<NavBarGroup> lista = new List<NavBarGroup>();

        internal NavBarGroupCollection(NavBarControl navBar) { this.navBar = navBar; }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup group in groups)
            {
                group.NavBar = navBar;
                lista.Add(group);
            }
            navBar.Reorganizar();
        }

        public IEnumerator<NavBarGroup> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class NavBarItemCollection : IEnumerable<NavBarItem>
    {
        private readonly List<NavBarItem> lista = new List<NavBarItem>();

        public void AddRange(NavBarItem[] items) { lista.AddRange(items); }

        public IEnumerator<NavBarItem> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class NavBarGroup : Component
    {
        private readonly NavLinkCollection itemLinks;
        private string caption;
        private bool expanded;
        private bool visible = true;
        private NavBarGroupStyle groupStyle;
        private NavBarGroupControlContainer controlContainer;
        private int groupClientHeight = 100;

        public NavBarGroup() { itemLinks = new NavLinkCollection(this); }

        internal NavBarControl NavBar { get; set; }

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; Reorganizar(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; Reorganizar(); } }
        public bool Visible { get { return visible; } set { visible = value; Reorganizar(); } }
        public NavBarGroupStyle GroupStyle { get { return groupStyle; } set { groupStyle = value; Reorganizar(); } }
        public NavBarGroupControlContainer ControlContainer { get { return controlContainer; } set { controlContainer = value; Reorganizar(); } }
        public int GroupClientHeight { get { return groupClientHeight; } set { groupClientHeight = value; Reorganizar(); } }
        public NavLinkCollection ItemLinks { get { return itemLinks; } }

        internal void Reorganizar() { if (NavBar != null) NavBar.Reorganizar(); }
    }

    public class NavLinkCollection : IEnumerable<NavBarItemLink>
    {
        private readonly NavBarGroup group;
        private readonly List<NavBarItemLink> lista = new List<NavBarItemLink>();

        internal NavLinkCollection(NavBarGroup group) { this.group = group; }

        internal int Count { get { return lista.Count; } }

        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(item);
            lista.Add(link);
            group.Reorganizar();
            return link;
        }

        public IEnumerator<NavBarItemLink> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    /// <summary>The panel a ControlContainer-style group shows under its header.</summary>
    public class NavBarGroupControlContainer : Panel { }

    /// <summary>A command shown as a link in the groups that hold it.</summary>
    public class NavBarItem : Component
    {
        public string Name { get; set; }
        /// <summary>
        /// Setting Caption here does not lay out the bar again, so a renamed item's link keeps its
        /// old text until the next Reorganizar; DevExpress shows the new caption at once.
        /// </summary>
        public string Caption { get; set; }
        public event NavBarLinkEventHandler LinkClicked;

        internal void AlPulsar(NavBarItemLink link)
        {
            if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link));
        }
    }

    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
}
