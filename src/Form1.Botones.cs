/*
 * Handles the main form's ribbon buttons, grid key presses and the grid's context menu. Shared
 * buttons such as Consultar and Nuevo work out which ribbon page group their clicked link belongs
 * to and run the loader for that group. The context-menu actions use the focused row's data-source
 * index to read _listCaratulaCaratula, so that list must be the one currently bound to gridView1.
 * Other buttons open modal dialogs, save grid layouts, start a database backup or embed the charts
 * form in place of the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Privenex.Consulta_Operaciones.Forms;
using Privenex.Consulta_Operaciones.Entities;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using Privenex.Consulta_Operaciones.DA;
using System.Management;
using DevExpress.Utils;
using log4net;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Privenex.EnviarPdf;

namespace Privenex.Consulta_Operaciones
{
    /// <summary>
    /// Clase principal del sistema, contiene todos los eventos e inicializaciones necesarias
    /// para cualquier implementacion.
    /// </summary>
    public partial class Form1 : Form
    {
        #region Eventos

        /// <summary>
        /// Se produce al dar el usuario clic en el boton de consulta
        /// </summary>
        private void bbiConsultar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // One handler serves every Consultar button. The name of the clicked link's page group
            // picks the action, and a group name not listed here does nothing.
            string grupo = ((RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name;
            switch (grupo)
            {

                case "rpgReportesConsultar":
                    gridView1.GetDataRow(gridView1.FocusedRowHandle);
                    // gridView1.Tag holds the descriptor of the report currently loaded. If it is
                    // null, no report is loaded and the click is ignored.
                    DatosGrilla datosGrilla = (DatosGrilla)gridView1.Tag;
                    if (datosGrilla == null) return;
                    Cursor.Current = Cursors.WaitCursor;
                    // The titles are compared exactly. Any other title, including one that differs
                    // only in case, falls through to CargarDatosItem.
                    if (datosGrilla.Titulo == "Reporte General")
                        CargarDatosReporteGeneral();
                    else if (datosGrilla.Titulo == "Reporte Vep Detallado")
                        CargarDatosReporteVepNuevo();
                    else if (datosGrilla.Titulo == "Reporte Impuestos")
                        CargarDatosReporteImpuestos();
                    else if (datosGrilla.Titulo == "Reporte Impuestos por Subitem")
                        CargarDatosReporteImpuestosPorSubitem();
                    else
                        CargarDatosItem();
                    // The wait cursor is reset only when the loader returns normally.
                    Cursor.Current = Cursors.Default;
                    break;

                case "rpgReporteDespachosIncompletosParametros":
                    CargarDatosReporteIncompletos();
                    break;

                case "prgReporteEtapasOperacionesParametros":
                    CargarReporteEtapasOperacion();
                    break;
                case "rpgReportesPersonalizadosConsultar":
                    CargarDatosReportes(false);
                    break;
                case "rpgReportesDocumentos":
                    CargarDatosReporteDocumentos();
                    break;
                // Both custom-report groups load through the same call with the same argument.
                case "rpgReportesPersonalizadosReporte":
                    CargarDatosReportes(false);                    
                    break;




            }
        }

        /// <summary>
        /// Requires a document type to be selected, while the document number may be left empty.
        /// The type's EditValue must hold a boxed int for the cast to succeed.
        /// </summary>
        private void CargarDatosReporteDocumentos()
        {
            if (this.beiTipoDocumento.EditValue == null)
            {
                MessageBox.Show("Seleccione un tipo de documento", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            gridControl1.DataSource = ReporteDocumentosDA.ReporteDocumento((int)this.beiTipoDocumento.EditValue,(string)this.beiNroDocumento.EditValue);
        }

        private void gridControl1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// On F8, takes the DESPACHO text as displayed in the focused row and starts an executable
        /// under the user's Documents folder with that text as its argument line.
        /// </summary>
        private void gridControl1_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                DevExpress.XtraGrid.Views.Base.ColumnView currentView = gridControl1.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
                string despacho = currentView.GetRowCellDisplayText(gridView1.Columns.View.FocusedRowHandle, currentView.Columns["DESPACHO"]);

                string rutaSimup = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\Privenex 2000\\Sim-up\\GenerarTXTEspecial.exe";
                ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.FileName = rutaSimup;
                startInfo.Arguments = despacho;

                try
                {
                    Process.Start(startInfo);
                }
                catch (Exception xEx)
                {
                    // Cuts the stack trace so it starts at the first frame in this application's
                    // namespace, which keeps the message box short.
                    string stack = xEx.StackTrace;
                    int intComienzo = stack.IndexOf("Privenex.Consulta_Operaciones.");
                    stack = stack.Substring(intComienzo, stack.Length - intComienzo);
                    MessageBox.Show("Error pasando Despacho a GenerarTXTEspecial. \nVerificar que tenga instalado correctamente el programa.\n"
                        + stack + "\n" + xEx.Message);
                    return;
                }
            }
        }

        private void bbiNuevo_ItemClick(object sender, ItemClickEventArgs e)
        {
            string grupo = ((RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name;
            switch (grupo)
            {
                case "rpgReportesPersonalizadosReporte":
                    {
                        // Opens the report editor with null, whereas bbiEditarReporte opens it
                        // with a report loaded from the database.
                        var frm = new frmReportesPersonalizados(null);
                        object objResult = frm.ShowDialog();
                        if (objResult != null)
                        {
                            var reportes_Personalizados = (Reportes_Personalizados)objResult;
                            // Only a report with a positive generadorid is added to the combo
                            // items and made the current selection.
                            if (reportes_Personalizados.generadorid > 0)
                            {
                                repositoryItemComboBox1.Items.Add(reportes_Personalizados);
                                bEiReporte.EditValue = reportes_Personalizados;
                            }
                        }
                        break;
                    }
            }
        }

        private void ActualizarVisualizacion(Reportes_Personalizados reportes_Personalizados)
        {
        }



        private void bEiReporte_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
        }

        private void bEiReporte_ShownEditor(object sender, ItemClickEventArgs e)
        {
        }



        private void bbiGuardar_Grande_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Convert.ToString turns a null EditValue into an empty string, so having no report
            // selected is caught by the empty-name check.
            string nombre = Convert.ToString(bEiReporte.EditValue);

            string grupo = ((RibbonPageGroupItemLinkCollection)e.Link.LinkedObject).PageGroup.Name;
            switch (grupo)
            {
                case "rpgReportesPersonalizadosReporte":
                    if (nombre == String.Empty)
                    {
                        MessageBox.Show("Ingrese el nombre del reporte", "¡Atención!");
                        return;
                    }
                    // Stores the layout under a per-report registry key. For a report named Ventas
                    // the key is ConsultaOperacionesBusqueda\Ventas.
                    gridView1.SaveLayoutToRegistry("ConsultaOperacionesBusqueda" + "\\" + nombre);
                    break;
            }
        }

        private void bbiSelectorColumnas_ItemClick(object sender, ItemClickEventArgs e)
        {
            
            // Toggles the column chooser. It is sized only after ShowCustomization, because the
            // customization form does not exist before then.
            if (gridView1.CustomizationForm == null)
            {
                gridView1.ShowCustomization();
                gridView1.CustomizationForm.Width = 200;
                // Places the chooser 150 pixels below the grid's top and makes it 150 pixels
                // shorter than the grid. A 600-pixel grid gives a 450-pixel chooser.
                gridView1.CustomizationForm.Top = panelControl1.Top+ gridControl1.Top+ 150;
                gridView1.CustomizationForm.Height = gridControl1.Height - 150;

                return;

            }
            
            gridView1.HideCustomization();
        }

        private void bbiBuscarTexto_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shows or hides the find panel on each click.
            gridView1.OptionsFind.AlwaysVisible = !gridView1.OptionsFind.AlwaysVisible;

        }



        private void bbiEditarReporte_ItemClick(object sender, ItemClickEventArgs e)
        {
            var reporte = (Reportes_Personalizados)this.bEiReporte.EditValue;
            if (reporte == null)
            {
                MessageBox.Show("Reporte no seleccionado");
                return;
            }
            // Reloads the report by its id so the editor works on the stored record rather than on
            // the combo item, and stops if that load returns null.
            Reportes_Personalizados reportes_Personalizados = Reportes_PersonalizadosDA.selectById(reporte.generadorid);
            if (reportes_Personalizados == null)
            {
                MessageBox.Show("No se pudo cargar el reporte solicitado");
                return;
            }
            var frm = new frmReportesPersonalizados(reportes_Personalizados);
            frm.ShowDialog();
        }

        private void cmdGrabarColumnas_Click(object sender, EventArgs e)
        {
            // Clears the filter before saving so the stored layout under GrillaKey does not bring
            // back the current filter when it is restored.
            gridView1.ActiveFilter.Clear();
            gridView1.SaveLayoutToRegistry(GrillaKey);
        }


       
        private void bbiBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Disables the button and pumps pending messages so the disabled state is painted
            // before the backup call blocks the UI thread.
            this.bbiBackup.Enabled = false;
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            // A null location means the backup failed. Otherwise the returned path is shown as a
            // location on the server.
            string location = UTILDA.BackupDB();
            if (location == null)
            {
                MessageBox.Show("No fue posible generar la copia de seguridad", "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
            {
                MessageBox.Show("Se Genero la Copia de Seguridad Correctamente en : \n\n[Servidor] : " + location,
                    "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.bbiBackup.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        #region Eventos inicializacion de datos
        private void Form1_Activated(object sender, EventArgs e)
        {
           
        }

        #endregion

        #region Timer para cierre de formulario

        private void TimerClose_Tick(object sender, EventArgs e)
        {
            // Stops the timer before closing so the tick cannot fire again while the form is
            // closing.
            TimerClose.Stop();
            this.Close();
        } 
        #endregion

        #region Eventos grilla

        private void bbiGraficos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Swaps the grid area for the charts view. Any previous charts form is closed first,
            // so only one is embedded at a time.
            navBarControl2.Visible = false;
            panelControl1.Visible = false;
            if (frmpresentaciongraficos != null)
            {
                frmpresentaciongraficos.Close();
                frmpresentaciongraficos = null;
            }
            panelControl2.Visible = true;
            frmpresentaciongraficos = new Forms.frmPresentacionGraficos();
            // TopLevel must be false before the form is given a parent control, because WinForms
            // rejects adding a top-level form to a control.
            frmpresentaciongraficos.TopLevel = false;
            frmpresentaciongraficos.Dock = DockStyle.Fill;
            frmpresentaciongraficos.FormBorderStyle = FormBorderStyle.None;
            frmpresentaciongraficos.Parent = panelControl2;
            frmpresentaciongraficos.Show();
            

           

            

        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
        private void bEiReporte_ItemClick(object sender, ItemClickEventArgs e)
        {

        }



        private void bEiReporte_ItemPress(object sender, ItemClickEventArgs e)
        {
            // Pressing the report editor clears any filter on the grid.
            gridView1.ActiveFilterString = String.Empty;
        }

        private void gridView1_FilterEditorCreated(object sender, DevExpress.XtraGrid.Views.Base.FilterControlEventArgs e)
        {

        }

        private void gridView1_ShowFilterPopupCheckedListBox(object sender, DevExpress.XtraGrid.Views.Grid.FilterPopupCheckedListBoxEventArgs e)
        {

        }



        #endregion
                

        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            // Refreshes the record count in the status bar each time the view's row count changes.
            stCantidadReg.Text = " -  Cantidad de Registros: " + gridView1.DataRowCount;
        }
        private void bbiReporteOperacionesOC_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmOCOperaciones frm = new frmOCOperaciones();
            frm.ShowDialog();
        }

        private void bbiReporteVEPNuevo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This button and the two other report buttons below all route to bbiPrincipal with
            // the same sender and arguments.
            bbiPrincipal(sender, e);
        }
        void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // The custom menu appears only on the main ribbon page and only over a real data row.
            if (ribbonControl1.SelectedPage == rpPrincipal && e.HitInfo.InRow && e.HitInfo.RowHandle != GridControl.InvalidRowHandle)
            {
                // The clicked row is focused first because every menu action reads
                // FocusedRowHandle to find its row.
                gridView1.FocusedRowHandle = e.HitInfo.RowHandle;

                e.Menu = menuClickDerecho;
            }
        }

        private void PopupMenuRegenerarTransferenciaMaria(object sender, EventArgs e)
        {
            // GetDataSourceRowIndex maps the focused row, which may be sorted or filtered in the
            // view, back to its position in the bound list. The DESPACHO value is then passed to
            // an external executable.
            var row = _listCaratulaCaratula[this.gridView1.GetDataSourceRowIndex(this.gridView1.FocusedRowHandle)];
            Process.Start("RegenerarTxtMaria.exe", row.DESPACHO);
        }

        private void PopupMenuModificarRegistro(object sender, EventArgs e)
        {
            var row = _listCaratulaCaratula[this.gridView1.GetDataSourceRowIndex(this.gridView1.FocusedRowHandle)];
            Forms.frmEditarCaratula frmEditarCaratula = new Forms.frmEditarCaratula(row);
            DialogResult dialogEdicion = frmEditarCaratula.ShowDialog();
            // The grid is reloaded only when the edit dialog returns OK.
            if (dialogEdicion == DialogResult.OK)
                CargarDatosOperaciones(false);
        }

        private void PopupMenuBuscarPDFOficializacion(object sender, EventArgs e)
        {
            // Asks for the destination first and looks up the PDF only after that choice is
            // confirmed. The PDF is found by CUIT and DESPACHO and copied over any existing file,
            // and any failure in the lookup or the copy is shown in one message.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var row = _listCaratulaCaratula[this.gridView1.GetDataSourceRowIndex(this.gridView1.FocusedRowHandle)];
                try
                {
                    string pathPdfEncontrado = PdfHelper.ObtenerPathPdf(row.CUIT_IMPO_EXPO, row.DESPACHO);
                    File.Copy(pathPdfEncontrado, saveFileDialog1.FileName, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("No se pudo descargar el PDF: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void PopupMenuBuscarRET(object sender, EventArgs e)
        {
            // The row is read before the folder dialog opens, so it is the row that was focused
            // when the menu was used.
            var row = _listCaratulaCaratula[this.gridView1.GetDataSourceRowIndex(this.gridView1.FocusedRowHandle)];
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string directorioPerfiles = "";
                string directorioPesajes = "";
                RETHelper.ObtenerPathRets(out directorioPerfiles, out directorioPesajes);

                // Builds the header and item file names from DESPACHO. For DESPACHO 123 they are
                // C123.RET and I123.RET.
                string retHeaderNombre = "C" + row.DESPACHO + ".RET";
                string retItemsNombre = "I" + row.DESPACHO + ".RET";

                //Header
                string retHeaderEncontrado = Path.Combine(directorioPerfiles, retHeaderNombre);
                // Each file is looked for in the profiles directory first and then in the
                // weighings directory. A file found in neither is reported and its path is set to
                // empty.
                if (!File.Exists(retHeaderEncontrado))
                {
                    retHeaderEncontrado = Path.Combine(directorioPesajes, retHeaderNombre);
                    if (!File.Exists(retHeaderEncontrado))
                    {
                        retHeaderEncontrado = "";
                        MessageBox.Show("No se encontró el archivo RET de la caratula de la oficialización " + row.DESPACHO, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                //Items
                string retItemsEncontrado = Path.Combine(directorioPerfiles, retItemsNombre);
                if (!File.Exists(retItemsEncontrado))
                {
                    retItemsEncontrado = Path.Combine(directorioPesajes, retItemsNombre);
                    if (!File.Exists(retItemsEncontrado))
                    {
                        retItemsEncontrado = "";
                        MessageBox.Show("No se encontró el archivo RET de los items de la oficialización " + row.DESPACHO, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                try
                {

                    // Only the files that were found are copied, overwriting any file with the
                    // same name in the chosen folder.
                    if (retHeaderEncontrado != "")
                    {
                        File.Copy(retHeaderEncontrado, Path.Combine(folderBrowserDialog1.SelectedPath, retHeaderNombre), true);
                    }
                    if (retItemsEncontrado != "")
                    {
                        File.Copy(retItemsEncontrado, Path.Combine(folderBrowserDialog1.SelectedPath, retItemsNombre), true);
                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show("No se pudo guardar los RETs: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void bbiReporteImpDespacho_ItemClick(object sender, ItemClickEventArgs e)
        {
            bbiPrincipal(sender, e);
        }

        private void gridView1_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            // Only the footer cell of the column captioned Fecha is drawn here, in bold and
            // centred. Handled stops the grid from drawing it again over this text.
            if (e.Column.Caption == "Fecha")
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
                e.Handled = true;
            }
        }

        private void bbiReporteDocumentos_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.frmReporteDocumento(imageCollection1);
            frm.ShowDialog();
            // Reloads the document types after the dialog closes so the lookup editor shows any
            // changes made in it.
            repositoryItemLookUpEdit8.DataSource = ReporteDocumentosDA.TiposDocumentos();
        }

        private void bbiReporteMasUsadosBienUso_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The same report form serves both buttons, and the TipoBienUso value passed in
            // selects which kind of goods it lists.
            var frm = new Forms.frmReporteNCMMasUsados(TipoBienUso.BienUso);
            frm.ShowDialog();
        }

        private void bbiReporteMasUsadosComerciales_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.frmReporteNCMMasUsados(TipoBienUso.Comercial);
            frm.ShowDialog();
        }

        private void bbiDespachosEndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.frmDespachosEndoPsad();
            frm.ShowDialog();
        }

        private void bbiReporteImpSubitem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same routing as the other report buttons above.
            bbiPrincipal(sender, e);
        }

        #endregion

        
    }
}
