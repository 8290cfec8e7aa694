/*
 * Drives the ribbon pages that sit outside the main operations list. CargarGrilla picks the page
 * for the clicked button, resets gridView1, and stores the title in the grid's Tag.
 * bbiCerrarDetalles restores the side panel and reloads the operations. The two upkeep pages bind
 * the grid to _listEstadosDespachos or _listResponsables. Agregar, Eliminar and Save act on
 * whichever list belongs to the selected page: generadorid 0 marks a row not yet stored, and
 * UpdatedValue marks a row waiting to be saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones
{
    /// <summary>
    /// The report and upkeep pages of the ribbon: opening and closing them, and the upkeep of the
    /// dispatch states and responsibles.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Hides the side panel groups; each report then shows the ones it uses.
        /// </summary>
        private void navBarInvisiblesItems()
        {
            // The groups are shown again only by bbiCerrarDetalles.
            navBarGroup2.Visible = false;
            navBarGroup3.Visible = false;
            navBarParametros.Visible = false;
            navBarControl2.Visible = true;
            chkAvanzado.Visible = false;
        }

        /// <summary>
        /// Shows the page of the clicked report button and prepares the grid, so that the page's
        /// Consultar runs the loader its title names.
        /// </summary>
        private void CargarGrilla(object sender, BarButtonItem objBarButtonItem)
        {
            // These defaults apply to any caption the switch does not list, such as "Reporte
            // Particular" or "Reporte VEP".
            RibbonPage pagina = rpReporteParticular;
            string titulo = "Reporte Particular";
            object datos = null;
            switch (objBarButtonItem.Caption)
            {
                case "Reporte General":
                    CargarDatosEstadoOperacion();
                    CargarTipoOperacion();
                    titulo = "Reporte General";
                    break;
                case "Reporte VEP Detallado":
                    titulo = "Reporte Vep Detallado";
                    break;
                case "Reporte Impuestos":
                case "Reporte Impuestos por Subitem":
                    titulo = objBarButtonItem.Caption;
                    break;
                case "Despachos Incompletos":
                    pagina = rpReporteDespachosIncompletos;
                    break;
                case "Etapas de Operaciones":
                    pagina = rpReporteEtapasOperaciones;
                    break;
                case "Reportes Personalizados":
                    pagina = rpReportesPersonalizados;
                    // A null title leaves the grid's Tag null, because these pages do not use the
                    // shared loader.
                    titulo = null;
                    break;
                case "Reporte de Documentos":
                    pagina = rpReporteDocumentos;
                    titulo = null;
                    repositoryItemLookUpEdit8.DataSource = ReporteDocumentosDA.TiposDocumentos();
                    break;
                case "Estados de Despachos":
                    pagina = rpEstadosDespachos;
                    titulo = "Estados Despachos";
                    // The field and the grid share one list, so Agregar, Eliminar and Save change
                    // exactly what the grid shows.
                    datos = _listEstadosDespachos = ESTADOS_DESPACHOSDA.selectAll();
                    break;
                case "Responsables":
                    pagina = rpResponsables;
                    titulo = "Responsables";
                    datos = _listResponsables = RESPONSABLESDA.selectAll();
                    break;
            }

            // The VEP report was already loaded by bbiPrincipal; every other page starts empty.
            if (objBarButtonItem.Caption != "Reporte VEP")
            {
                // The data source is cleared before the columns so that binding datos starts from
                // an empty column set for the new type.
                gridControl1.DataSource = null;
                gridView1.Columns.Clear();
                gridView1.OptionsView.ShowFooter = false;
                // Only the upkeep pages bind data here, so only their grid is editable; report
                // grids stay read-only until loaded.
                gridView1.OptionsBehavior.Editable = datos != null;
                gridControl1.DataSource = datos;
                DatosGrilla datosGrilla = null;
                if (titulo != null)
                {
                    datosGrilla = new DatosGrilla();
                    datosGrilla.Titulo = titulo;
                }
                gridView1.Tag = datosGrilla;
            }

            // The filter dates are seeded from the main list only the first time; dates the user
            // has picked later are kept.
            if (bEiFechaDesde.EditValue == null) bEiFechaDesde.EditValue = dteDesde.DateTime;
            if (bEiFechaHasta.EditValue == null) bEiFechaHasta.EditValue = dteHasta.DateTime;
            // The client filter lists the clients of the operations already loaded.
            if (_listCaratulaCaratula != null)
                repositoryBeiCliente.DataSource = _listCaratulaCaratula.GroupBy(c => c.CUIT_IMPO_EXPO).Select(g => g.First()).ToList();

            // The particular page's caption follows the clicked button even when a different page
            // ends up visible.
            rpReporteParticular.Text = objBarButtonItem.Caption;
            // Exactly one of these pages is left visible: the one chosen above.
            foreach (RibbonPage pag in new RibbonPage[] { rpReporteParticular, rpReporteDespachosIncompletos, rpReporteEtapasOperaciones,
                rpReportesPersonalizados, rpEstadosDespachos, rpResponsables, rpReporteDocumentos })
            {
                pag.Visible = pag == pagina;
            }
            panelControl2.Visible = false;
            panelControl1.Visible = true;
            ribbonControl1.SelectedPage = pagina;
        }

        /// <summary>
        /// Closes the report or upkeep page and goes back to the operations list.
        /// </summary>
        private void bbiCerrarDetalles_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The page is hidden before switching away, so the next button click has to show it
            // again.
            ribbonControl1.SelectedPage.Visible = false;
            ribbonControl1.SelectedPage = rpPrincipal;
            navBarGroup2.Visible = true;
            navBarGroup3.Visible = true;
            navBarParametros.Visible = true;
            navBarControl2.Visible = true;
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridView1.OptionsView.ShowFooter = false;
            // Restores editing, which CargarGrilla may have turned off for report pages.
            gridView1.OptionsBehavior.Editable = true;
            CargarDatosOperaciones(true);
        }

        private void nbiResetColumns_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            resetarColumnasDespachos();
        }

        private void sbGuardarEdicion_Click(object sender, EventArgs e)
        {
            // A negative result leaves the popup open with the edits intact and skips the reload.
            if (CARATULA_EDICIONDA.update(caratula_edicion) < 0)
                return;
            popupControlContainer1.HidePopup();
            CargarDatosOperaciones(false);
        }

        private void sbCancelarEdicion_Click(object sender, EventArgs e)
        {
            popupControlContainer1.HidePopup();
        }

        #region Estados de despachos y responsables

        private void bbiAgregar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A new row has generadorid 0 and is flagged, so Guardar inserts it.
            if (ribbonControl1.SelectedPage == rpEstadosDespachos)
            {
                // generadorid stays at its default of 0, which Save and Eliminar read as "not
                // stored yet".
                ESTADOS_DESPACHOS estado = new ESTADOS_DESPACHOS();
                estado.Creadopor = Program.IdUsuario;
                estado.UpdatedValue = true;
                _listEstadosDespachos.Add(estado);
            }
            else
            {
                RESPONSABLES responsable = new RESPONSABLES();
                responsable.Creadopor = Program.IdUsuario;
                responsable.UpdatedValue = true;
                _listResponsables.Add(responsable);
            }
            gridView1.RefreshData();
            // Focuses the last data row. For example, after adding to 5 rows DataRowCount is 6, so
            // the focus goes to handle 5.
            gridView1.FocusedRowHandle = gridView1.DataRowCount - 1;
        }

        private void bbiEliminar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example when a group row or no
            // row is selected.
            if (gridView1.FocusedRowHandle < 0)
                return;
            // Turns the view handle into the list index, because sorting or filtering can make the
            // two differ.
            int fila = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (ribbonControl1.SelectedPage == rpEstadosDespachos)
            {
                int id = _listEstadosDespachos[fila].generadorid;
                // A row that was never stored is just dropped. A stored row leaves the list only
                // when the delete does not return a negative result.
                if (id == 0 || ESTADOS_DESPACHOSDA.DeleteById(id) >= 0)
                    _listEstadosDespachos.RemoveAt(fila);
            }
            else
            {
                int id = _listResponsables[fila].generadorid;
                if (id == 0 || RESPONSABLESDA.DeleteById(id) >= 0)
                    _listResponsables.RemoveAt(fila);
            }
            gridView1.RefreshData();
        }

        /// <summary>
        /// Saves the flagged rows: inserts the new ones and updates the changed ones.
        /// </summary>
        private void bbiSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ribbonControl1.SelectedPage == rpEstadosDespachos)
            {
                // The loop changes only flags, not the list itself, so the lazy Where can
                // enumerate safely.
                foreach (ESTADOS_DESPACHOS estado in _listEstadosDespachos.Where(x => x.UpdatedValue))
                {
                    estado.Modificadopor = Program.IdUsuario;
                    estado.Modificadoel = DateTime.Now;
                    int resultado = estado.generadorid == 0 ? ESTADOS_DESPACHOSDA.insert(estado) : ESTADOS_DESPACHOSDA.update(estado);
                    // A failed save keeps the flag set, so the row stays bold and the next Save
                    // retries it.
                    estado.UpdatedValue = resultado < 0;
                }
            }
            else
            {
                foreach (RESPONSABLES responsable in _listResponsables.Where(x => x.UpdatedValue))
                {
                    responsable.Modificadopor = Program.IdUsuario;
                    responsable.Modificadoel = DateTime.Now;
                    int resultado = responsable.generadorid == 0 ? RESPONSABLESDA.insert(responsable) : RESPONSABLESDA.update(responsable);
                    responsable.UpdatedValue = resultado < 0;
                }
            }
            gridView1.RefreshData();
        }

        #endregion
    }
}
