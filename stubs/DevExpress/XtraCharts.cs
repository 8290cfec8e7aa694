// Stand-in for DevExpress XtraCharts (ChartControl and its series, points and titles), drawn with
// plain GDI+ on a Windows Forms control. Only the members the project calls: bar series are drawn
// as bars with argument labels and values, pie series as a pie with a legend; the control repaints
// whenever its series, their points or its titles change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Draws the chart itself with GDI+ in OnPaint, unlike DevExpress, which renders through its
    /// own diagram, axis and legend model. Adding a point, adding or clearing series, or adding or
    /// clearing titles raises the internal Cambio events, which pass up to the control and repaint
    /// it. Titles take strips off the top of the client area. The remaining width is split evenly:
    /// one region holds all bar series together, and each pie series gets a region of its own.
    /// ViewType has only Bar and Pie here, while the DevExpress enum has many more view types.
    /// </summary>
    public enum ViewType { Bar, Pie }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values ?? new double[0];
        }

        public object Argument { get; set; }
        public double[] Values { get; set; }

        internal double Valor { get { return Values != null && Values.Length > 0 ? Values[0] : 0; } }
        internal string TextoArgumento { get { return Convert.ToString(Argument, CultureInfo.CurrentCulture) ?? ""; } }
    }

    public class SeriesPointCollection : IEnumerable<SeriesPoint>
    {
        private readonly List<SeriesPoint> puntos = new List<SeriesPoint>();
        internal event EventHandler Cambio;

        public int Count { get { return puntos.Count; } }
        public SeriesPoint this[int index] { get { return puntos[index]; } }

        public void Add(SeriesPoint point)
        {
            if (point == null) throw new ArgumentNullException("point");
            puntos.Add(point);
            if (Cambio != null) Cambio(this, EventArgs.Empty);
        }

        public IEnumerator<SeriesPoint> GetEnumerator() { return puntos.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return puntos.GetEnumerator(); }
    }

    public class Series
    {
        public Series(string name, ViewType viewType)
        {
            Name = name;
            TipoVista = viewType;
            Points = new SeriesPointCollection();
            Points.Cambio += (s, e) => { if (Cambio != null) Cambio(this, EventArgs.Empty); };
        }

        public string Name { get; set; }
        public SeriesPointCollection Points { get; private set; }

        internal ViewType TipoVista { get; private set; }
        internal event EventHandler Cambio;
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly List<Series> series = new List<Series>();
        internal event EventHandler Cambio;

        public int Count { get { return series.Count; } }
        public Series this[int index] { get { return series[index]; } }

        public void Add(Series item)
        {
            if (item == null) throw new ArgumentNullException("item");
            series.Add(item);
            item.Cambio += AlCambiarSerie;
            AlCambiarSerie(this, EventArgs.Empty);
        }

        public void Clear()
        {
            foreach (Series s in series) s.Cambio -= AlCambiarSerie;
            series.Clear();
            AlCambiarSerie(this, EventArgs.Empty);
        }

        private void AlCambiarSerie(object sender, EventArgs e)
        {
            if (Cambio != null) Cambio(this, EventArgs.Empty);
        }

        public IEnumerator<Series> GetEnumerator() { return series.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return series.GetEnumerator(); }
    }

    public class ChartTitleCollection : IEnumerable<ChartTitle>
    {
        private readonly List<ChartTitle> titulos = new List<ChartTitle>();
        internal event EventHandler Cambio;

        public void Add(ChartTitle title)
        {
            if (title == null) throw new ArgumentNullException("title");
            titulos.Add(title);
            if (Cambio != null) Cambio(this, EventArgs.Empty);
        }

        public void Clear()
        {
            titulos.Clear();
            if (Cambio != null) Cambio(this, EventArgs.Empty);
        }

        public IEnumerator<ChartTitle> GetEnumerator() { return titulos.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return titulos.GetEnumerator(); }
    }

    public class ChartControl : Control
    {
        private static readonly Color[] paleta =
        {
            Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89),
            Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70),
            Color.FromArgb(44, 77, 117), Color.FromArgb(119, 44, 42), Color.FromArgb(95, 117, 48),
            Color.FromArgb(190, 160, 40)
        };

        public ChartControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Series = new SeriesCollection();
            Titles = new ChartTitleCollection();
            Series.Cambio += (s, e) => Invalidate();
            Titles.Cambio += (s, e) => Invalidate();
        }

        public SeriesCollection Series { get; private set; }
        public ChartTitleCollection Titles { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            Rectangle area = Rectangle.Inflate(ClientRectangle, -8, -8);

            using (var fuenteTitulo = new Font(Font.FontFamily, Font.Size * 1.4f, FontStyle.Bold))
            {
                foreach (ChartTitle titulo in Titles)
                {
                    string texto = titulo.Text ?? "";
                    if (texto.Length == 0) continue;
                    int alto = (int)Math.Ceiling(g.MeasureString(texto, fuenteTitulo, area.Width).Height);
                    var formato = new StringFormat { Alignment = StringAlignment.Center };
                    using (var pincel = new SolidBrush(ForeColor))
                        g.DrawString(texto, fuenteTitulo, pincel, new RectangleF(area.X, area.Y, area.Width, alto), formato);
                    area = new Rectangle(area.X, area.Y + alto + 4, area.Width, Math.Max(0, area.Height - alto - 4));
                }
            }

            var barras = new List<Series>();
            var tortas = new List<Series>();
            foreach (Series s in Series)
                (s.TipoVista == ViewType.Pie ? tortas : barras).Add(s);

            int regiones = (barras.Count > 0 ? 1 : 0) + tortas.Count;
            if (regiones == 0 || area.Width < 20 || area.Height < 20)
            {
                DibujarSinDatos(g, area);
                return;
            }

            int ancho = area.Width / regiones;
            int x = area.X;
            if (barras.Count > 0)
            {
                DibujarBarras(g, new Rectangle(x, area.Y, ancho, area.Height), barras);
                x += ancho;
            }
            foreach (Series torta in tortas)
            {
                DibujarTorta(g, new Rectangle(x, area.Y, ancho, area.Height), torta, tortas.Count > 1);
                x += ancho;
            }
        }

        private void DibujarSinDatos(Graphics g, Rectangle area)
        {
            var formato = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            using (var pincel = new SolidBrush(SystemColors.GrayText))
                g.DrawString("No hay datos para mostrar", Font, pincel, area, formato);
        }

        private static string Numero(double valor)
        {
            return valor.ToString("#,0.##", CultureInfo.CurrentCulture);
        }

        /// <summary>Step of about a fifth of the range, rounded to 1, 2 or 5 times a power of ten.</summary>
        private static double PasoEscala(double rango)
        {
            if (rango <= 0) return 1;
            double bruto = rango / 5;
            double potencia = Math.Pow(10, Math.Floor(Math.Log10(bruto)));
            double relativo = bruto / potencia;
            return (relativo <= 1 ? 1 : relativo <= 2 ? 2 : relativo <= 5 ? 5 : 10) * potencia;
        }

        private void DibujarBarras(Graphics g, Rectangle area, List<Series> series)
        {
            // Arguments in order of first appearance across the series; each series gets its own
            // bar inside the argument's group.
            var argumentos = new List<string>();
            double maximo = 0, minimo = 0;
            foreach (Series s in series)
                foreach (SeriesPoint p in s.Points)
                {
                    if (!argumentos.Contains(p.TextoArgumento)) argumentos.Add(p.TextoArgumento);
                    maximo = Math.Max(maximo, p.Valor);
                    minimo = Math.Min(minimo, p.Valor);
                }
            if (argumentos.Count == 0)
            {
                DibujarSinDatos(g, area);
                return;
            }

            double paso = PasoEscala(maximo - minimo);
            double tope = Math.Ceiling(maximo / paso) * paso;
            double piso = Math.Floor(minimo / paso) * paso;
            if (tope == piso) tope = piso + paso;

            // Legend line on top when there is more than one series.
            int altoTexto = (int)Math.Ceiling(g.MeasureString("Ag", Font).Height);
            if (series.Count > 1)
            {
                int lx = area.X;
                for (int i = 0; i < series.Count; i++)
                {
                    string nombre = series[i].Name ?? "";
                    using (var pincel = new SolidBrush(paleta[i % paleta.Length]))
                        g.FillRectangle(pincel, lx, area.Y + 3, 10, 10);
                    using (var pincel = new SolidBrush(ForeColor))
                        g.DrawString(nombre, Font, pincel, lx + 13, area.Y);
                    lx += 13 + (int)g.MeasureString(nombre, Font).Width + 12;
                }
                area = new Rectangle(area.X, area.Y + altoTexto + 4, area.Width, Math.Max(0, area.Height - altoTexto - 4));
            }

            int anchoEje = 0;
            for (double v = piso; v <= tope + paso / 2; v += paso)
                anchoEje = Math.Max(anchoEje, (int)Math.Ceiling(g.MeasureString(Numero(v), Font).Width));
            var diagrama = new Rectangle(area.X + anchoEje + 6, area.Y + altoTexto + 2,
                Math.Max(1, area.Width - anchoEje - 6), Math.Max(1, area.Height - 3 * altoTexto - 6));
            Func<double, float> y = v => (float)(diagrama.Bottom - (v - piso) / (tope - piso) * diagrama.Height);

            using (var lapizGrilla = new Pen(Color.FromArgb(225, 225, 225)))
            using (var lapizEje = new Pen(Color.Gray))
            using (var pincelTexto = new SolidBrush(ForeColor))
            {
                var formatoEje = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                for (double v = piso; v <= tope + paso / 2; v += paso)
                {
                    float yv = y(v);
                    g.DrawLine(lapizGrilla, diagrama.Left, yv, diagrama.Right, yv);
                    g.DrawString(Numero(v), Font, pincelTexto, new RectangleF(area.X, yv - altoTexto, anchoEje + 2, 2 * altoTexto), formatoEje);
                }
                g.DrawLine(lapizEje, diagrama.Left, diagrama.Top, diagrama.Left, diagrama.Bottom);
                g.DrawLine(lapizEje, diagrama.Left, y(0), diagrama.Right, y(0));

                float anchoGrupo = (float)diagrama.Width / argumentos.Count;
                float anchoBarra = anchoGrupo * 0.7f / series.Count;
                var formatoCentro = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                for (int a = 0; a < argumentos.Count; a++)
                {
                    float xGrupo = diagrama.Left + a * anchoGrupo;
                    g.DrawString(argumentos[a], Font, pincelTexto,
                        new RectangleF(xGrupo, diagrama.Bottom + 3, anchoGrupo, 2 * altoTexto + 2), formatoCentro);
                    for (int i = 0; i < series.Count; i++)
                    {
                        SeriesPoint punto = null;
                        foreach (SeriesPoint p in series[i].Points)
                            if (p.TextoArgumento == argumentos[a]) { punto = p; break; }
                        if (punto == null) continue;

                        float xb = xGrupo + anchoGrupo * 0.15f + i * anchoBarra;
                        float y0 = y(0), yv = y(punto.Valor);
                        var barra = new RectangleF(xb, Math.Min(y0, yv), Math.Max(1, anchoBarra - 2), Math.Abs(y0 - yv));
                        using (var pincel = new SolidBrush(paleta[i % paleta.Length]))
                            g.FillRectangle(pincel, barra);
                        float yEtiqueta = punto.Valor >= 0 ? barra.Top - altoTexto : barra.Bottom;
                        g.DrawString(Numero(punto.Valor), Font, pincelTexto,
                            new RectangleF(xb - anchoBarra, yEtiqueta, 3 * anchoBarra, altoTexto), formatoCentro);
                    }
                }
            }
        }

        private void DibujarTorta(Graphics g, Rectangle area, Series serie, bool conNombre)
        {
            int altoTexto = (int)Math.Ceiling(g.MeasureString("Ag", Font).Height);
            using (var pincelTexto = new SolidBrush(ForeColor))
            {
                if (conNombre && !string.IsNullOrEmpty(serie.Name))
                {
                    g.DrawString(serie.Name, Font, pincelTexto, new RectangleF(area.X, area.Y, area.Width, altoTexto),
                        new StringFormat { Alignment = StringAlignment.Center });
                    area = new Rectangle(area.X, area.Y + altoTexto + 2, area.Width, Math.Max(0, area.Height - altoTexto - 2));
                }

                // Only positive values make slices.
                var puntos = new List<SeriesPoint>();
                double total = 0;
                foreach (SeriesPoint p in serie.Points)
                    if (p.Valor > 0) { puntos.Add(p); total += p.Valor; }
                if (total <= 0)
                {
                    DibujarSinDatos(g, area);
                    return;
                }

                // Legend on the right, pie in the square that remains on the left.
                int anchoLeyenda = 0;
                var textos = new List<string>();
                foreach (SeriesPoint p in puntos)
                {
                    string texto = p.TextoArgumento + ": " + Numero(p.Valor);
                    textos.Add(texto);
                    anchoLeyenda = Math.Max(anchoLeyenda, (int)Math.Ceiling(g.MeasureString(texto, Font).Width) + 16);
                }
                anchoLeyenda = Math.Min(anchoLeyenda, area.Width / 2);
                int lado = Math.Max(10, Math.Min(area.Width - anchoLeyenda - 12, area.Height) - 4);
                int margen = Math.Max(4, (area.Width - lado - 12 - anchoLeyenda) / 2);
                var circulo = new Rectangle(area.X + margen, area.Y + (area.Height - lado) / 2, lado, lado);

                float angulo = -90;
                var formatoCentro = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                using (var pincelBlanco = new SolidBrush(Color.White))
                using (var lapizBorde = new Pen(Color.White, 1.5f))
                {
                    for (int i = 0; i < puntos.Count; i++)
                    {
                        float barrido = (float)(puntos[i].Valor / total * 360);
                        using (var pincel = new SolidBrush(paleta[i % paleta.Length]))
                            g.FillPie(pincel, circulo, angulo, barrido);
                        g.DrawPie(lapizBorde, circulo, angulo, barrido);
                        if (barrido >= 15)
                        {
                            double medio = (angulo + barrido / 2) * Math.PI / 180;
                            float r = lado * 0.33f;
                            float cx = circulo.X + lado / 2f + (float)(Math.Cos(medio) * r);
                            float cy = circulo.Y + lado / 2f + (float)(Math.Sin(medio) * r);
                            string porcentaje = (puntos[i].Valor / total).ToString("P0", CultureInfo.CurrentCulture);
                            g.DrawString(porcentaje, Font, pincelBlanco, new RectangleF(cx - 40, cy - altoTexto, 80, 2 * altoTexto), formatoCentro);
                        }
                        angulo += barrido;
                    }
                }

                int xl = circulo.Right + 12;
                int yl = area.Y + Math.Max(0, (area.Height - puntos.Count * (altoTexto + 2)) / 2);
                var formatoLeyenda = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                for (int i = 0; i < puntos.Count; i++)
                {
                    using (var pincel = new SolidBrush(paleta[i % paleta.Length]))
                        g.FillRectangle(pincel, xl, yl + (altoTexto - 10) / 2, 10, 10);
                    g.DrawString(textos[i], Font, pincelTexto, new RectangleF(xl + 14, yl, Math.Max(1, area.Right - xl - 14), altoTexto), formatoLeyenda);
                    yl += altoTexto + 2;
                }
            }
        }
    }
}
