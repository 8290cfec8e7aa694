/*
 * Loads operation reports into one DevExpress grid and gives that grid a right-click menu. The
 * constructor builds the designer components, connects to the history database and ends the
 * process if no connection string results, then builds the menu and shows the user in the status
 * strip. Each loader clears the view's columns and data, binds a new source and puts a DatosGrilla
 * with a report title in the view's Tag.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Privenex.Util;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid.Rows;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones
{
    public partial class Form1 : Form
    {
        public DevExpress.Utils.ImageCollection ImageCollection { get { return imageCollection1; } }

        /// <summary>
        /// Contextual menu of the grid.
        /// </summary>
        private void CargarMenuClickDerecho()
        {
            // The four items share a single variable; each Add keeps its own item.
            menuClickDerecho = new GridViewMenu(gridView1);
            DevExpress.Utils.Menu.DXMenuItem itemMenu = new DevExpress.Utils.Menu.DXMenuItem("Modificar", new EventHandler(PopupMenuModificarRegistro));
            menuClickDerecho.Items.Add(itemMenu);
            itemMenu = new DevExpress.Utils.Menu.DXMenuItem("Regenerar Transferencia María", new EventHandler(PopupMenuRegenerarTransferenciaMaria));
            menuClickDerecho.Items.Add(itemMenu);
            itemMenu = new DevExpress.Utils.Menu.DXMenuItem("Descargar PDF de la Oficialización", new EventHandler(PopupMenuBuscarPDFOficializacion));
            menuClickDerecho.Items.Add(itemMenu);
            itemMenu = new DevExpress.Utils.Menu.DXMenuItem("Descargar RETs de la Oficialización", new EventHandler(PopupMenuBuscarRET));
            menuClickDerecho.Items.Add(itemMenu);
        }

        String GrillaKey = "Privenex.ConsultaOperaciones.Grilla1";
        public Form1()
        {
            // If InitializeComponent throws, only a message is shown and construction goes on to
            // the connection check.
            try
            {
                InitializeComponent();
                repositoryBeiCliente.ButtonClick += repositoryBeiCliente_ButtonClick;

            }
            catch (Exception)
            {
                MessageBox.Show("Error de instalacion componentes no encontrados.", "Consulta Operaciones");
            }

            // The form cannot work without the history database, so a missing or empty connection
            // string ends the application (the message loop has not started yet).
            Configuracion.Conectar("HISTORIAL");
            if (String.IsNullOrEmpty(Configuracion.Connection))
            {
                MessageBox.Show("Error en la Cadena de Conexion, Entidad Historial");
                Environment.Exit(1);
            }

            CargarMenuClickDerecho();
                // Shows the user as "Usuario: id - name" from the values held by Program.
                tsAcceso.Text = "   Usuario: " + Program.IdUsuario.ToString() + " - " + Program.NombreUsuario;
            
        }

        private void repositoryBeiCliente_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == "Todos") { bEiCliente.EditValue = null; }
        }


        private void CargarDatosItem()
        {
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridView1.RefreshData();
            gridView1.Tag = null;
            gridView1.OptionsView.AllowCellMerge = false;
            // The dates become dd/MM/yyyy text, which is checked with isValidDateTime; on an
            // invalid date the method returns with the grid already emptied.
            string sFchDesde = string.Format("{0:dd/MM/yyyy}", bEiFechaDesde.EditValue);
            string sFchHasta = string.Format("{0:dd/MM/yyyy}", bEiFechaHasta.EditValue);

            if (!sFchDesde.isValidDateTime() || !sFchHasta.isValidDateTime())
            {
                return;
            }
            stTeclasAccesoRapido.Text = string.Empty;
            gridView1.OptionsBehavior.Editable = false;

            DatosGrilla params_ = new DatosGrilla();
            params_.Titulo = "Reporte Particular";
            // The Tag is set before the client check, so with no client the view has a title but
            // no data.
            gridView1.Tag = params_;
            if (bEiCliente.EditValue == null) { return; }
            // Convert.ToDateTime parses the text with the current culture, so under a day-first
            // culture "03/04/2017" is read as 3 April.
            _listReporte_Particular = Reporte_ParticularDA.selectReporte(Convert.ToDateTime(sFchDesde), Convert.ToDateTime(sFchHasta), (string)bEiCliente.EditValue);
            gridControl1.DataSource = _listReporte_Particular;

            gridView1.GridControl = gridControl1;
            gridControl1.Refresh();
        }

        private void CargarDatosReporteVep()
        {
            // The range is fixed, from 01/01/2010 to 01/01/2018, and is parsed with the current
            // culture; it does not come from the date editors.
            DateTime fechaD = Convert.ToDateTime("01/01/2010");
            DateTime fechaH = Convert.ToDateTime("01/01/2018");
            // The stored procedure runs before the grid is cleared, and DataSource is replaced
            // without first being set to null.
            DataTable resultadoSP = Reportes_PersonalizadosDA.getConsultaSpRep("SP_REP_CARATULA_PAGOS_VEP", fechaD, fechaH);
            gridView1.Columns.Clear();
            gridView1.RefreshData();
            gridView1.Tag = null;
            gridView1.OptionsView.AllowCellMerge = false;

            gridControl1.DataSource = resultadoSP;
            gridView1.GridControl = gridControl1;
            gridControl1.Refresh();
            // Fits all columns to the grid's width instead of letting them scroll.
            gridView1.OptionsView.ColumnAutoWidth = true;

            DatosGrilla params_ = new DatosGrilla();
            params_.Titulo = "Reporte Vep";
            gridView1.Tag = params_;
        }
    }
}
