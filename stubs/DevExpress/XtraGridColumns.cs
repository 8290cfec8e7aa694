// Stands in for DevExpress.XtraGrid.Columns (GridColumn, its collection, options and footer
// summary), written from the program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a grid view: the bound field, its header caption, visibility, position,
    /// width, editor, grouping and footer summary.</summary>
    public class GridColumn
    {
        internal ColumnView view;
        private int width = 75;
        private string caption;
        private RepositoryItem columnEdit;
        internal Data.ColumnSortOrder SortOrder;

        internal GridColumn(ColumnView view, string fieldName, string caption)
        {
            this.view = view;
            FieldName = fieldName;
            Name = "col" + fieldName;
            this.caption = caption;
            MinWidth = 20;
            ImageIndex = -1;
            OptionsColumn = new OptionsColumnGrid();
            SummaryItem = new GridSummaryItem(this);
        }

        public string FieldName { get; set; }
        public string Name { get; set; }

        /// <summary>The header text; a column without one shows its field name.</summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? FieldName : caption; }
            set { caption = value; Changed(false); }
        }

        public bool Visible
        {
            get { return view.visibles.Contains(this); }
            set { if (value != Visible) VisibleIndex = value ? view.visibles.Count : -1; }
        }

        /// <summary>Position among the visible columns; -1 when hidden. Setting it moves or hides the column.</summary>
        public int VisibleIndex
        {
            get { return view.visibles.IndexOf(this); }
            set
            {
                view.visibles.Remove(this);
                if (value >= 0) view.visibles.Insert(Math.Min(value, view.visibles.Count), this);
                Changed(true);
            }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(value, MinWidth); if (MaxWidth > 0) width = Math.Min(width, MaxWidth); Changed(true); }
        }

        public int MinWidth { get; set; }
        /// <summary>0 means no limit.</summary>
        public int MaxWidth { get; set; }
        /// <summary>Index in the view's Images shown in the header; -1 for none.</summary>
        public int ImageIndex { get; set; }

        /// <summary>The in-place editor: a lookup shows its display member, a hyperlink shows a link.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Changed(false); }
        }

        /// <summary>Grouping level (0 = outermost); -1 when the column does not group the rows.</summary>
        public int GroupIndex
        {
            get { return view.agrupadas.IndexOf(this); }
            set
            {
                view.agrupadas.Remove(this);
                if (value >= 0) view.agrupadas.Insert(Math.Min(value, view.agrupadas.Count), this);
                view.ActualizarFilas(false);
            }
        }

        public void UnGroup() { GroupIndex = -1; }

        public OptionsColumnGrid OptionsColumn { get; private set; }
        public GridSummaryItem SummaryItem { get; private set; }

        internal void Changed(bool layout)
        {
            if (view != null) view.Repintar(layout);
        }

        public override string ToString() { return Caption; }
    }

    public class OptionsColumnGrid
    {
        internal OptionsColumnGrid() { AllowEdit = true; }
        public bool AllowEdit { get; set; }
    }

    /// <summary>The footer summary of a column.</summary>
    public class GridSummaryItem
    {
        private readonly GridColumn column;
        private Data.SummaryItemType summaryType;
        private string displayFormat;

        internal GridSummaryItem(GridColumn column) { this.column = column; }

        public Data.SummaryItemType SummaryType
        {
            get { return summaryType; }
            set { summaryType = value; column.Changed(false); }
        }

        /// <summary>Composite format of the value ("{0:n2}"); for Custom, the text shown.</summary>
        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value; column.Changed(false); }
        }
    }

    /// <summary>The columns of a view, in creation order.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> lista = new List<GridColumn>();

        internal GridColumnCollection(ColumnView view) { View = view; }

        /// <summary>The view the columns belong to.</summary>
        public ColumnView View { get; private set; }
        public int Count { get { return lista.Count; } }
        public GridColumn this[int index] { get { return lista[index]; } }

        /// <summary>The first column bound to the field, or null when there is none.</summary>
        public GridColumn this[string fieldName]
        {
            get { return lista.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        public GridColumn AddVisible(string fieldName) { return AddVisible(fieldName, fieldName); }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var columna = new GridColumn(View, fieldName, caption);
            lista.Add(columna);
            View.visibles.Add(columna);
            View.Repintar(true);
            return columna;
        }

        /// <summary>Removes every column, and with them the filter conditions on them.</summary>
        public void Clear()
        {
            lista.Clear();
            View.visibles.Clear();
            View.agrupadas.Clear();
            View.ActiveFilterString = "";
        }

        public IEnumerator<GridColumn> GetEnumerator() { return lista.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return lista.GetEnumerator(); }
    }
}

namespace DevExpress.Data
{
    /// <summary>Sort direction of a column (set by clicking its header).</summary>
    internal enum ColumnSortOrder { None, Ascending, Descending }
}
