// Stands in for DevExpress.XtraGrid.Views.Base (BaseView, ColumnView and their event args),
// written from the program's calls: the data side of the grid view. It reads the bound List<T>
// or DataTable, keeps the columns, filters (ActiveFilterString and the find panel), sorts and
// groups the rows, maps row handles to list rows, keeps the focused row (FocusedRowChanged),
// writes edited values back, and saves/restores the layout in the registry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Microsoft.Win32;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always, Never }

    /// <summary>A view shown by a GridControl.</summary>
    public class BaseView : Component
    {
        private GridControl gridControl;

        public string Name { get; set; }
        public object Tag { get; set; }

        /// <summary>The control showing this view; setting it makes this the control's MainView when it has none.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
                else AlCambiarOrigen(true);
            }
        }

        /// <summary>Called when the control's DataSource (or the control) changes.</summary>
        internal virtual void AlCambiarOrigen(bool nuevo) { }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle; Column = column; Value = value;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        internal FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    /// <summary>Only taken by an empty handler of the program.</summary>
    public class CustomColumnDataEventArgs : EventArgs { }

    /// <summary>Only taken by an empty handler of the program.</summary>
    public class FilterControlEventArgs : EventArgs { }

    public class ColumnViewOptionsBehavior
    {
        internal ColumnViewOptionsBehavior() { Editable = true; KeepFocusedRowOnUpdate = true; }
        /// <summary>Whether cells of columns with AllowEdit can be edited.</summary>
        public bool Editable { get; set; }
        /// <summary>After a refresh, focus the same list row (true) or the same position (false).</summary>
        public bool KeepFocusedRowOnUpdate { get; set; }
    }

    public class ColumnViewOptionsFind
    {
        private readonly ColumnView view;
        private bool alwaysVisible;
        internal ColumnViewOptionsFind(ColumnView view) { this.view = view; }

        /// <summary>Shows the find panel: a text box above the rows that keeps only rows containing its text.</summary>
        public bool AlwaysVisible
        {
            get { return alwaysVisible; }
            set { alwaysVisible = value; view.AlCambiarPanelBuscar(); }
        }
    }

    /// <summary>The view's filter (ActiveFilter).</summary>
    public class ViewFilter
    {
        private readonly ColumnView view;
        internal ViewFilter(ColumnView view) { this.view = view; }
        public void Clear() { view.ActiveFilterString = ""; }
    }

    /// <summary>A view of rows and columns over the control's DataSource.</summary>
    public class ColumnView : BaseView
    {
        internal readonly List<GridColumn> visibles = new List<GridColumn>();
        internal readonly List<GridColumn> agrupadas = new List<GridColumn>();
        internal IList lista;
        private Dictionary<string, PropertyDescriptor> propiedades = new Dictionary<string, PropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
        private int[] indices = new int[0];
        /// <summary>What is drawn, top to bottom: data row handles (&gt;= 0) and group row handles (&lt; 0).</summary>
        internal readonly List<int> filas = new List<int>();
        /// <summary>Group rows: handle -(i+1) is grupos[i].</summary>
        internal readonly List<GrupoFila> grupos = new List<GrupoFila>();
        private string filtroTexto = "";
        private FiltroCriterio filtro;
        internal string textoBuscar = "";
        private int foco = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;

        internal sealed class GrupoFila
        {
            public int Nivel;
            public GridColumn Columna;
            public int PrimeraFila;
        }

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new ColumnViewOptionsBehavior();
            OptionsFind = new ColumnViewOptionsFind(this);
            ActiveFilter = new ViewFilter(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; private set; }
        public ColumnViewOptionsFind OptionsFind { get; private set; }
        public ViewFilter ActiveFilter { get; private set; }

        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>Raised after binding, filtering and refreshing.</summary>
        public event EventHandler RowCountChanged;
        /// <summary>Raised when another row gets the focus and when a new data source is bound.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        private void AvisarFoco(int anterior)
        {
            var h = FocusedRowChanged;
            if (h != null) h(this, new FocusedRowChangedEventArgs(anterior, foco));
        }

        // ---- binding -------------------------------------------------------------------------

        internal override void AlCambiarOrigen(bool nuevo)
        {
            object origen = GridControl != null && GridControl.MainView == this ? GridControl.DataSource : null;
            lista = origen == null ? null : ListBindingHelper.GetList(origen) as IList;
            propiedades = new Dictionary<string, PropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
            if (lista != null)
            {
                var campos = new List<PropertyDescriptor>();
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(lista))
                {
                    // Child lists (detail relations) are not columns.
                    if (pd.PropertyType != typeof(string) && pd.PropertyType != typeof(byte[]) && typeof(IList).IsAssignableFrom(pd.PropertyType)) continue;
                    if (!propiedades.ContainsKey(pd.Name)) { propiedades[pd.Name] = pd; campos.Add(pd); }
                }
                if (Columns.Count == 0)
                    foreach (var pd in campos) Columns.AddVisible(pd.Name);
            }
            ActualizarFilas(nuevo);
        }

        internal PropertyDescriptor Propiedad(string campo)
        {
            PropertyDescriptor pd;
            return campo != null && propiedades.TryGetValue(campo, out pd) ? pd : null;
        }

        /// <summary>The value of a field in a row of the bound list.</summary>
        internal object ValorFuente(int indiceLista, string campo)
        {
            var pd = Propiedad(campo);
            return pd == null ? null : pd.GetValue(lista[indiceLista]);
        }

        // ---- rows ----------------------------------------------------------------------------

        /// <summary>Refilters, resorts and regroups the rows, keeps the focus and raises RowCountChanged.</summary>
        internal void ActualizarFilas(bool nuevoOrigen)
        {
            int focoAnterior = foco;
            int fuenteAnterior = GetDataSourceRowIndex(foco);

            var pasan = new List<int>();
            if (lista != null)
            {
                string buscar = (textoBuscar ?? "").Trim();
                var enPantalla = visibles.ToList();
                for (int i = 0; i < lista.Count; i++)
                {
                    int fila = i;
                    if (filtro != null && !filtro.Cumple(c => ValorFuente(fila, c))) continue;
                    if (buscar.Length > 0 && !enPantalla.Any(c => TextoValor(c, ValorFuente(fila, c.FieldName)).IndexOf(buscar, StringComparison.CurrentCultureIgnoreCase) >= 0)) continue;
                    pasan.Add(i);
                }
                var orden = agrupadas.Concat(Columns.Where(c => c.SortOrder != Data.ColumnSortOrder.None && !agrupadas.Contains(c))).ToList();
                if (orden.Count > 0)
                {
                    IOrderedEnumerable<int> ordenado = null;
                    foreach (var col in orden)
                    {
                        var c = col;
                        int signo = c.SortOrder == Data.ColumnSortOrder.Descending ? -1 : 1;
                        var comparador = Comparer<object>.Create((a, b) => signo * CompararValores(a, b));
                        ordenado = ordenado == null
                            ? pasan.OrderBy(i => ValorFuente(i, c.FieldName), comparador)
                            : ordenado.ThenBy(i => ValorFuente(i, c.FieldName), comparador);
                    }
                    pasan = ordenado.ToList();
                }
            }
            indices = pasan.ToArray();

            filas.Clear();
            grupos.Clear();
            for (int h = 0; h < indices.Length; h++)
            {
                for (int nivel = 0; nivel < agrupadas.Count; nivel++)
                {
                    var col = agrupadas[nivel];
                    bool nuevoGrupo = h == 0 || CompararValores(ValorFuente(indices[h], col.FieldName), ValorFuente(indices[h - 1], col.FieldName)) != 0;
                    if (!nuevoGrupo)
                        for (int n = 0; n < nivel && !nuevoGrupo; n++)
                            nuevoGrupo = CompararValores(ValorFuente(indices[h], agrupadas[n].FieldName), ValorFuente(indices[h - 1], agrupadas[n].FieldName)) != 0;
                    if (nuevoGrupo)
                    {
                        grupos.Add(new GrupoFila { Nivel = nivel, Columna = col, PrimeraFila = h });
                        filas.Add(-grupos.Count);
                    }
                }
                filas.Add(h);
            }

            int nuevo = GridControl.InvalidRowHandle;
            if (!nuevoOrigen)
            {
                if (OptionsBehavior.KeepFocusedRowOnUpdate && fuenteAnterior >= 0)
                {
                    int h = Array.IndexOf(indices, fuenteAnterior);
                    if (h >= 0) nuevo = h;
                }
                if (nuevo == GridControl.InvalidRowHandle && filas.Contains(focoAnterior)) nuevo = focoAnterior;
                if (nuevo == GridControl.InvalidRowHandle && focoAnterior >= 0 && indices.Length > 0) nuevo = Math.Min(focoAnterior, indices.Length - 1);
            }
            if (nuevo == GridControl.InvalidRowHandle && filas.Count > 0) nuevo = filas[0];
            foco = nuevo;

            Repintar(true);
            AsegurarVisible(foco);
            var h2 = RowCountChanged;
            if (h2 != null) h2(this, EventArgs.Empty);
            if (nuevoOrigen || foco != focoAnterior) AvisarFoco(focoAnterior);
        }

        internal static int CompararValores(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : (na ? -1 : 1);
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return FiltroCriterio.Comparar(a, b) ?? 0;
        }

        internal bool EsFilaDatos(int rowHandle) { return rowHandle >= 0 && rowHandle < indices.Length; }

        internal GrupoFila Grupo(int rowHandle)
        {
            int i = -rowHandle - 1;
            return rowHandle < 0 && i < grupos.Count ? grupos[i] : null;
        }

        /// <summary>Rows left after filtering (group rows not counted).</summary>
        public int DataRowCount { get { return indices.Length; } }

        public int FocusedRowHandle
        {
            get { return foco; }
            set
            {
                if (!filas.Contains(value)) return;
                int anterior = foco;
                foco = value;
                AsegurarVisible(foco);
                Repintar(false);
                if (anterior != value) AvisarFoco(anterior);
            }
        }

        /// <summary>The focused column; the first shown column until one is clicked.</summary>
        public GridColumn FocusedColumn
        {
            get
            {
                var mostradas = ColumnasMostradas();
                if (focusedColumn != null && mostradas.Contains(focusedColumn)) return focusedColumn;
                return mostradas.Count > 0 ? mostradas[0] : null;
            }
            set { focusedColumn = value; Repintar(false); }
        }

        /// <summary>Visible columns in order, less the grouping ones (which show as group rows).</summary>
        internal List<GridColumn> ColumnasMostradas() { return visibles.Where(c => !agrupadas.Contains(c)).ToList(); }

        /// <summary>
        /// Returns at most the focused row handle and keeps no selection of its own; DevExpress
        /// returns every selected row when multiple selection is turned on, and the focused row
        /// only when it is off.
        /// </summary>
        public int[] GetSelectedRows()
        {
            return foco == GridControl.InvalidRowHandle ? new int[0] : new[] { foco };
        }

        /// <summary>Index in the bound list of the row with this handle (after sorting and filtering).</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            return EsFilaDatos(rowHandle) ? indices[rowHandle] : GridControl.InvalidRowHandle;
        }

        /// <summary>The bound object of a row (a DataRowView for a DataTable).</summary>
        public object GetRow(int rowHandle)
        {
            return EsFilaDatos(rowHandle) ? lista[indices[rowHandle]] : null;
        }

        /// <summary>The DataRow of a row when a DataTable is bound, else null.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            var fila = GetRow(rowHandle);
            var vista = fila as DataRowView;
            return vista != null ? vista.Row : fila as DataRow;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            if (EsFilaDatos(rowHandle)) return ValorFuente(indices[rowHandle], column.FieldName);
            var g = Grupo(rowHandle);
            return g != null && g.Columna == column ? ValorFuente(indices[g.PrimeraFila], column.FieldName) : null;
        }

        /// <summary>The text the cell shows: a lookup's display member, dates as short dates.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            return TextoValor(column, GetRowCellValue(rowHandle, column));
        }

        internal static string TextoValor(GridColumn column, object valor)
        {
            if (column.ColumnEdit != null && !(column.ColumnEdit is RepositoryItemHyperLinkEdit)) return column.ColumnEdit.GetDisplayText(valor) ?? "";
            if (valor == null || valor is DBNull) return "";
            // Dates always show as short dates in the current culture, and other values use plain
            // culture conversion; the column's DisplayFormat is never applied here, unlike
            // DevExpress, which formats the cell text with it.
            if (valor is DateTime) return ((DateTime)valor).ToString("d", CultureInfo.CurrentCulture);
            return Convert.ToString(valor, CultureInfo.CurrentCulture);
        }

        /// <summary>Writes the value into the bound object or DataRow and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !EsFilaDatos(rowHandle)) return;
            var pd = Propiedad(column.FieldName);
            if (pd == null || pd.IsReadOnly) return;
            object valor = Convertir(value, pd.PropertyType);
            object item = lista[indices[rowHandle]];
            var vista = item as DataRowView;
            if (vista != null) vista.Row[pd.Name] = valor ?? DBNull.Value;
            else pd.SetValue(item, valor);
            Repintar(false);
            var h = CellValueChanged;
            if (h != null) h(this, new CellValueChangedEventArgs(rowHandle, column, valor));
        }

        private static object Convertir(object valor, Type tipo)
        {
            Type baseTipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            if (valor == null || valor is DBNull || (valor is string && ((string)valor).Length == 0 && baseTipo != typeof(string)))
            {
                if (baseTipo.IsValueType && baseTipo == tipo && tipo != typeof(DBNull)) throw new FormatException("A value is required.");
                return null;
            }
            if (baseTipo.IsInstanceOfType(valor) || baseTipo == typeof(object)) return valor;
            if (valor is string) return TypeDescriptor.GetConverter(baseTipo).ConvertFromString(null, CultureInfo.CurrentCulture, (string)valor);
            return Convert.ChangeType(valor, baseTipo, CultureInfo.CurrentCulture);
        }

        public void RefreshData() { ActualizarFilas(false); }

        public void ClearColumnsFilter() { ActiveFilterString = ""; }

        /// <summary>The filter in DevExpress criteria syntax ([Campo] = 'x' And [N] &gt; 5 ...); empty for none.</summary>
        public string ActiveFilterString
        {
            get { return filtroTexto; }
            set
            {
                string texto = value ?? "";
                filtro = texto.Trim().Length == 0 ? null : FiltroCriterio.Parse(texto);
                filtroTexto = texto;
                ActualizarFilas(false);
            }
        }

        internal void CambiarTextoBuscar(string texto)
        {
            if (texto == textoBuscar) return;
            textoBuscar = texto ?? "";
            ActualizarFilas(false);
        }

        internal void AlCambiarPanelBuscar()
        {
            if (!OptionsFind.AlwaysVisible && textoBuscar.Length > 0) CambiarTextoBuscar("");
            if (GridControl != null) GridControl.MostrarPanelBuscar(OptionsFind.AlwaysVisible);
        }

        internal virtual void Repintar(bool disposicion) { }
        internal virtual void AsegurarVisible(int rowHandle) { }

        // ---- layout --------------------------------------------------------------------------

        private static string RutaRegistro(string clave)
        {
            const string raiz = "HKEY_CURRENT_USER\\";
            if (clave.StartsWith(raiz, StringComparison.OrdinalIgnoreCase)) clave = clave.Substring(raiz.Length);
            return clave.StartsWith("Software\\", StringComparison.OrdinalIgnoreCase) ? clave : "Software\\" + clave;
        }

        /// <summary>Saves the columns' visibility, order, width, caption, grouping and sort, and the
        /// filter, under HKEY_CURRENT_USER\Software\key. A null or empty key saves nothing.</summary>
        public void SaveLayoutToRegistry(string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            string ruta = RutaRegistro(path);
            Registry.CurrentUser.DeleteSubKeyTree(ruta, false);
            using (var clave = Registry.CurrentUser.CreateSubKey(ruta))
            {
                clave.SetValue("ActiveFilterString", ActiveFilterString);
                int i = 0;
                foreach (var col in Columns)
                {
                    using (var c = clave.CreateSubKey("Columna" + (i++).ToString("000")))
                    {
                        c.SetValue("FieldName", col.FieldName ?? "");
                        c.SetValue("Caption", col.Caption ?? "");
                        c.SetValue("VisibleIndex", col.VisibleIndex);
                        c.SetValue("Width", col.Width);
                        c.SetValue("GroupIndex", col.GroupIndex);
                        c.SetValue("SortOrder", (int)col.SortOrder);
                    }
                }
            }
        }

        /// <summary>Applies a layout saved by SaveLayoutToRegistry to the columns with the same field
        /// names; a missing key or a null one changes nothing.</summary>
        public void RestoreLayoutFromRegistry(string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            using (var clave = Registry.CurrentUser.OpenSubKey(RutaRegistro(path)))
            {
                if (clave == null) return;
                var usadas = new List<GridColumn>();
                var orden = new List<KeyValuePair<int, GridColumn>>();
                var grupos = new List<KeyValuePair<int, GridColumn>>();
                foreach (string nombre in clave.GetSubKeyNames().OrderBy(n => n, StringComparer.Ordinal))
                {
                    using (var c = clave.OpenSubKey(nombre))
                    {
                        string campo = Convert.ToString(c.GetValue("FieldName"));
                        var col = Columns.FirstOrDefault(x => string.Equals(x.FieldName, campo, StringComparison.OrdinalIgnoreCase) && !usadas.Contains(x));
                        if (col == null) continue;
                        usadas.Add(col);
                        col.Caption = Convert.ToString(c.GetValue("Caption", col.Caption));
                        col.Width = Convert.ToInt32(c.GetValue("Width", col.Width));
                        col.SortOrder = (Data.ColumnSortOrder)Convert.ToInt32(c.GetValue("SortOrder", 0));
                        orden.Add(new KeyValuePair<int, GridColumn>(Convert.ToInt32(c.GetValue("VisibleIndex", -1)), col));
                        grupos.Add(new KeyValuePair<int, GridColumn>(Convert.ToInt32(c.GetValue("GroupIndex", -1)), col));
                    }
                }
                var resto = visibles.Where(c => !usadas.Contains(c)).ToList();
                visibles.Clear();
                visibles.AddRange(orden.Where(p => p.Key >= 0).OrderBy(p => p.Key).Select(p => p.Value));
                visibles.AddRange(resto);
                agrupadas.RemoveAll(usadas.Contains);
                agrupadas.AddRange(grupos.Where(p => p.Key >= 0).OrderBy(p => p.Key).Select(p => p.Value));
                string filtroGuardado = Convert.ToString(clave.GetValue("ActiveFilterString", ""));
                try { filtro = filtroGuardado.Trim().Length == 0 ? null : FiltroCriterio.Parse(filtroGuardado); filtroTexto = filtroGuardado; }
                catch (FormatException) { }
                ActualizarFilas(false);
            }
        }
    }
}
