// Stand-in for the DevExpress.XtraEditors controls of Form1: the search panel's DateEdits (dteDesde,
// dteHasta: DateTime, Text) and ComboBoxEdits (cboFechaInicial.Properties.Items, SelectedItem,
// SelectedIndex; the other cbo* read by Text, KeyPress runs the query on Enter), the CheckButton
// chkAvanzado (Checked, Text, CheckedChanged), SimpleButtons (Enabled, Click), LabelControls,
// PanelControls (Top, Visible, hosting the charts form), and the
// editors that the ribbon's BarEditItems and the property grid's rows show for their repository
// items (text, memo, date, combo and lookup editors with EditValue / EditValueChanged).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor: a text box with optional buttons at its right, editing EditValue.</summary>
    public class BaseEdit : Control
    {
        private object valor;
        private bool mostrando;
        private bool soloLectura;
        private Desplegable desplegable;
        private readonly List<Button> botones = new List<Button>();
        internal readonly TextBox caja;

        internal BaseEdit(RepositoryItem repositorio)
        {
            Repositorio = repositorio;
            caja = new TextBox { Dock = DockStyle.Fill };
            Controls.Add(caja);
            caja.TextChanged += delegate { if (!mostrando) AlEscribir(caja.Text); };
            caja.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            caja.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) AlTerminarEdicion(); };
            caja.Leave += delegate { AlTerminarEdicion(); };
            caja.Enter += delegate
            {
                AplicarSoloLectura();
                if (Entrando != null) Entrando(this, EventArgs.Empty);
            };
            caja.MouseDown += delegate { if (Pulsado != null) Pulsado(this, EventArgs.Empty); };
            Size = new Size(100, caja.PreferredHeight);
            AplicarSoloLectura();
        }

        internal RepositoryItem Repositorio { get; private set; }

        public event EventHandler EditValueChanged;

        /// <summary>Raised when the text box gets the focus (the user starts editing).</summary>
        internal event EventHandler Entrando;
        /// <summary>Raised when the user presses the mouse on the text box or a button.</summary>
        internal event EventHandler Pulsado;

        public virtual object EditValue
        {
            get { return valor; }
            set
            {
                if (value is DBNull) value = null;
                if (Equals(valor, value)) return;
                valor = value;
                MostrarValor();
                AlCambiarValor();
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            if (EditValueChanged != null) EditValueChanged(this, e);
        }

        /// <summary>The text the user sees and types.</summary>
        public override string Text
        {
            get { return caja == null ? base.Text : caja.Text; }
            set
            {
                if (caja == null) { base.Text = value; return; }
                caja.Text = value ?? "";
                AlTerminarEdicion();
            }
        }

        /// <summary>Set by a read-only property-grid row or a cancelled ShowingEditor.</summary>
        internal bool SoloLectura
        {
            get { return soloLectura; }
            set { soloLectura = value; AplicarSoloLectura(); }
        }

        private void AplicarSoloLectura()
        {
            caja.ReadOnly = soloLectura || !TextoEditable;
            caja.BackColor = soloLectura ? SystemColors.Control : SystemColors.Window;
            foreach (Button b in botones) b.Enabled = !soloLectura;
        }

        /// <summary>Whether the user may type into the text box.</summary>
        internal virtual bool TextoEditable { get { return true; } }

        /// <summary>Shows the text of the current value in the text box.</summary>
        internal void MostrarValor()
        {
            string texto = Repositorio.GetDisplayText(valor);
            if (caja.Text == texto) return;
            mostrando = true;
            caja.Text = texto;
            mostrando = false;
        }

        /// <summary>The user typed: a text editor takes the text as its value at once.</summary>
        internal virtual void AlEscribir(string texto) { }

        /// <summary>The user left the box or pressed Enter: editors that parse text do it here.</summary>
        internal virtual void AlTerminarEdicion() { }

        internal virtual void AlCambiarValor() { }

        /// <summary>Adds a button at the right of the text box, after the ones already there.</summary>
        internal void AgregarBoton(string texto, Action click)
        {
            var boton = new BotonEditor { Text = texto, Dock = DockStyle.Right, Width = texto.Length > 1 ? TextRenderer.MeasureText(texto, Font).Width + 12 : 20, FlatStyle = FlatStyle.Flat, TabStop = false };
            boton.Click += delegate { if (!soloLectura) click(); };
            boton.MouseDown += delegate { if (Pulsado != null) Pulsado(this, EventArgs.Empty); };
            Controls.Add(boton);
            botones.Add(boton);
        }

        /// <summary>Adds the buttons of the repository item that are not its drop-down button.</summary>
        internal void AgregarBotones(EditorButtonCollection coleccion, Action<EditorButton> click)
        {
            foreach (EditorButton b in coleccion)
            {
                if (b.Kind == ButtonPredefines.Combo) continue;
                EditorButton esteBoton = b;
                AgregarBoton(b.Texto, delegate { click(esteBoton); });
            }
        }

        /// <summary>Shows a control as a drop-down below the editor.</summary>
        internal void Desplegar(Control contenido)
        {
            Plegar();
            var anfitrion = new ToolStripControlHost(contenido) { AutoSize = false, Size = contenido.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            desplegable = new Desplegable { Padding = Padding.Empty, AutoSize = true };
            desplegable.Items.Add(anfitrion);
            var este = desplegable;
            este.Closed += delegate
            {
                if (desplegable == este) desplegable = null;
                if (IsHandleCreated) BeginInvoke((MethodInvoker)este.Dispose);
            };
            desplegable.Show(this, new Point(0, Height));
            contenido.Focus();
        }

        internal void Plegar()
        {
            if (desplegable == null) return;
            var cerrar = desplegable;
            desplegable = null;
            cerrar.Cerrar();
        }

        /// <summary>A drop-down that leaves the keys (but Escape) to the control it shows, and gives
        /// the keyboard back when it closes: Mono's ToolStripDropDown keeps every key while shown
        /// and keeps the keyboard after a Close() that no item click or outside click began.</summary>
        private class Desplegable : ToolStripDropDown
        {
            protected override bool ProcessDialogKey(Keys keyData) { return keyData == Keys.Escape && base.ProcessDialogKey(keyData); }

            internal void Cerrar()
            {
                OnItemClicked(new ToolStripItemClickedEventArgs(Items[0]));
                Close();
            }
        }

        /// <summary>Mono shrinks a multi-line box to its first height when its window is
        /// created; docking it again gives it the editor's height back.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (caja.Multiline) PerformLayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (!caja.Multiline) Height = caja.PreferredHeight;
        }
    }

    /// <summary>An editor's button; paints its own caption, which Mono's Button leaves out
    /// when the button is as low as a text box.</summary>
    internal class BotonEditor : Button
    {
        private bool pintando;

        public override string Text
        {
            get { return pintando ? "" : base.Text; }
            set { base.Text = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            pintando = true;
            try { base.OnPaint(e); }
            finally { pintando = false; }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>A text box; EditValue is its text.</summary>
    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit propiedades) : base(propiedades)
        {
            var conBotones = propiedades as RepositoryItemButtonEdit;
            if (conBotones != null) AgregarBotones(conBotones.Buttons, b => conBotones.AlPulsarBoton(this, b));
        }

        public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)Repositorio; } }

        internal override void AlEscribir(string texto) { EditValue = texto; }

        /// <summary>The designer sets Properties.PasswordChar after construction; it applies when shown.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            caja.PasswordChar = Properties.PasswordChar;
        }
    }

    /// <summary>A multi-line text box; EditValue is its text.</summary>
    public class MemoEdit : BaseEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }

        internal MemoEdit(RepositoryItemMemoEdit propiedades) : base(propiedades)
        {
            caja.Multiline = true;
            caja.ScrollBars = ScrollBars.Vertical;
            caja.AcceptsReturn = true;
            Height = 60;
        }

        public RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)Repositorio; } }

        internal override void AlEscribir(string texto) { EditValue = texto; }
    }

    /// <summary>A date typed as text or picked from a drop-down calendar; EditValue is a DateTime or null.</summary>
    public class DateEdit : BaseEdit
    {
        public DateEdit() : this(new RepositoryItemDateEdit()) { }

        internal DateEdit(RepositoryItemDateEdit propiedades) : base(propiedades)
        {
            AgregarBoton(new EditorButton(ButtonPredefines.Combo).Texto, MostrarCalendario);
        }

        public RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)Repositorio; } }

        /// <summary>The date shown, DateTime.MinValue when empty.</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>Empty text clears the date; a date in the current culture sets it; anything
        /// else is dropped and the previous date shown again.</summary>
        internal override void AlTerminarEdicion()
        {
            DateTime fecha;
            if (caja.Text.Trim() == "") EditValue = null;
            else if (DateTime.TryParse(caja.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out fecha)) EditValue = fecha;
            MostrarValor();
        }

        private void MostrarCalendario()
        {
            var calendario = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime) calendario.SetDate(DateTime);
            calendario.Size = calendario.PreferredSize;
            calendario.DateSelected += delegate (object s, DateRangeEventArgs e)
            {
                EditValue = e.Start.Date;
                Plegar();
            };
            Desplegar(calendario);
        }
    }

    /// <summary>A drop-down list of Properties.Items; EditValue is the chosen object (or the typed text).</summary>
    public class ComboBoxEdit : BaseEdit
    {
        private int indiceAnterior = -1;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        internal ComboBoxEdit(RepositoryItemComboBox propiedades) : base(propiedades)
        {
            AgregarBoton(new EditorButton(ButtonPredefines.Combo).Texto, MostrarLista);
            AgregarBotones(propiedades.Buttons, b => propiedades.AlPulsarBoton(this, b));
        }

        public RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)Repositorio; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
        }

        internal override bool TextoEditable { get { return Properties.TextEditStyle == TextEditStyles.Standard; } }

        internal override void AlEscribir(string texto) { if (TextoEditable) EditValue = texto; }

        internal override void AlCambiarValor()
        {
            int indice = SelectedIndex;
            if (indice == indiceAnterior) return;
            indiceAnterior = indice;
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void MostrarLista()
        {
            var lista = new ListBox { Font = Font, IntegralHeight = false, BorderStyle = BorderStyle.None };
            foreach (object item in Properties.Items) lista.Items.Add(item);
            int filas = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7));
            lista.Size = new Size(Math.Max(Width, 80), filas * lista.ItemHeight + 4);
            lista.SelectedIndex = SelectedIndex;
            Action elegir = delegate
            {
                if (lista.SelectedIndex >= 0) EditValue = Properties.Items[lista.SelectedIndex];
                Plegar();
            };
            lista.MouseClick += delegate { elegir(); };
            lista.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) elegir(); };
            Desplegar(lista);
        }
    }

    /// <summary>A drop-down of the DataSource rows of Properties; shows the DisplayMember of the
    /// row whose ValueMember is EditValue.</summary>
    public class LookUpEdit : BaseEdit
    {
        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }

        internal LookUpEdit(RepositoryItemLookUpEdit propiedades) : base(propiedades)
        {
            AgregarBoton(new EditorButton(ButtonPredefines.Combo).Texto, MostrarFilas);
            AgregarBotones(propiedades.Buttons, b => propiedades.AlPulsarBoton(this, b));
        }

        public RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)Repositorio; } }

        internal override bool TextoEditable { get { return false; } }

        private void MostrarFilas()
        {
            var filas = Properties.Filas();
            var lista = new ListView { Font = Font, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            var campos = new List<string>();
            foreach (LookUpColumnInfo c in Properties.Columns) campos.Add(c.FieldName);
            if (campos.Count == 0) campos.Add(Properties.DisplayMember);
            int ancho = Math.Max(Width, Properties.PopupWidth);
            foreach (LookUpColumnInfo c in Properties.Columns) lista.Columns.Add(c.Caption ?? c.FieldName, (ancho - 24) / campos.Count);
            if (Properties.Columns.Count == 0) lista.Columns.Add(Properties.DisplayMember ?? "", ancho - 24);
            foreach (object fila in filas)
            {
                var textos = new List<string>();
                foreach (string campo in campos)
                {
                    object v = string.IsNullOrEmpty(campo) ? fila : RepositoryItemLookUpEdit.Campo(fila, campo);
                    textos.Add(v == null || v is DBNull ? "" : Convert.ToString(v));
                }
                var elemento = new ListViewItem(textos.ToArray()) { Tag = fila };
                lista.Items.Add(elemento);
                if (RepositoryItemLookUpEdit.MismoValor(Properties.ValorDe(fila), EditValue)) elemento.Selected = true;
            }
            int visibles = Math.Max(1, Math.Min(filas.Count, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7));
            lista.Size = new Size(ancho, visibles * (Font.Height + 5) + Font.Height + 14);
            Action elegir = delegate
            {
                if (lista.SelectedItems.Count > 0) EditValue = Properties.ValorDe(lista.SelectedItems[0].Tag);
                Plegar();
            };
            lista.MouseClick += delegate { elegir(); };
            lista.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) elegir(); };
            Desplegar(lista);
        }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class SimpleButton : Button { }

    /// <summary>A button that stays pressed while Checked.</summary>
    public class CheckButton : CheckBox
    {
        public CheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }
    }

    public class PanelControl : Panel
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
    }

    public class XtraForm : Form { }
}
