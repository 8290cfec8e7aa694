// Stand-in for DevExpress.XtraEditors.Repository: the editor settings that Form1 hands to the ribbon's
// BarEditItems (Edit), the property grid's rows (RowEdit) and the grid's columns (ColumnEdit).
// Form1 fills RepositoryItemComboBox.Items with report, state and operation-type objects, sets
// DropDownRows and, through a cast to RepositoryItemButtonEdit, TextEditStyle; it configures
// RepositoryItemLookUpEdit (Columns.Clear/AddRange, DisplayMember, ValueMember, DataSource) whose
// GetDisplayText turns an id into its name, and handles the client lookup's ButtonClick; the
// designer declares RepositoryItemDateEdit, TextEdit, MemoEdit and CheckEdit (and the never-shown
// TrackBar and ProgressBar) and registers them with RepositoryItems.AddRange.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        /// <summary>The editor control that edits values with these settings (a text box unless a
        /// derived item says otherwise).</summary>
        internal virtual BaseEdit CrearControlEditor() { return new TextEdit(); }
    }

    /// <summary>A list of repository items kept by a ribbon or a property grid.</summary>
    public class RepositoryItemCollection : IEnumerable<RepositoryItem>
    {
        private readonly List<RepositoryItem> lista = new List<RepositoryItem>();

        public void Add(RepositoryItem item) { lista.Add(item); }
        public void AddRange(RepositoryItem[] items) { lista.AddRange(items); }

        public IEnumerator<RepositoryItem> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>Character shown instead of each typed one (a password); '\0' shows the text.</summary>
        public char PasswordChar { get; set; }

        internal override BaseEdit CrearControlEditor() { return new TextEdit(this); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal override BaseEdit CrearControlEditor() { return new MemoEdit(this); }
    }

    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
        internal override BaseEdit CrearControlEditor() { return new DateEdit(this); }

        public override string GetDisplayText(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("d", CultureInfo.CurrentCulture) : base.GetDisplayText(value);
        }
    }

    /// <summary>A text editor with buttons at its right; a click on a button raises ButtonClick.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection botones = new EditorButtonCollection();

        public EditorButtonCollection Buttons { get { return botones; } }
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        internal void AlPulsarBoton(object editor, EditorButton boton)
        {
            if (ButtonClick != null) ButtonClick(editor, new ButtonPressedEventArgs(boton));
        }
    }

    /// <summary>A drop-down list of objects (shown with ToString()); the edit value is the chosen object.</summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();

        public RepositoryItemComboBox() { DropDownRows = 7; }

        public ComboBoxItemCollection Items { get { return items; } }
        public int DropDownRows { get; set; }

        internal override BaseEdit CrearControlEditor() { return new ComboBoxEdit(this); }
    }

    /// <summary>A drop-down of the DataSource rows; shows DisplayMember, edits ValueMember.</summary>
    public partial class RepositoryItemLookUpEdit
    {
        private readonly LookUpColumnInfoCollection columnas = new LookUpColumnInfoCollection();
        private readonly EditorButtonCollection botones = new EditorButtonCollection();

        public LookUpColumnInfoCollection Columns { get { return columnas; } }
        public EditorButtonCollection Buttons { get { return botones; } }
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        internal override BaseEdit CrearControlEditor() { return new LookUpEdit(this); }

        /// <summary>The DisplayMember of the row whose ValueMember equals the value; NullText for
        /// no value; the value itself when no row matches (or there is no data source).</summary>
        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText ?? "";
            foreach (object fila in Filas())
                if (MismoValor(ValorDe(fila), value)) return TextoDe(fila);
            // A value no row holds shows as empty once there is a list to look it up in.
            return DataSource == null ? base.GetDisplayText(value) : NullText ?? "";
        }

        internal void AlPulsarBoton(object editor, EditorButton boton)
        {
            if (ButtonClick != null) ButtonClick(editor, new ButtonPressedEventArgs(boton));
        }

        /// <summary>The rows of the DataSource: a DataTable's rows, a list's objects.</summary>
        internal IList Filas()
        {
            var tabla = DataSource as DataTable;
            if (tabla != null) return tabla.DefaultView;
            var fuente = DataSource as IListSource;
            if (fuente != null) return fuente.GetList();
            var lista = DataSource as IList;
            if (lista != null) return lista;
            var resultado = new ArrayList();
            var enumerable = DataSource as IEnumerable;
            if (enumerable != null) foreach (object o in enumerable) resultado.Add(o);
            return resultado;
        }

        internal object ValorDe(object fila) { return string.IsNullOrEmpty(ValueMember) ? fila : Campo(fila, ValueMember); }

        internal string TextoDe(object fila)
        {
            object texto = string.IsNullOrEmpty(DisplayMember) ? fila : Campo(fila, DisplayMember);
            return texto == null || texto is DBNull ? "" : Convert.ToString(texto);
        }

        /// <summary>A field of a row (property of an object, column of a DataRowView).</summary>
        internal static object Campo(object fila, string campo)
        {
            var propiedad = TypeDescriptor.GetProperties(fila).Find(campo, true);
            return propiedad == null ? null : propiedad.GetValue(fila);
        }

        /// <summary>Compares ids of different numeric types (int, decimal, long) by value.</summary>
        internal static bool MismoValor(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (EsNumero(a) && EsNumero(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        private static bool EsNumero(object o)
        {
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Decimal: case TypeCode.Double: case TypeCode.Single:
                    return true;
                default:
                    return false;
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem { }

    /// <summary>Declared by the designer, never configured nor shown.</summary>
    public class RepositoryItemTrackBar : RepositoryItem { }

    /// <summary>Declared by the designer, never configured nor shown.</summary>
    public class RepositoryItemProgressBar : RepositoryItem { }
}
