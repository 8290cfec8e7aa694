/*
 * Fills the form's single shared grid (gridControl1 with gridView1) with one of several datasets:
 * the operations list, a general report, an incomplete-dispatches report, an operation-stages
 * report, or a saved custom report. Each loader follows the same pattern. It resets the grid left
 * by the previous page, reads and checks the date range, calls a data-access class, binds the
 * result, and stores a DatosGrilla carrying a title in gridView1.Tag. The operations and
 * custom-report loaders run their query on a worker thread while a modal ProgressDialog blocks the
 * form. They post the binding back to the UI thread with BeginInvoke and then post the dialog's
 * close. Helper methods choose visible columns and build lookup editors that show names in place
 * of ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Privenex.Consulta_Operaciones.DA;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using Privenex.Consulta_Operaciones.Entities;
using log4net;
using Privenex.Consulta_Operaciones.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using Privenex.Consulta_Operaciones.Util;
using DevExpress.XtraPrinting;

namespace Privenex.Consulta_Operaciones
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Last operations list loaded by the worker thread in CargarDatosOperaciones. Its
        /// reference is compared with gridControl1.DataSource to tell whether the grid still shows
        /// the operations page.
        /// </summary>
        List<CARATULA_CARATULA> _listCaratulaCaratula = new List<CARATULA_CARATULA>();
        /// <summary>
        /// Last result of the general report. It is replaced on every query and stays null after a
        /// failed one.
        /// </summary>
        List<ReporteGeneral> _listReporteGeneral = new List<ReporteGeneral>();

        /// <summary>
        /// Ids 0 and 1 set here are what CargarDatosReporteGeneral maps to the operation codes "I"
        /// and "E". Clearing first keeps a second call from adding duplicate entries.
        /// </summary>
        private void CargarTipoOperacion()
        {
            this.repositoryItemComboBox3.Items.Clear();
            TipoOperacion itipoOpera = new TipoOperacion();
            itipoOpera.Id = 0;
            itipoOpera.Texto = "Importación";
            this.repositoryItemComboBox3.Items.Add(itipoOpera);

            itipoOpera = new TipoOperacion();
            itipoOpera.Id = 1;
            itipoOpera.Texto = "Exportación";
            this.repositoryItemComboBox3.Items.Add(itipoOpera);

            // Preselects the first entry so the report never reads a null operation type right
            // after loading.
            bEiTipoOperacion.EditValue = repositoryItemComboBox3.Items[0];

        }
        /// <summary>
        /// Runs synchronously on the UI thread. The grid is emptied before the dates are checked,
        /// so an invalid date leaves a blank grid rather than the previous report.
        /// </summary>
        private void CargarDatosReporteGeneral()
        {
            // Limpiar la información de la grilla
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridView1.RefreshData();
            gridView1.Tag = null;
            gridView1.OptionsView.AllowCellMerge = false;

            //Obtenemos las fechas desde y hasta el cual se calcularán los estados
            string tmpFechaDesde = string.Format("{0:dd/MM/yyyy}", bEiFechaDesde.EditValue);
            // Formatting to dd/MM/yyyy and parsing back with Convert.ToDateTime drops the time of
            // day, so an editor value at 15:30 becomes midnight of the same day. The parse uses
            // the current culture, so the round trip only holds where that culture reads day/month
            // order.
            string tmpFechaHasta = string.Format("{0:dd/MM/yyyy}", bEiFechaHasta.EditValue);

            // Both casts assume the bar editors hold an Estado_Operacion and a TipoOperacion. A
            // null value reaches estado.Id or tipoOpera.Id and throws.
            Estado_Operacion estado = (Estado_Operacion)this.bEiEstado.EditValue;
            TipoOperacion tipoOpera = (TipoOperacion)this.bEiTipoOperacion.EditValue;

            if (!(Privenex.Util.Validation.isValidDateTime(tmpFechaDesde) && Privenex.Util.Validation.isValidDateTime(tmpFechaHasta))) { return; }

            DateTime Fecha_Desde = Convert.ToDateTime(tmpFechaDesde);
            DateTime Fecha_Hasta = Convert.ToDateTime(tmpFechaHasta);

            int id_estado = estado.Id;
            // Defaults to "I". Any operation type id other than 0 or 1 is therefore queried as an
            // import.
            string IEOPERACION ="I";

            if (tipoOpera.Id == 0) { IEOPERACION = "I"; }
            if (tipoOpera.Id == 1) { IEOPERACION = "E"; }

            // The query button stays disabled for the duration of the synchronous call and is
            // re-enabled on both the error path and the success path.
            bbiConsultar.Enabled = false;
            _listReporteGeneral = Reporte_GeneralDA.selectReporte(Fecha_Desde,Fecha_Hasta,id_estado,IEOPERACION);
            // The data-access call signals failure with null, and only a generic message is shown.
            if (_listReporteGeneral == null)
            {
                bbiConsultar.Enabled = true;
                MessageBox.Show("Error");
                return;
            }
            this.gridControl1.DataSource = _listReporteGeneral;
            // Reassigning the view's GridControl after setting the DataSource is repeated in every
            // loader here before refreshing.
            gridView1.GridControl = gridControl1;
            gridControl1.Refresh();
            gridView1.OptionsView.ColumnAutoWidth = true;
            stTeclasAccesoRapido.Text = string.Empty;

            //Colocar la grilla  en modo solo lectura

            this.gridView1.OptionsBehavior.Editable = false;

            // Every loader stores a DatosGrilla in gridView1.Tag. The Title set here is the
            // description that travels with the current page.
            DatosGrilla gridPersonalizado = new DatosGrilla();
            gridPersonalizado.Titulo = "Reporte General";
            this.gridView1.Tag = gridPersonalizado;

            // These indexer lookups have no null check, so ReporteGeneral must expose Carpeta and
            // Tipo_Dest properties or these lines throw.
            gridView1.Columns["Carpeta"].Caption = "Carpeta";
            gridView1.Columns["Tipo_Dest"].Visible = false;
            bbiConsultar.Enabled = true;

        }

        /// <summary>
        /// Same flow as the general report, but the source is a DataTable whose columns come
        /// straight from the query. It also leaves the query button untouched.
        /// </summary>
        private void CargarDatosReporteIncompletos()
        {
            // Limpiar la información de la grilla
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridView1.RefreshData();
            gridView1.Tag = null;
            gridView1.OptionsView.AllowCellMerge = false;

            //Obtenemos las fechas desde y hasta el cual se calcularán los estados
            string tmpFechaDesde = string.Format("{0:dd/MM/yyyy}", bEiFechaDesde.EditValue);
            string tmpFechaHasta = string.Format("{0:dd/MM/yyyy}", bEiFechaHasta.EditValue);

           // An invalid date returns with the grid already cleared and no message shown.
           if (!(Privenex.Util.Validation.isValidDateTime(tmpFechaDesde) && Privenex.Util.Validation.isValidDateTime(tmpFechaHasta))) { return; }

            DateTime Fecha_Desde = Convert.ToDateTime(tmpFechaDesde);
            DateTime Fecha_Hasta = Convert.ToDateTime(tmpFechaHasta);

            // The date range is the only filter here. Operation state and type are not used.
            DataTable dt = Movimientos_Estados_DespachosDA.selectReporte(Fecha_Desde, Fecha_Hasta);
            if (dt == null)
            {
                MessageBox.Show("Error");
                return;
            }
            this.gridControl1.DataSource = dt;
            gridView1.GridControl = gridControl1;
            gridControl1.Refresh();
          
            stTeclasAccesoRapido.Text = string.Empty;

            //Colocar la grilla  en modo solo lectura

            this.gridView1.OptionsBehavior.Editable = false;
            // Columns are sized to their content because the DataTable gives no captions or widths
            // to set by hand.
            this.gridView1.BestFitColumns();
            DatosGrilla gridPersonalizado = new DatosGrilla();
            gridPersonalizado.Titulo = "Reporte Despachos Incompletos";
            this.gridView1.Tag = gridPersonalizado;

             
        }

        /// <summary>
        /// Unlike the other date-based loaders, an invalid range does not abort. The fixed fallback
        /// range below is used instead, so this report always queries.
        /// </summary>
        private void CargarReporteEtapasOperacion()
        {
            // Limpiar la información de la grilla
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridView1.RefreshData();
            gridView1.Tag = null;
            gridView1.OptionsView.AllowCellMerge = false;

            //Obtenemos las fechas desde y hasta el cual se calcularán los estados
            string tmpFechaDesde = string.Format("{0:dd/MM/yyyy}", bEiFechaDesde.EditValue);
            string tmpFechaHasta = string.Format("{0:dd/MM/yyyy}", bEiFechaHasta.EditValue);

            // If either date fails validation, both are replaced, even if one of them was valid.
            if (!(Privenex.Util.Validation.isValidDateTime(tmpFechaDesde) && Privenex.Util.Validation.isValidDateTime(tmpFechaHasta)))
            {
                tmpFechaDesde = "01/12/2015";
                tmpFechaHasta = "01/01/2016";
            }

            DateTime Fecha_Desde = Convert.ToDateTime(tmpFechaDesde);
            DateTime Fecha_Hasta = Convert.ToDateTime(tmpFechaHasta);

            // A null table means the query failed, and the grid stays empty.
            DataTable dt = Movimientos_Estados_DespachosDA.selectReporteEtapasOperaciones(Fecha_Desde, Fecha_Hasta);
            if (dt == null)
            {
                MessageBox.Show("Error");
                return;
            }
            this.gridControl1.DataSource = dt;
            gridView1.GridControl = gridControl1;
            gridControl1.Refresh();

            stTeclasAccesoRapido.Text = string.Empty;

            //Colocar la grilla  en modo solo lectura

            this.gridView1.OptionsBehavior.Editable = false;
            // Widths are fitted after binding because the DataTable columns only exist once the
            // data source is set.
            this.gridView1.BestFitColumns();
            DatosGrilla gridPersonalizado = new DatosGrilla();
            gridPersonalizado.Titulo = "Reporte Etapas Operaciones";
            this.gridView1.Tag = gridPersonalizado;


        }


        /// <summary>
        /// Loads a saved custom report (Reportes_Personalizados) chosen in bEiReporte. The grid is
        /// reset first, including filters, auto-filter row and scrolling, so settings from the
        /// operations page do not carry over.
        /// </summary>
        private void CargarDatosReportes(bool SoloEncabezados)
        {
            // Limpiar la información de la grilla
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridView1.RefreshData();
            gridView1.Tag = null;
            gridView1.OptionsView.AllowCellMerge = false;
            // Removes column filters left by a previous page. The report's own stored filter is
            // applied later, after binding.
            gridView1.ClearColumnsFilter();
            gridView1.OptionsView.ShowAutoFilterRow = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll | DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
            gridView1.HorzScrollVisibility = ScrollVisibility.Always;
            Reportes_Personalizados generador = (Reportes_Personalizados)bEiReporte.EditValue;
            // A null selection shows a message and returns before any query runs.
            if (generador == null) { MessageBox.Show("Reporte no seleccionado"); return; }
            // Convert.ToInt16 narrows the id, so a value outside -32768..32767 throws
            // OverflowException here.
            int reporte_generadorid = Convert.ToInt16(generador.generadorid);
            string tmpFechaDesde = string.Format("{0:dd/MM/yyyy}", bEiFechaDesde.EditValue);
            string tmpFechaHasta = string.Format("{0:dd/MM/yyyy}", bEiFechaHasta.EditValue);
            if (!(Privenex.Util.Validation.isValidDateTime(tmpFechaDesde) && Privenex.Util.Validation.isValidDateTime(tmpFechaHasta))) { return; }

            DateTime Fecha_Desde = Convert.ToDateTime(tmpFechaDesde);
            DateTime Fecha_Hasta = Convert.ToDateTime(tmpFechaHasta);

            stTeclasAccesoRapido.Text = string.Empty;

            // The lambda below captures this local and replaces it with the query result. The
            // empty table is never bound.
            DataTable dt = new DataTable();

            // The dialog is shown modally right after the worker starts. Its message loop is what
            // later runs the BeginInvoke callbacks the worker posts.
            var dialog = new ProgressDialog(@"Se están cargando los datos del reporte.", FormStartPosition.CenterParent);

            var worker = new Thread(() =>
            {
                try
                {
                    // The worker waits two seconds before it starts the query.
                    Thread.Sleep(2000);
                    dt = Reportes_PersonalizadosDA.getConsultaReportesPersonalizados(reporte_generadorid,Fecha_Desde,Fecha_Hasta);

                    // Binding must happen on the UI thread, so it is posted to the form. It is
                    // queued before the close request further down, so the grid is filled before
                    // the dialog goes away.
                    BeginInvoke(new Action(() =>
                    {
                        LlenarDatosCargadosReportesPersonalizados(dt,SoloEncabezados);

                        // The report definition is read again by id on the UI thread. Its stored
                        // FiltrosCampos string becomes the grid's active filter, so the report
                        // opens already filtered.
                        Reportes_Personalizados generadorL = Reportes_PersonalizadosDA.selectById(reporte_generadorid);
                        if (generadorL != null) { this.gridView1.ActiveFilterString = generadorL.FiltrosCampos; }                     
                    }));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                // The dialog was created on the UI thread, so InvokeRequired is true from the
                // worker and the close is posted through the form. The close is also reached after
                // an exception, so the modal dialog does not stay open.
                if (dialog.InvokeRequired)
                {
                    BeginInvoke(new Action(() =>
                    {
                        dialog.Close();
                    }));
                }
            });
            worker.Start();
            dialog.ShowDialog(this);
        }
        /// <summary>
        /// Binds a custom-report table to the shared grid. Assigning imageCollection3 lets column
        /// ImageIndex values, such as the one set in resetarColumnasDespachos, resolve to images.
        /// </summary>
        private void LlenarDatosCargadosReportesPersonalizados(DataTable dt,bool SoloEncabezados)
        {
           
            this.gridControl1.DataSource = dt;
            gridView1.GridControl = gridControl1;
            gridControl1.Refresh();

            gridView1.Images = imageCollection3;

        }
        /// <summary>
        /// Loads the operations list (CARATULA_CARATULA) using the dte/cbo filter controls.
        /// RestaurarRegistro decides whether the layout saved in the registry is applied after the
        /// defaults are set.
        /// </summary>
        private void CargarDatosOperaciones(bool RestaurarRegistro)
        {

            // These placeholder dates are always overwritten by the date editors below.
            DateTime Fecha_Desde = Convert.ToDateTime("01/01/2001");
            DateTime Fecha_Hasta = Convert.ToDateTime("01/01/2030");

            //Declaramos variables que se traspasaran al paneler de carga, para luego usar los filtros
            string DESPACHO = null;
            // DESPACHO and IDENTIFICADOR_PROPIO are never assigned, so they always reach the query
            // as null.
            string DESTINACION = null;
            string CUIT_DESPACHANTE = null;
            string COD_ADUANA = null;
            string IDENTIFICADOR_PROPIO = null;
            string FACTURACOMERCIAL = null;
            string COMPRADOR_VENDEDOR = null;
            string NOMBRE_IMPO_EXPO = null;

            chkAvanzado.Visible = true;
            gridView1.ClearColumnsFilter();
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsFind.AlwaysVisible = true;

            gridView1.OptionsView.ColumnAutoWidth = false;

            gridView1.ScrollStyle =
                DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll | DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
            gridView1.HorzScrollVisibility = ScrollVisibility.Always;

            // A date editor with no value is below the lower bound checked here. The check runs
            // before the cursor or button state changes, so nothing needs restoring on this early
            // return.
            if (dteDesde.DateTime < Convert.ToDateTime("01/01/1900") || dteHasta.DateTime < Convert.ToDateTime("01/01/1900"))
            {
                MessageBox.Show("Controle las Fechas Ingresadas");
                return;
            }

            // The grid may still show another page: its columns and its description go with it.
            if (gridControl1.DataSource != _listCaratulaCaratula)
                gridView1.Columns.Clear();
            // The Tag is cleared on every call, even when the columns are kept, because a new
            // DatosGrilla is attached after binding.
            gridView1.Tag = null;

            Cursor.Current = Cursors.WaitCursor;
            // The button is re-enabled only from the worker's posted callbacks: on a null result,
            // on an exception, or at the end of a successful bind.
            cmdConsultar.Enabled = false;

            //Guardar las fechas en el reigstro, para mostrarlos la próxima vez que pulse sobre el menú
            ParametrosAlmacenados.Desde = dteDesde.Text;

            // The combo box must have a selected item. A null selection makes itemSeleccionado.Id
            // throw before the worker starts.
            FechaInicial itemSeleccionado = (FechaInicial)this.cboFechaInicial.SelectedItem;
            ParametrosAlmacenados.FechaInicial = itemSeleccionado.Id;


            Fecha_Desde = dteDesde.DateTime;
            Fecha_Hasta = dteHasta.DateTime;

            //Obtenemos  campos para los filtros de los campos
            FACTURACOMERCIAL = ((cboFacturaComercial.Text != "") ? (cboFacturaComercial.Text) : null);
            COMPRADOR_VENDEDOR = ((cboCompradorVendedor.Text != "") ? (cboCompradorVendedor.Text) : null);
            NOMBRE_IMPO_EXPO = ((cboNombreImportador.Text != "")? (cboNombreImportador.Text) : null);
            COD_ADUANA = ((cboAduana.Text != "")? (cboAduana.Text) : null);
            DESTINACION = ((cboDestinacion.Text != "")? (cboDestinacion.Text): null);
            CUIT_DESPACHANTE = ((cboCuitDespachante.Text != "") ?  (cboCuitDespachante.Text): null);

            // Same worker and modal-dialog pattern as CargarDatosReportes. The worker writes the
            // shared _listCaratulaCaratula field, and the UI-thread callback reads it.
            var dialog = new ProgressDialog(@"Se está cargando el listado de Operaciones", FormStartPosition.CenterParent);

            var worker = new Thread(() =>
            {
                try
                {
                    Thread.Sleep(2000);
                    // On success this replaces the field that the column-clearing check compared
                    // against. The next call then sees the grid as still showing the operations
                    // page.
                    _listCaratulaCaratula = CARATULA_CARATULADA.SelectBy(Fecha_Desde, Fecha_Hasta, DESPACHO, DESTINACION,
                       CUIT_DESPACHANTE, COD_ADUANA, IDENTIFICADOR_PROPIO, FACTURACOMERCIAL, COMPRADOR_VENDEDOR, NOMBRE_IMPO_EXPO);

                    if (_listCaratulaCaratula == null)
                    {
                        MessageBox.Show("Error");
                        // The failure path restores the cursor and button through the UI thread,
                        // but leaves the grid as it was.
                        BeginInvoke(new Action(() => { Cursor.Current = Cursors.Default; cmdConsultar.Enabled = true; }));
                    }
                    else
                    {
                    BeginInvoke(new Action(() =>
                    {
                        this.gridControl1.DataSource = _listCaratulaCaratula;
                        gridView1.GridControl = gridControl1;
                        gridControl1.Refresh();

                        DatosGrilla gridPersonalizado = new DatosGrilla();
                        gridPersonalizado.Titulo = "Consulta Operaciones";
                        this.gridView1.Tag = gridPersonalizado;

                        stTeclasAccesoRapido.Text = "  -  F1  [Mostrar/Ocultar Panel de Busqueda]   F2  [Mostrar/Ocular Selector de Columnas]  ";
                        // Captions are set by field name, so each of these must be a property of
                        // CARATULA_CARATULA or the indexer returns null and throws.
                        this.gridView1.Columns["DESTINACION"].Caption = "Destinacion";
                        this.gridView1.Columns["DESPACHO"].Caption = "Nro de Oficialización";
                        this.gridView1.Columns["IDENTIFICADOR_PROPIO"].Caption = "Carpeta Operación";
                        this.gridView1.Columns["CUIT_IMPO_EXPO"].Caption = "C.U.I.T.";
                        this.gridView1.Columns["NOMBRE_IMPO_EXPO"].Caption = "Nombre Impo / Expo";

                      
                        this.gridView1.Columns["HostNameUserName"].Caption = "PC / Sesión";
                        this.gridView1.Columns["COMPRADOR_VENDEDOR"].Caption = "Comprador / Vendedor";
                        this.gridView1.Columns["COD_ADUANA"].Caption = "Aduana";
                        this.gridView1.Columns["FECHA_OFICIALIZACION"].Caption = "Fecha Ofic.";

                        //Columna de Traduccion de ID_ESTADO_DESPACHO
                        RepositoryItemLookUpEdit repositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
                        // The lookup editor maps the ids stored in the column to names from
                        // estados_despachos. The grid still holds the id while showing the name.
                        configurarColumEditLU(repositoryItemLookUpEdit, "estados_despachos");
                        this.gridView1.Columns["ID_ESTADO_DESPACHO"].ColumnEdit = repositoryItemLookUpEdit;

                        this.gridView1.Columns["ID_ESTADO_DESPACHO"].Caption = "Estado Actual";
                        // Dropping the reference only lets the variable be reused. The column
                        // keeps its own reference to the editor.
                        repositoryItemLookUpEdit = null;

                        //Columna de Traduccion de ID_RESPONSABLE
                        repositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
                        // A separate editor instance is built so the responsables data source does
                        // not replace the states list.
                        configurarColumEditLU(repositoryItemLookUpEdit, "responsables");
                        this.gridView1.Columns["ID_RESPONSABLE"].ColumnEdit = repositoryItemLookUpEdit;

                        this.gridView1.Columns["ID_RESPONSABLE"].Caption = "Responsable Asignado";

                        // Unless the check box reads "Vista Avanzada", the grid is grouped by the
                        // third column by position. Changing the property order of
                        // CARATULA_CARATULA changes which field is grouped.
                        if (this.chkAvanzado.Text != "Vista Avanzada")
                        {
                            gridView1.Columns[2].GroupIndex = 1;
                        }

                        if (RestaurarRegistro)
                        {
                            // Restoring the saved layout comes last so it overrides the captions,
                            // editors and grouping set above; GrillaKey is the registry key.
                            gridView1.RestoreLayoutFromRegistry(GrillaKey);
                        }
                        // Cursor and button are restored only after the layout restore, so the
                        // user cannot start another query while the grid is still being
                        // configured.
                        Cursor.Current = Cursors.Default;
                        cmdConsultar.Enabled = true;

                    }));
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    BeginInvoke(new Action(() => { Cursor.Current = Cursors.Default; cmdConsultar.Enabled = true; }));
                }

                // Closing is posted after the binding callback, so it runs after the grid is
                // filled. It is reached on every path, including the exception path.
                if (dialog.InvokeRequired)
                {
                    BeginInvoke(new Action(() =>
                    {
                        dialog.Close();
                    }));
                }
            });
            worker.Start();
            dialog.ShowDialog(this);
        }
        #region Carga Datos Y Armado de Columnas en Grilla

        /// <summary>
        /// Hides every column and then shows a fixed set chosen by lower-cased field name, so the
        /// match ignores case. Any field not listed, including ones added to the data later, stays
        /// hidden.
        /// </summary>
        private void resetarColumnasDespachos()
        {
            foreach (GridColumn col in this.gridView1.Columns)
            {
                col.Visible = false;
                switch (col.FieldName.ToLower())
                {
                    case "destinacion":
                        col.Visible = true;
                        // The DESTINACION column is kept narrow and shows image 0 from the grid's
                        // image collection.
                        col.MaxWidth = 75;
                        col.ImageIndex = 0;
                        break;
                    case "despacho":
                        col.Visible = true;
                        col.MinWidth = 130;
                        // Equal MinWidth and MaxWidth fix the dispatch column at 130 pixels.
                        col.MaxWidth = 130;
                        break;
                    case "identificador_propio":
                        col.Visible = true;
                        break;
                    case "cuit_impo_expo":
                        col.Visible = true;
                        break;
                    case "nombre_impo_expo":
                        col.Visible = true;
                        col.MinWidth = 200;
                        break;
                    case "comprador_vendedor":
                        col.Visible = true;
                        col.MinWidth = 200;
                        break;
                    case "cod_aduana":
                        col.Visible = true;
                        col.MaxWidth = 60;
                        col.Caption = "Aduana";
                        break;
                    case "fecha_oficializacion":
                        col.Visible = true;
                        break;
                    case "hostnameusername":
                        col.Visible = true;
                        break;
                    case "id_estado_despacho":
                        col.Visible = true;
                        // Only the state column is made editable here, so the state can be changed
                        // through its lookup editor while the other columns keep their own
                        // settings.
                        col.OptionsColumn.AllowEdit = true;
                        break;
                    case "fechaready":
                        col.Visible = true;
                        break;
                    case "id_responsable":
                        col.Visible = true;
                        break;
                    case "identificador_externo":
                        col.Visible = true;
                        break;
                    case "observaciones":
                        col.Visible = true;
                        break;
                }
                // This runs once for each column in the loop, and each time it removes any custom
                // editor from the first column.
                this.gridView1.Columns[0].ColumnEdit = null;
            }
        }
       

        #region CargarColumnasEditables
        /// <summary>
        /// Configures a lookup editor for the named entity. Names not listed leave the editor
        /// unconfigured, with no columns and no data source.
        /// </summary>
        private void configurarColumEditLU(RepositoryItemLookUpEdit repositoryItemLookUpEdit, string entidad)
        {
            switch (entidad.ToLower())
            {
                case "estados_despachos":
                    repositoryItemLookUpEdit.AutoHeight = true;
                    repositoryItemLookUpEdit.Columns.Clear();
                    repositoryItemLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] {
                        new LookUpColumnInfo("Nombre",25)
                    });

                    // The dropdown shows the Nombre property and matches cell values against
                    // generadorid. The stored ids must therefore equal the entities' generadorid
                    // values.
                    repositoryItemLookUpEdit.DisplayMember = "Nombre";
                    repositoryItemLookUpEdit.DropDownRows = 10;
                    repositoryItemLookUpEdit.PopupWidth = 75;
                    repositoryItemLookUpEdit.ValueMember = "generadorid";

                    List<ESTADOS_DESPACHOS> listEstados = ESTADOS_DESPACHOSDA.selectAll();
                    // If loading fails, the method returns with the columns configured but no
                    // DataSource, so no names can be resolved.
                    if (listEstados == null)
                    { return; }
                    repositoryItemLookUpEdit.DataSource = listEstados;
                    break;
                case "responsables":
                    repositoryItemLookUpEdit.AutoHeight = true;
                    repositoryItemLookUpEdit.Columns.Clear();
                    repositoryItemLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] {
                        new LookUpColumnInfo("Nombre",25)
                    });

                    repositoryItemLookUpEdit.DisplayMember = "Nombre";
                    repositoryItemLookUpEdit.DropDownRows = 10;
                    repositoryItemLookUpEdit.PopupWidth = 75;
                    // Same display and value members as the states editor. Responsible ids are
                    // matched against RESPONSABLES.generadorid.
                    repositoryItemLookUpEdit.ValueMember = "generadorid";
                    List<RESPONSABLES> listResponsables = RESPONSABLESDA.selectAll();
                    if (listResponsables == null)
                    { return; }
                    repositoryItemLookUpEdit.DataSource = listResponsables;
                    break;
            }
        }

      
        #endregion

        #endregion

        /// <summary>
        /// The click does not close the form directly. It shows a backup reminder tooltip over
        /// button1 and starts TimerClose.
        /// </summary>
        private void biSalir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           


            ToolTip tt = new ToolTip();
            // The tooltip hides itself after 8 seconds, appears after a 1 second hover delay, and
            // shows even when the form is not active.
            tt.AutoPopDelay = 8000;
            tt.InitialDelay = 1000;
            tt.ReshowDelay = 500;
            tt.ShowAlways = true;
            tt.IsBalloon = false;
            
            tt.ToolTipIcon = ToolTipIcon.Info;
            tt.Show("Recuerde realizar la periodicamente la copia de seguridad", button1);


            // TimerClose ticks every second once started, and its Tick handler decides what
            // follows the reminder.
            TimerClose.Interval = 1000; // 1 second
            TimerClose.Enabled = true;
            TimerClose.Start();
            
        }

        /// <summary>
        /// Empty handler: changing the importer name has no immediate effect. The value is only
        /// read when CargarDatosOperaciones runs.
        /// </summary>
        private void cboNombreImportador_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler: the change is neither checked nor cancelled here.
        /// </summary>
        private void repositoryParameterTypeEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {

        }

    }
}
