using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraScheduler;

namespace Privenex.Consulta_Operaciones
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Read as DateTime and bEiCliente as string by the report loaders; an empty editor makes
        /// the cast throw before any query runs.
        /// </summary>
        private BarEditItem bEiFechaDesde;
        private BarEditItem bEiFechaHasta;
        /// <summary>
        /// Set to the second state from the loaded list, so that list needs at least two entries.
        /// </summary>
        private BarEditItem bEiEstado;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private BarEditItem bEiCliente;
    }
}
