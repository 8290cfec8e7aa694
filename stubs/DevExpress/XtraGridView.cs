// Stands in for DevExpress.XtraGrid.Views.Grid (GridView, its options, events and hit info),
// written from the program's calls: the drawn side of the grid view. It paints the column
// headers, the rows (raising RowStyle for each, with a preview line when asked), group rows, and
// a footer of summaries (raising CustomDrawFooterCell for each); focuses rows and cells with mouse
// and keys; sorts on a header click; resizes and moves columns by dragging headers; edits cells
// (text box, or a drop-down for a lookup ColumnEdit; typing on a cell opens it); raises PopupMenuShowing on a right click and shows e.Menu; and
// shows the customization form listing the hidden columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Accepted and ignored: scrolling always repaints live.</summary>
    [Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2, All = 3 }

    public class GridOptionsView
    {
        private readonly GridView view;
        private bool columnAutoWidth = true, showFooter;

        internal GridOptionsView(GridView view) { this.view = view; ShowGroupPanel = true; }

        /// <summary>Accepted and ignored (looks only).</summary>
        public bool AllowCellMerge { get; set; }
        /// <summary>Accepted and ignored (looks only).</summary>
        public bool ShowAutoFilterRow { get; set; }
        /// <summary>Shows the PreviewFieldName text of each row in a line under its cells.</summary>
        public bool ShowPreview { get; set; }
        /// <summary>Accepted and ignored (looks only).</summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>Stretch or shrink the columns to the grid's width (no horizontal scrolling).</summary>
        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; view.Repintar(true); }
        }

        /// <summary>Show the footer with the columns' summaries.</summary>
        public bool ShowFooter
        {
            get { return showFooter; }
            set { showFooter = value; view.Repintar(true); }
        }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    /// <summary>Lets a handler change the font and colours of a row before it is drawn.</summary>
    public class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>Raised on a right click; a handler that sets Menu gets it shown at the click.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(GridHitInfo hitInfo) { HitInfo = hitInfo; }
        public GridHitInfo HitInfo { get; private set; }
        public Menu.GridViewMenu Menu { get; set; }
    }

    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    /// <summary>Raised when a footer summary cell is painted; Handled skips the default text.</summary>
    public class FooterCellCustomDrawEventArgs : EventArgs
    {
        internal FooterCellCustomDrawEventArgs(GridColumn column, AppearanceObject appearance, GraphicsCache cache, FooterCellInfoArgs info, Rectangle bounds)
        {
            Column = column; Appearance = appearance; Cache = cache; Info = info; Bounds = bounds;
        }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public FooterCellInfoArgs Info { get; private set; }
        public Rectangle Bounds { get; private set; }
        public bool Handled { get; set; }
    }

    /// <summary>Only taken by an empty handler of the program.</summary>
    public class FilterPopupCheckedListBoxEventArgs : EventArgs { }

    /// <summary>A grid of rows and columns with headers, group rows and a footer.</summary>
    public class GridView : ColumnView
    {
        private int primera;          // first display row shown
        private int desplX;           // horizontal scroll, in pixels
        private GridColumn redimensionando, arrastrando;
        private int inicioX, anchoInicial;
        private Point inicioArrastre;
        private bool movido;
        private Control editor;
        private GridColumn columnaEditor;
        private int filaEditor;
        private string textoInicialEditor;
        private object valorInicialEditor;
        private readonly Timer timerEditor = new Timer();
        private ListBox listaOcultas;
        private bool ajustando;

        public GridView()
        {
            OptionsView = new GridOptionsView(this);
            RowHeight = -1;
            timerEditor.Interval = SystemInformation.DoubleClickTime;
            timerEditor.Tick += (s, e) => { timerEditor.Stop(); AbrirEditor(); };
        }

        public GridOptionsView OptionsView { get; private set; }
        /// <summary>Images for the column headers (GridColumn.ImageIndex).</summary>
        public ImageCollection Images { get; set; }
        private int rowHeight;
        /// <summary>Row height in pixels; -1 for the font's height.</summary>
        public int RowHeight { get { return rowHeight; } set { rowHeight = value; Repintar(true); } }
        /// <summary>The field whose text the preview line shows.</summary>
        public string PreviewFieldName { get; set; }
        /// <summary>Accepted and ignored.</summary>
        public ScrollStyleFlags ScrollStyle { get; set; }
        /// <summary>Accepted and ignored: the horizontal bar shows when the columns are wider than the grid.</summary>
        public ScrollVisibility HorzScrollVisibility { get; set; }
        /// <summary>The column chooser while it is shown; null when hidden.</summary>
        public Form CustomizationForm { get; private set; }

        public event RowStyleEventHandler RowStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;

        private GridControl Grilla { get { return GridControl != null && GridControl.MainView == this ? GridControl : null; } }

        // ---- geometry ------------------------------------------------------------------------

        private Font Fuente { get { return Grilla != null ? Grilla.Font : Control.DefaultFont; } }
        private int AltoEncabezado { get { return Fuente.Height + 8; } }
        private int AltoFila { get { return (RowHeight > 0 ? RowHeight : Fuente.Height + 6) + AltoVistaPrevia; } }
        private int AltoVistaPrevia { get { return OptionsView.ShowPreview && !string.IsNullOrEmpty(PreviewFieldName) ? Fuente.Height + 4 : 0; } }
        private int AltoPie { get { return OptionsView.ShowFooter ? Fuente.Height + 10 : 0; } }

        private Rectangle Contenido
        {
            get
            {
                var c = Grilla;
                int arriba = c.panelBuscar.Visible ? c.panelBuscar.Height : 0;
                return new Rectangle(0, arriba,
                    Math.Max(0, c.ClientSize.Width - (c.vBarra.Visible ? c.vBarra.Width : 0)),
                    Math.Max(0, c.ClientSize.Height - arriba - (c.hBarra.Visible ? c.hBarra.Height : 0)));
            }
        }

        private Rectangle AreaFilas
        {
            get
            {
                var r = Contenido;
                return new Rectangle(r.X, r.Y + AltoEncabezado, r.Width, Math.Max(0, r.Height - AltoEncabezado - AltoPie));
            }
        }

        private int FilasQueCaben { get { return Math.Max(1, AreaFilas.Height / AltoFila); } }

        private struct Celda { public GridColumn Columna; public int X, Ancho; }

        /// <summary>Shown columns with their x (unscrolled, from the content's left) and width.</summary>
        private List<Celda> Celdas(int anchoDisponible)
        {
            var cols = ColumnasMostradas();
            var res = new List<Celda>();
            int total = cols.Sum(c => c.Width);
            int x = 0;
            for (int i = 0; i < cols.Count; i++)
            {
                int w = cols[i].Width;
                if (OptionsView.ColumnAutoWidth && total > 0)
                    w = i == cols.Count - 1 ? Math.Max(cols[i].MinWidth, anchoDisponible - x) : Math.Max(cols[i].MinWidth, (int)((long)cols[i].Width * anchoDisponible / total));
                if (cols[i].MaxWidth > 0) w = Math.Min(w, cols[i].MaxWidth);
                w = Math.Max(w, cols[i].MinWidth);
                res.Add(new Celda { Columna = cols[i], X = x, Ancho = w });
                x += w;
            }
            return res;
        }

        private List<Celda> Celdas() { return Celdas(Contenido.Width); }

        internal override void Repintar(bool disposicion)
        {
            var c = Grilla;
            if (c == null) return;
            if (disposicion)
            {
                Acomodar();
                if (CustomizationForm != null) LlenarOcultas();
            }
            c.Invalidate();
        }

        /// <summary>Places the scroll bars for the rows and columns there are now.</summary>
        internal void Acomodar()
        {
            var c = Grilla;
            if (c == null || ajustando) return;
            ajustando = true;
            try
            {
                int arriba = c.panelBuscar.Visible ? c.panelBuscar.Height : 0;
                int W = c.ClientSize.Width, H = c.ClientSize.Height;
                int vw = SystemInformation.VerticalScrollBarWidth, hh = SystemInformation.HorizontalScrollBarHeight;
                bool v = false, h = false;
                int anchoTotal = 0;
                for (int pasada = 0; pasada < 2; pasada++)
                {
                    int ancho = W - (v ? vw : 0), alto = H - arriba - (h ? hh : 0);
                    anchoTotal = Celdas(ancho).Sum(x => x.Ancho);
                    h = !OptionsView.ColumnAutoWidth && anchoTotal > ancho;
                    v = (long)filas.Count * AltoFila > alto - AltoEncabezado - AltoPie;
                }
                c.vBarra.SetBounds(W - vw, arriba, vw, Math.Max(0, H - arriba - (h ? hh : 0)));
                c.hBarra.SetBounds(0, H - hh, Math.Max(0, W - (v ? vw : 0)), hh);
                c.vBarra.Visible = v;
                c.hBarra.Visible = h;

                int caben = FilasQueCaben;
                primera = Math.Max(0, Math.Min(primera, filas.Count - caben));
                c.vBarra.Minimum = 0;
                c.vBarra.Maximum = Math.Max(0, filas.Count - 1);
                c.vBarra.LargeChange = caben;
                c.vBarra.SmallChange = 1;
                c.vBarra.Value = Math.Min(primera, c.vBarra.Maximum);

                int anchoVisible = Contenido.Width;
                desplX = OptionsView.ColumnAutoWidth ? 0 : Math.Max(0, Math.Min(desplX, anchoTotal - anchoVisible));
                c.hBarra.Minimum = 0;
                c.hBarra.Maximum = Math.Max(0, anchoTotal - 1);
                c.hBarra.LargeChange = Math.Max(1, anchoVisible);
                c.hBarra.SmallChange = 20;
                c.hBarra.Value = Math.Min(desplX, c.hBarra.Maximum);
            }
            finally { ajustando = false; }
        }

        internal void Desplazar(int nuevaPrimera, int nuevoDesplX)
        {
            if (ajustando) return;
            CerrarEditor(true);
            primera = nuevaPrimera;
            desplX = nuevoDesplX;
            Acomodar();
            if (Grilla != null) Grilla.Invalidate();
        }

        internal void Rueda(int delta)
        {
            Desplazar(primera - Math.Sign(delta) * 3, desplX);
        }

        internal override void AsegurarVisible(int rowHandle)
        {
            int i = filas.IndexOf(rowHandle);
            if (i < 0 || Grilla == null) return;
            int caben = FilasQueCaben;
            if (i < primera) primera = i;
            else if (i >= primera + caben) primera = i - caben + 1;
            Acomodar();
        }

        // ---- painting ------------------------------------------------------------------------

        internal void Pintar(Graphics g)
        {
            var cont = Contenido;
            var cols = Celdas();
            var fuente = Fuente;
            using (var linea = new Pen(Color.FromArgb(216, 216, 216)))
            using (var formato = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                g.FillRectangle(Brushes.White, cont);

                // Headers.
                var enc = new Rectangle(cont.X, cont.Y, cont.Width, AltoEncabezado);
                g.SetClip(enc);
                g.FillRectangle(SystemBrushes.Control, enc);
                foreach (var celda in cols)
                {
                    var r = new Rectangle(cont.X + celda.X - desplX, cont.Y, celda.Ancho, AltoEncabezado);
                    if (r.Right < cont.X || r.X > cont.Right) continue;
                    ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
                    var texto = Rectangle.Inflate(r, -4, 0);
                    var col = celda.Columna;
                    if (Images != null && col.ImageIndex >= 0 && col.ImageIndex < Images.Images.Count)
                    {
                        var img = Images.Images[col.ImageIndex];
                        g.DrawImage(img, new Rectangle(texto.X, r.Y + (r.Height - 16) / 2, 16, 16));
                        texto.X += 18; texto.Width -= 18;
                    }
                    if (col.SortOrder != Data.ColumnSortOrder.None)
                    {
                        int cx = r.Right - 10, cy = r.Y + r.Height / 2;
                        var flecha = col.SortOrder == Data.ColumnSortOrder.Ascending
                            ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                            : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
                        g.FillPolygon(Brushes.DimGray, flecha);
                        texto.Width -= 14;
                    }
                    formato.Alignment = StringAlignment.Near;
                    g.DrawString(col.Caption, fuente, Brushes.Black, texto, formato);
                }

                // Rows.
                var area = AreaFilas;
                g.SetClip(area);
                int y = area.Y;
                for (int i = primera; i < filas.Count && y < area.Bottom; i++, y += AltoFila)
                {
                    int h = filas[i];
                    var filaRect = new Rectangle(cont.X, y, cont.Width, AltoFila);
                    bool enfocada = h == FocusedRowHandle;
                    var grupo = Grupo(h);
                    if (grupo != null)
                    {
                        using (var fondoGrupo = new SolidBrush(enfocada ? SystemColors.Highlight : Color.FromArgb(236, 236, 236))) g.FillRectangle(fondoGrupo, filaRect);
                        string texto = grupo.Columna.Caption + ": " + GetRowCellDisplayText(h, grupo.Columna);
                        using (var negrita = new Font(fuente, FontStyle.Bold))
                        {
                            formato.Alignment = StringAlignment.Near;
                            var tr = new Rectangle(filaRect.X + 4 + grupo.Nivel * 16, y, filaRect.Width - 8 - grupo.Nivel * 16, AltoFila);
                            g.DrawString(texto, negrita, enfocada ? SystemBrushes.HighlightText : Brushes.Black, tr, formato);
                        }
                        g.DrawLine(linea, filaRect.X, filaRect.Bottom - 1, filaRect.Right, filaRect.Bottom - 1);
                        continue;
                    }

                    var ap = new AppearanceObject { Font = fuente, BackColor = Color.White, ForeColor = Color.Black };
                    var estilo = RowStyle;
                    if (estilo != null) estilo(this, new RowStyleEventArgs(h, ap));
                    var fuenteFila = ap.Font ?? fuente;
                    using (var fondo = new SolidBrush(enfocada ? SystemColors.Highlight : (ap.BackColor.IsEmpty ? Color.White : ap.BackColor)))
                        g.FillRectangle(fondo, filaRect);
                    using (var tinta = new SolidBrush(enfocada ? SystemColors.HighlightText : (ap.ForeColor.IsEmpty ? Color.Black : ap.ForeColor)))
                    {
                        foreach (var celda in cols)
                        {
                            var r = new Rectangle(cont.X + celda.X - desplX, y, celda.Ancho, AltoFila - AltoVistaPrevia);
                            if (r.Right < cont.X || r.X > cont.Right) continue;
                            var col = celda.Columna;
                            object valor = GetRowCellValue(h, col);
                            if (valor is bool && col.ColumnEdit == null)
                            {
                                ControlPaint.DrawCheckBox(g, new Rectangle(r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13),
                                    ((bool)valor ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                            }
                            else
                            {
                                formato.Alignment = EsNumero(valor) && col.ColumnEdit == null ? StringAlignment.Far : StringAlignment.Near;
                                string texto = TextoValor(col, valor);
                                if (col.ColumnEdit is RepositoryItemHyperLinkEdit)
                                {
                                    using (var subrayada = new Font(fuenteFila, fuenteFila.Style | FontStyle.Underline))
                                        g.DrawString(texto, subrayada, enfocada ? SystemBrushes.HighlightText : Brushes.Blue, Rectangle.Inflate(r, -3, 0), formato);
                                }
                                else g.DrawString(texto, fuenteFila, tinta, Rectangle.Inflate(r, -3, 0), formato);
                            }
                            g.DrawLine(linea, r.Right - 1, r.Y, r.Right - 1, r.Bottom - 1);
                            if (enfocada && col == FocusedColumn) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -1, -1));
                        }
                        if (AltoVistaPrevia > 0)
                        {
                            formato.Alignment = StringAlignment.Near;
                            var previa = new Rectangle(filaRect.X + 16, filaRect.Bottom - AltoVistaPrevia, filaRect.Width - 20, AltoVistaPrevia);
                            g.DrawString(Convert.ToString(ValorFuente(GetDataSourceRowIndex(h), PreviewFieldName)), fuenteFila, tinta, previa, formato);
                        }
                    }
                    g.DrawLine(linea, filaRect.X, filaRect.Bottom - 1, filaRect.Right, filaRect.Bottom - 1);
                }

                // Footer.
                if (OptionsView.ShowFooter)
                {
                    var pie = new Rectangle(cont.X, area.Bottom, cont.Width, AltoPie);
                    g.SetClip(pie);
                    g.FillRectangle(SystemBrushes.Control, pie);
                    foreach (var celda in cols)
                    {
                        var col = celda.Columna;
                        if (col.SummaryItem.SummaryType == Data.SummaryItemType.None) continue;
                        var r = new Rectangle(cont.X + celda.X - desplX + 2, pie.Y + 3, celda.Ancho - 4, pie.Height - 6);
                        if (r.Right < cont.X || r.X > cont.Right) continue;
                        ControlPaint.DrawBorder3D(g, r, Border3DStyle.SunkenOuter);
                        var apPie = new AppearanceObject { Font = fuente, ForeColor = Color.Black, BackColor = SystemColors.Control };
                        apPie.TextOptions.HAlignment = col.SummaryItem.SummaryType == Data.SummaryItemType.Custom ? HorzAlignment.Near : HorzAlignment.Far;
                        var cache = new GraphicsCache(g);
                        var e = new FooterCellCustomDrawEventArgs(col, apPie, cache, new FooterCellInfoArgs(Resumen(col)), Rectangle.Inflate(r, -2, 0));
                        var dibujo = CustomDrawFooterCell;
                        if (dibujo != null) dibujo(this, e);
                        if (!e.Handled)
                            using (var tintaPie = new SolidBrush(apPie.ForeColor))
                            {
                                var alin = apPie.TextOptions.HAlignment;
                                formato.Alignment = alin == HorzAlignment.Far ? StringAlignment.Far : alin == HorzAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
                                g.DrawString(e.Info.DisplayText, apPie.Font ?? fuente, tintaPie, e.Bounds, formato);
                            }
                    }
                }
                g.ResetClip();
                var c = Grilla;
                if (c.vBarra.Visible && c.hBarra.Visible)
                    g.FillRectangle(SystemBrushes.Control, c.vBarra.Left, c.hBarra.Top, c.vBarra.Width, c.hBarra.Height);
            }
        }

        private static bool EsNumero(object v)
        {
            return v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte;
        }

        /// <summary>The footer text of a column, computed over the rows left after filtering.</summary>
        internal string Resumen(GridColumn col)
        {
            var item = col.SummaryItem;
            string formato = string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat;
            if (item.SummaryType == Data.SummaryItemType.Custom)
            {
                // A Custom summary shows only its DisplayFormat filled with an empty text, because
                // this stub has no CustomSummaryCalculate event. In DevExpress that event is where
                // a handler supplies the value of a Custom summary.
                try { return string.Format(formato, ""); } catch (FormatException) { return formato; }
            }
            var valores = new List<object>();
            for (int h = 0; h < DataRowCount; h++)
            {
                var v = GetRowCellValue(h, col);
                if (v != null && !(v is DBNull)) valores.Add(v);
            }
            object resultado;
            Func<object, decimal> numero = v => { try { return Convert.ToDecimal(v, System.Globalization.CultureInfo.CurrentCulture); } catch (Exception) { return 0m; } };
            switch (item.SummaryType)
            {
                case Data.SummaryItemType.Sum: resultado = valores.Sum(numero); break;
                case Data.SummaryItemType.Average: resultado = valores.Count == 0 ? 0m : valores.Average(numero); break;
                case Data.SummaryItemType.Count: resultado = DataRowCount; break;
                case Data.SummaryItemType.Min: resultado = valores.Count == 0 ? null : valores.OrderBy(v => v, Comparer<object>.Create(CompararValores)).First(); break;
                case Data.SummaryItemType.Max: resultado = valores.Count == 0 ? null : valores.OrderBy(v => v, Comparer<object>.Create(CompararValores)).Last(); break;
                default: return "";
            }
            try { return string.Format(System.Globalization.CultureInfo.CurrentCulture, formato, resultado); }
            catch (FormatException) { return formato; }
        }

        // ---- hit testing and mouse -----------------------------------------------------------

        private enum Zona { Nada, Encabezado, Fila, Pie }

        private struct Golpe { public Zona Zona; public int Handle; public GridColumn Columna, Borde; }

        private Golpe Probar(Point p)
        {
            var g = new Golpe { Handle = GridControl.InvalidRowHandle };
            var cont = Contenido;
            if (!cont.Contains(p)) return g;
            foreach (var celda in Celdas())
            {
                int x = cont.X + celda.X - desplX;
                if (p.X >= x && p.X < x + celda.Ancho) g.Columna = celda.Columna;
                if (Math.Abs(p.X - (x + celda.Ancho)) <= 3) g.Borde = celda.Columna;
            }
            var area = AreaFilas;
            if (p.Y < area.Y) g.Zona = Zona.Encabezado;
            else if (p.Y >= area.Bottom) g.Zona = OptionsView.ShowFooter ? Zona.Pie : Zona.Nada;
            else
            {
                int i = primera + (p.Y - area.Y) / AltoFila;
                if (i < filas.Count) { g.Zona = Zona.Fila; g.Handle = filas[i]; }
            }
            return g;
        }

        internal void RatonAbajo(MouseEventArgs e)
        {
            CerrarEditor(true);
            if (e.Button != MouseButtons.Left) return;
            var g = Probar(e.Location);
            if (g.Zona == Zona.Encabezado)
            {
                if (g.Borde != null)
                {
                    redimensionando = g.Borde;
                    inicioX = e.X;
                    anchoInicial = Celdas().First(c => c.Columna == g.Borde).Ancho;
                }
                else if (g.Columna != null)
                {
                    arrastrando = g.Columna;
                    inicioArrastre = e.Location;
                    movido = false;
                }
            }
            else if (g.Zona == Zona.Fila)
            {
                bool yaEnfocada = g.Handle == FocusedRowHandle && g.Columna != null && g.Columna == FocusedColumn;
                FocusedRowHandle = g.Handle;
                if (g.Columna != null) FocusedColumn = g.Columna;
                timerEditor.Stop();
                if (e.Clicks == 1 && yaEnfocada) timerEditor.Start();
            }
        }

        internal void RatonMovido(MouseEventArgs e)
        {
            var c = Grilla;
            if (redimensionando != null)
            {
                redimensionando.Width = Math.Max(redimensionando.MinWidth, anchoInicial + e.X - inicioX);
                return;
            }
            if (arrastrando != null)
            {
                if (Math.Abs(e.X - inicioArrastre.X) + Math.Abs(e.Y - inicioArrastre.Y) > 4) movido = true;
                c.Cursor = movido ? Cursors.Hand : Cursors.Default;
                return;
            }
            var g = Probar(e.Location);
            c.Cursor = g.Zona == Zona.Encabezado && g.Borde != null ? Cursors.VSplit : Cursors.Default;
        }

        internal void RatonArriba(MouseEventArgs e)
        {
            var c = Grilla;
            if (redimensionando != null) { redimensionando = null; return; }
            if (arrastrando != null)
            {
                var col = arrastrando;
                arrastrando = null;
                c.Cursor = Cursors.Default;
                if (!movido)
                {
                    var orden = col.SortOrder == Data.ColumnSortOrder.Ascending ? Data.ColumnSortOrder.Descending : Data.ColumnSortOrder.Ascending;
                    foreach (var x in Columns) if (!agrupadas.Contains(x)) x.SortOrder = Data.ColumnSortOrder.None;
                    col.SortOrder = orden;
                    ActualizarFilas(false);
                    return;
                }
                var pantalla = c.PointToScreen(e.Location);
                if (CustomizationForm != null && CustomizationForm.Bounds.Contains(pantalla)) { col.Visible = false; return; }
                var g = Probar(e.Location);
                if (g.Zona == Zona.Encabezado && g.Columna != null && g.Columna != col) col.VisibleIndex = g.Columna.VisibleIndex;
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                var g = Probar(e.Location);
                var info = new GridHitInfo { InRow = g.Zona == Zona.Fila, RowHandle = g.Zona == Zona.Fila ? g.Handle : GridControl.InvalidRowHandle };
                var args = new PopupMenuShowingEventArgs(info);
                var h = PopupMenuShowing;
                if (h != null) h(this, args);
                if (args.Menu != null && args.Menu.Items.Count > 0) args.Menu.Show(c, e.Location);
            }
        }

        internal void DobleClic() { timerEditor.Stop(); }

        /// <summary>A character typed on the focused cell opens its editor with that character.</summary>
        internal void Caracter(char letra)
        {
            if (char.IsControl(letra) || editor != null) return;
            AbrirEditor();
            var caja = editor as TextBox;
            if (caja != null) { caja.Text = letra.ToString(); caja.SelectionStart = 1; }
        }

        /// <summary>Keys the grid handles after its KeyDown handlers: arrows, pages, Home/End, Enter/F2 to edit.</summary>
        internal bool Tecla(Keys tecla)
        {
            int i = filas.IndexOf(FocusedRowHandle);
            int destino = i;
            switch (tecla)
            {
                case Keys.Up: destino = i - 1; break;
                case Keys.Down: destino = i + 1; break;
                case Keys.PageUp: destino = i - FilasQueCaben; break;
                case Keys.PageDown: destino = i + FilasQueCaben; break;
                case Keys.Home: destino = 0; break;
                case Keys.End: destino = filas.Count - 1; break;
                case Keys.Left:
                case Keys.Right:
                    {
                        var cols = ColumnasMostradas();
                        int c = cols.IndexOf(FocusedColumn) + (tecla == Keys.Left ? -1 : 1);
                        if (c >= 0 && c < cols.Count) FocusedColumn = cols[c];
                        return true;
                    }
                case Keys.Enter:
                case Keys.F2:
                    AbrirEditor();
                    return true;
                default: return false;
            }
            if (filas.Count > 0) FocusedRowHandle = filas[Math.Max(0, Math.Min(filas.Count - 1, destino))];
            return true;
        }

        // ---- editing -------------------------------------------------------------------------

        private sealed class ElementoLookup
        {
            public object Valor;
            public string Texto;
            public override string ToString() { return Texto; }
        }

        private static List<ElementoLookup> ElementosLookup(RepositoryItemLookUpEdit lk)
        {
            var res = new List<ElementoLookup>();
            var l = lk.DataSource == null ? null : ListBindingHelper.GetList(lk.DataSource) as IList;
            if (l == null) return res;
            var props = ListBindingHelper.GetListItemProperties(l);
            var pValor = string.IsNullOrEmpty(lk.ValueMember) ? null : props.Find(lk.ValueMember, true);
            var pTexto = string.IsNullOrEmpty(lk.DisplayMember) ? null : props.Find(lk.DisplayMember, true);
            foreach (var item in l)
                res.Add(new ElementoLookup
                {
                    Valor = pValor != null ? pValor.GetValue(item) : item,
                    Texto = Convert.ToString(pTexto != null ? pTexto.GetValue(item) : item)
                });
            return res;
        }

        private Rectangle RectCelda(int rowHandle, GridColumn col)
        {
            int i = filas.IndexOf(rowHandle) - primera;
            var area = AreaFilas;
            if (i < 0 || i >= FilasQueCaben) return Rectangle.Empty;
            foreach (var celda in Celdas())
                if (celda.Columna == col)
                {
                    var r = new Rectangle(area.X + celda.X - desplX, area.Y + i * AltoFila, celda.Ancho, AltoFila);
                    return Rectangle.Intersect(r, area);
                }
            return Rectangle.Empty;
        }

        private void AbrirEditor()
        {
            var c = Grilla;
            var col = FocusedColumn;
            int h = FocusedRowHandle;
            if (c == null || editor != null || !OptionsBehavior.Editable || col == null || !col.OptionsColumn.AllowEdit || !EsFilaDatos(h)) return;
            var pd = Propiedad(col.FieldName);
            if (pd == null || pd.IsReadOnly) return;
            AsegurarVisible(h);
            var r = RectCelda(h, col);
            if (r.Width <= 0 || r.Height <= 0) return;
            columnaEditor = col;
            filaEditor = h;
            object valor = GetRowCellValue(h, col);
            if (col.ColumnEdit == null && (Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType) == typeof(bool))
            {
                // A check box cell toggles instead of opening a text box.
                SetRowCellValue(h, col, !(valor is bool && (bool)valor));
                return;
            }
            var lk = col.ColumnEdit as RepositoryItemLookUpEdit;
            if (lk != null)
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = c.Font, Bounds = r };
                foreach (var item in ElementosLookup(lk))
                {
                    combo.Items.Add(item);
                    if (CompararValores(item.Valor, valor) == 0) combo.SelectedItem = item;
                }
                valorInicialEditor = valor;
                // Closing the list (picking a row, Enter, or clicking away) ends the edit; the
                // chosen row's value is written when it differs.
                combo.DropDownClosed += (s, e) => c.BeginInvoke(new Action(() => { if (editor == combo) CerrarEditor(true); }));
                combo.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Escape) CerrarEditor(false);
                    else if (e.KeyCode == Keys.Enter) CerrarEditor(true);
                };
                editor = combo;
            }
            else
            {
                textoInicialEditor = valor == null || valor is DBNull ? "" : Convert.ToString(valor, System.Globalization.CultureInfo.CurrentCulture);
                var caja = new TextBox { Font = c.Font, Bounds = r, BorderStyle = BorderStyle.FixedSingle, Text = textoInicialEditor };
                caja.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter) { e.Handled = true; CerrarEditor(true); }
                    else if (e.KeyCode == Keys.Escape) { e.Handled = true; CerrarEditor(false); }
                };
                editor = caja;
            }
            editor.Leave += (s, e) => CerrarEditor(true);
            c.Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            var cb = editor as ComboBox;
            if (cb != null) cb.DroppedDown = true;
            else ((TextBox)editor).SelectAll();
        }

        /// <summary>Closes the in-place editor; a changed text or lookup choice is written to the row
        /// (a text that doesn't convert to the field's type is dropped with a beep).</summary>
        internal void CerrarEditor(bool guardar)
        {
            var ed = editor;
            if (ed == null) return;
            editor = null;
            var caja = ed as TextBox;
            var elegido = ed is ComboBox ? ((ComboBox)ed).SelectedItem as ElementoLookup : null;
            bool cambio = caja != null ? caja.Text != textoInicialEditor : elegido != null && CompararValores(elegido.Valor, valorInicialEditor) != 0;
            if (guardar && cambio)
            {
                try { SetRowCellValue(filaEditor, columnaEditor, caja != null ? caja.Text : elegido.Valor); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException || ex is NotSupportedException)
                {
                    System.Media.SystemSounds.Beep.Play();
                }
            }
            var c = Grilla;
            if (c != null)
            {
                c.Controls.Remove(ed);
                c.Focus();
                c.Invalidate();
            }
            ed.Dispose();
        }

        // ---- best fit and customization ------------------------------------------------------

        /// <summary>Sets each shown column's width to fit its caption and the texts of its rows.</summary>
        public void BestFitColumns()
        {
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                var fuente = Fuente;
                foreach (var col in ColumnasMostradas())
                {
                    int ancho = (int)Math.Ceiling(g.MeasureString(col.Caption, fuente).Width) + 16;
                    if (Images != null && col.ImageIndex >= 0) ancho += 18;
                    // Only the first 2000 data rows are measured. DevExpress measures every row
                    // unless OptionsView.BestFitMaxRowCount sets a limit.
                    for (int h = 0; h < Math.Min(DataRowCount, 2000); h++)
                        ancho = Math.Max(ancho, (int)Math.Ceiling(g.MeasureString(GetRowCellDisplayText(h, col), fuente).Width) + 10);
                    col.Width = ancho;
                }
            }
        }

        /// <summary>Shows the column chooser: a small window listing the hidden columns; double click
        /// one, or drag it onto the grid, to show it; drag a header onto it to hide that column.</summary>
        public void ShowCustomization()
        {
            if (CustomizationForm != null) { CustomizationForm.Activate(); return; }
            var c = Grilla;
            var forma = new Form
            {
                Text = "Personalización",
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(200, 260),
            };
            listaOcultas = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            forma.Controls.Add(listaOcultas);
            GridColumn arrastrada = null;
            listaOcultas.DoubleClick += (s, e) =>
            {
                var col = listaOcultas.SelectedItem as GridColumn;
                if (col != null) col.Visible = true;
            };
            listaOcultas.MouseDown += (s, e) =>
            {
                int i = listaOcultas.IndexFromPoint(e.Location);
                arrastrada = e.Button == MouseButtons.Left && i >= 0 ? (GridColumn)listaOcultas.Items[i] : null;
            };
            listaOcultas.MouseUp += (s, e) =>
            {
                var col = arrastrada;
                arrastrada = null;
                if (col == null || Grilla == null) return;
                var punto = Grilla.PointToClient(Cursor.Position);
                if (!Grilla.ClientRectangle.Contains(punto)) return;
                var destino = Probar(punto).Columna;
                col.VisibleIndex = destino != null ? destino.VisibleIndex : visibles.Count;
            };
            forma.FormClosed += (s, e) => { CustomizationForm = null; listaOcultas = null; };
            if (c != null)
            {
                var abajoDerecha = c.PointToScreen(new Point(c.ClientSize.Width, c.ClientSize.Height));
                forma.Location = new Point(abajoDerecha.X - forma.Width, abajoDerecha.Y - forma.Height);
            }
            CustomizationForm = forma;
            LlenarOcultas();
            var duena = c != null ? c.FindForm() : null;
            if (duena != null) forma.Show(duena); else forma.Show();
        }

        public void HideCustomization()
        {
            if (CustomizationForm != null) CustomizationForm.Close();
        }

        private void LlenarOcultas()
        {
            if (listaOcultas == null) return;
            listaOcultas.BeginUpdate();
            listaOcultas.Items.Clear();
            foreach (var col in Columns.Where(x => !x.Visible).OrderBy(x => x.Caption, StringComparer.CurrentCultureIgnoreCase))
                listaOcultas.Items.Add(col);
            listaOcultas.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { timerEditor.Dispose(); HideCustomization(); }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What a right click hit: a row (and which) or something else.</summary>
    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public int RowHandle { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>The footer cell being painted.</summary>
    public class FooterCellInfoArgs
    {
        internal FooterCellInfoArgs(string displayText) { DisplayText = displayText; }
        public string DisplayText { get; private set; }
    }
}
