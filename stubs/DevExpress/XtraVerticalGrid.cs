// Stand-in for DevExpress.XtraVerticalGrid: the property grids in Form1's edit popups.
// propertyGridControl1 gets a CARATULA_EDICION as SelectedObject, two lookups through
// RepositoryItems.Add, and then GetRowByFieldName("ID_RESPONSABLE" / "ID_ESTADO_DESPACHO" /
// "DESPACHO") to set Properties.RowEdit and Properties.ReadOnly; the designer's CategoryRows and
// EditorRows (edr*, Visible toggled by the code) hold Caption, FieldName and RowEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid
{
    using DevExpress.XtraVerticalGrid.Rows;

    /// <summary>Rows of caption + editor that read and write the SelectedObject's properties.</summary>
    public class PropertyGridControl : Panel
    {
        private const int AltoFila = 22;
        private readonly VGridRows rows;
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private object selectedObject;
        private bool pendiente;

        public PropertyGridControl()
        {
            rows = new VGridRows(this, null);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public VGridRows Rows { get { return rows; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }

        /// <summary>
        /// Only the rows added to Rows are shown, so an object selected into a grid with no rows
        /// gives an empty panel in this stub; DevExpress builds rows from the object's properties
        /// when none are defined.
        /// </summary>
        public object SelectedObject
        {
            get { return selectedObject; }
            set { selectedObject = value; Invalidar(); }
        }

        /// <summary>The first row (child rows included) bound to the field, or null.</summary>
        public BaseRow GetRowByFieldName(string fieldName) { return Buscar(rows, fieldName); }

        private static BaseRow Buscar(VGridRows lista, string fieldName)
        {
            foreach (BaseRow row in lista)
            {
                if (row.Properties.FieldName == fieldName) return row;
                BaseRow hijo = Buscar(row.ChildRows, fieldName);
                if (hijo != null) return hijo;
            }
            return null;
        }

        /// <summary>Shows the rows again once the current event is over.</summary>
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

        /// <summary>
        /// Every change to a row, its properties or SelectedObject makes this dispose and recreate
        /// all labels and editors, so an editor being typed in is replaced. DevExpress keeps its
        /// in-place editor.
        /// </summary>
        private void Reconstruir()
        {
            if (!pendiente || IsDisposed) return;
            pendiente = false;
            SuspendLayout();
            var viejos = new List<Control>();
            foreach (Control c in Controls) viejos.Add(c);
            Controls.Clear();
            foreach (Control c in viejos) c.Dispose();
            int y = AutoScrollPosition.Y;
            foreach (BaseRow row in rows) Poner(row, 0, ref y);
            ResumeLayout(true);
        }

        /// <summary>Shows a visible row and its child rows under it; a hidden row hides its children.</summary>
        private void Poner(BaseRow row, int nivel, ref int y)
        {
            if (!row.Visible) return;
            int ancho = ClientSize.Width;
            int sangria = nivel * 12;
            string titulo = row.Properties.Caption ?? row.Properties.FieldName ?? "";
            if (row is CategoryRow)
            {
                Controls.Add(new Label
                {
                    Text = titulo,
                    Font = new Font(Font, FontStyle.Bold),
                    BackColor = Color.FromArgb(225, 230, 238),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Bounds = new Rectangle(sangria, y, ancho - sangria, AltoFila),
                    Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
                });
                y += AltoFila + 1;
            }
            else
            {
                int anchoTitulo = Math.Max(80, ancho * 2 / 5);
                BaseEdit editor = CrearEditor(row);
                Controls.Add(new Label
                {
                    Text = titulo,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Bounds = new Rectangle(sangria + 4, y, anchoTitulo - sangria - 4, AltoFila),
                });
                editor.Bounds = new Rectangle(anchoTitulo, y, ancho - anchoTitulo, Math.Max(editor.Height, AltoFila));
                editor.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                Controls.Add(editor);
                y += editor.Height + 1;
            }
            foreach (BaseRow hijo in row.ChildRows) Poner(hijo, nivel + 1, ref y);
        }

        /// <summary>The RowEdit's editor (a text box without one), showing the property's value
        /// and writing the user's edits back, converted to the property's type.</summary>
        private BaseEdit CrearEditor(BaseRow row)
        {
            RepositoryItem edit = row.Properties.RowEdit;
            BaseEdit editor = edit != null ? edit.CrearControlEditor() : new TextEdit();
            object objeto = selectedObject;
            PropertyDescriptor propiedad = objeto == null || string.IsNullOrEmpty(row.Properties.FieldName)
                ? null : TypeDescriptor.GetProperties(objeto).Find(row.Properties.FieldName, true);
            if (propiedad != null) editor.EditValue = propiedad.GetValue(objeto);
            editor.MostrarValor();
            editor.SoloLectura = propiedad == null || propiedad.IsReadOnly || row.Properties.ReadOnly;
            if (propiedad != null)
                editor.EditValueChanged += delegate { Escribir(propiedad, objeto, editor.EditValue); };
            return editor;
        }

        private static void Escribir(PropertyDescriptor propiedad, object objeto, object valor)
        {
            Type tipo = propiedad.PropertyType;
            Type basico = Nullable.GetUnderlyingType(tipo) ?? tipo;
            var texto = valor as string;
            if (texto != null && basico != typeof(string) && texto.Trim() == "") valor = null;
            if (valor == null)
            {
                if (!tipo.IsValueType || basico != tipo) propiedad.SetValue(objeto, null);
                return;
            }
            if (!basico.IsInstanceOfType(valor))
            {
                try
                {
                    valor = texto != null
                        ? TypeDescriptor.GetConverter(basico).ConvertFromString(null, CultureInfo.CurrentCulture, texto)
                        : Convert.ChangeType(valor, basico, CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    // A failed conversion is dropped without any message in this stub. DevExpress
                    // marks the cell as holding an invalid value instead of silently keeping the
                    // old one.
                    return; // not (yet) a value of the property's type: keep the old one
                }
            }
            propiedad.SetValue(objeto, valor);
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A row of a property grid, with its child rows shown under it.</summary>
    public class BaseRow
    {
        private readonly VGridRows childRows;
        private readonly RowProperties properties;
        private bool visible = true;

        protected BaseRow()
        {
            childRows = new VGridRows(null, this);
            properties = new RowProperties(this);
        }

        internal PropertyGridControl Grid { get; set; }
        internal BaseRow Padre { get; set; }

        public string Name { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Invalidar(); } }
        public RowProperties Properties { get { return properties; } }
        public VGridRows ChildRows { get { return childRows; } }

        internal void Invalidar()
        {
            if (Padre != null) Padre.Invalidar();
            else if (Grid != null) Grid.Invalidar();
        }
    }

    /// <summary>A caption that heads its child rows.</summary>
    public class CategoryRow : BaseRow { }

    /// <summary>A caption and the editor of the SelectedObject's property named FieldName.</summary>
    public class EditorRow : BaseRow { }

    public class RowProperties
    {
        private readonly BaseRow row;
        private string caption;
        private string fieldName;
        private RepositoryItem rowEdit;
        private bool readOnly;

        internal RowProperties(BaseRow row) { this.row = row; }

        public string Caption { get { return caption; } set { caption = value; row.Invalidar(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value; row.Invalidar(); } }
        public RepositoryItem RowEdit { get { return rowEdit; } set { rowEdit = value; row.Invalidar(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; row.Invalidar(); } }
    }

    /// <summary>The rows of a grid or the child rows of a row.</summary>
    public class VGridRows : IEnumerable<BaseRow>
    {
        private readonly PropertyGridControl grid;
        private readonly BaseRow padre;
        private readonly List<BaseRow> lista = new List<BaseRow>();

        internal VGridRows(PropertyGridControl grid, BaseRow padre) { this.grid = grid; this.padre = padre; }

        public void AddRange(BaseRow[] rows)
        {
            foreach (BaseRow row in rows)
            {
                row.Grid = grid;
                row.Padre = padre;
                lista.Add(row);
            }
            if (padre != null) padre.Invalidar();
            else grid.Invalidar();
        }

        public IEnumerator<BaseRow> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }
}
