/*
 * Drives Form1's ribbon buttons inside Ejecutar, using the Entorno helpers to reach private
 * controls, press buttons and run SQL. Each report page is checked against the database. Most
 * report checks compare the grid's row count with a count(*) over the same dbo function and
 * parameters. They also require a nonzero count, so two empty results cannot pass. Reporte opens
 * the form, presses a report button, fills the period and runs Consultar. Tests that need more
 * fields set them through its hook, or set them afterwards and press Consultar again. The upkeep
 * tests write rows through the grid and then look for them in the database.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using Privenex.Consulta_Operaciones;
using Privenex.Consulta_Operaciones.Entities;
using Xunit;
using static ConsultaOperaciones.Tests.Entorno;

namespace ConsultaOperaciones.Tests
{
    /// <summary>The ribbon's reports, the upkeep pages and the custom reports, from their buttons.</summary>
    public class ReportesTests
    {
        /// <summary>
        /// A wide fixed period, used both in the form's date fields and in the count queries, so
        /// that the grid and the count cover the same rows.
        /// </summary>
        private static readonly DateTime Desde = new DateTime(2025, 1, 1), Hasta = new DateTime(2026, 12, 31);

        /// <summary>Opens Form1, clicks the report button, sets the period and runs Consultar.</summary>
        private static Form1 Reporte(string boton, Action<Form1> antesDeConsultar = null)
        {
            var form = AbrirForm1();
            // The report button is pressed before the period is filled, so Consultar reads the
            // test's dates rather than whatever the button left in those fields.
            Clic(form, boton);
            Campo<BarEditItem>(form, "bEiFechaDesde").EditValue = Desde;
            Campo<BarEditItem>(form, "bEiFechaHasta").EditValue = Hasta;
            if (antesDeConsultar != null) antesDeConsultar(form);
            Clic(form, "bbiConsultar");
            return form;
        }

        private static string Pagina(Form1 form)
        {
            // The name of the ribbon page now selected tells which report or upkeep page a button
            // opened.
            return Campo<RibbonControl>(form, "ribbonControl1").SelectedPage.Name;
        }

        /// <summary>The rows of a table or function of dbo; the values are the parameters @p0, @p1, ...</summary>
        private static int Cantidad(string funcion, params object[] valores)
        {
            // For example, Cantidad("responsables WHERE nombre = @p0", "Depósito") runs SELECT
            // count(*) FROM dbo.responsables WHERE nombre = @p0 with @p0 bound to that name.
            return Convert.ToInt32(Consultar("SELECT count(*) FROM dbo." + funcion, valores));
        }

        [Fact]
        public void ReporteGeneralPorEstadoYTipo()
        {
            Ejecutar(() =>
            {
                var form = Reporte("bbiReporteGeneral");
                Assert.Equal("rpReporteParticular", Pagina(form));
                // The page opens with these default choices, and the count below passes the period
                // plus the estado and tipo parameters the grid is expected to use.
                Assert.Equal("Unicamente con Despacho Definitivo", Campo<BarEditItem>(form, "bEiEstado").EditValue.ToString());
                Assert.Equal("Importación", Campo<BarEditItem>(form, "bEiTipoOperacion").EditValue.ToString());
                var grilla = Grilla(form);
                Assert.Equal(Cantidad("sp_rep_informegeneralcarpetas(@p0, @p1, @p2, @p3)", Desde, Hasta, 1, "I"), grilla.DataRowCount);
                Assert.True(grilla.DataRowCount > 0);
                // The destination-type column stays hidden on this report.
                Assert.False(grilla.Columns["Tipo_Dest"].Visible);
                form.Close();
            });
        }

        [Fact]
        public void DespachosIncompletosYEtapas()
        {
            Ejecutar(() =>
            {
                var form = Reporte("bbiReporteDatosIncompletos");
                Assert.Equal("rpReporteDespachosIncompletos", Pagina(form));
                // This function takes only the period as parameters.
                Assert.Equal(Cantidad("sp_rep_informedesoachosincompletos(@p0, @p1)", Desde, Hasta), Grilla(form).DataRowCount);
                Assert.True(Grilla(form).DataRowCount > 0);
                form.Close();

                form = Reporte("bbiEtapasOperacion");
                Assert.Equal("rpReporteEtapasOperaciones", Pagina(form));
                Assert.Equal(Cantidad("sp_rep_informeetapasoperaciones(@p0, @p1)", Desde, Hasta), Grilla(form).DataRowCount);
                Assert.True(Grilla(form).DataRowCount > 0);
                // Invalid dates fall back to the report's fixed range.
                Campo<BarEditItem>(form, "bEiFechaDesde").EditValue = null;
                Clic(form, "bbiConsultar");
                Assert.Equal(Cantidad("sp_rep_informeetapasoperaciones(@p0, @p1)", new DateTime(2015, 12, 1), new DateTime(2016, 1, 1)), Grilla(form).DataRowCount);
                // Emptying the date field must not raise any message box.
                Assert.Empty(Mensajes);
                form.Close();
            });
        }

        [Fact]
        public void ReporteDeItemsPorCliente()
        {
            Ejecutar(() =>
            {
                var form = Reporte("bbiReportes");
                // No client is chosen yet, so the first Consultar leaves the grid empty.
                Assert.Equal(0, Grilla(form).DataRowCount);
                var clientes = (System.Collections.IList)Campo<RepositoryItemLookUpEdit>(form, "repositoryBeiCliente").DataSource;
                // The client lookup offers four entries.
                Assert.Equal(4, clientes.Count);
                Campo<BarEditItem>(form, "bEiCliente").EditValue = "30712345678";
                Clic(form, "bbiConsultar");
                // Once a client is set, the count uses the same period and client as the grid's
                // query.
                Assert.Equal(Cantidad("sp_reporte_particularloadreporte(@p0, @p1, @p2)", Desde, Hasta, "30712345678"), Grilla(form).DataRowCount);
                Assert.True(Grilla(form).DataRowCount > 0);
                // The lookup's "Todos" button clears the client.
                var repositorio = Campo<RepositoryItemLookUpEdit>(form, "repositoryBeiCliente");
                repositorio.AlPulsarBoton(null, repositorio.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Single(b => "Todos".Equals(b.Tag)));
                Assert.Null(Campo<BarEditItem>(form, "bEiCliente").EditValue);
                form.Close();
            });
        }

        [Fact]
        public void ReportesVep()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                // This button runs its query on click without the period fields, so the count uses
                // a fixed range of its own.
                Clic(form, "bbiReporteVEP");
                // The older VEP report reuses the rpReporteParticular page and gives it its own
                // title.
                Assert.Equal("Reporte VEP", Campo<RibbonPage>(form, "rpReporteParticular").Text);
                Assert.Equal(Cantidad("sp_rep_caratula_pagos_vep(@p0, @p1)", new DateTime(2010, 1, 1), new DateTime(2018, 1, 1)), Grilla(form).DataRowCount);
                Assert.True(Grilla(form).DataRowCount > 0);
                form.Close();

                form = Reporte("bbiReporteVEPNuevo");
                // Before a client is chosen, the count passes NULL for the client.
                Assert.Equal(Cantidad("sp_reportevep(NULL, @p0, @p1)", Desde, Hasta), Grilla(form).DataRowCount);
                Campo<BarEditItem>(form, "bEiCliente").EditValue = "30712345678";
                Clic(form, "bbiConsultar");
                var grilla = Grilla(form);
                Assert.True(grilla.DataRowCount > 0);
                // After the client is chosen, every row shown must carry that one client's name.
                Assert.All(Enumerable.Range(0, grilla.DataRowCount), h => Assert.Equal("Tecnored S.A.", grilla.GetRowCellDisplayText(h, grilla.Columns["NOMBRE_IMPO_EXPO"])));
                form.Close();
            });
        }

        [Theory]
        [InlineData("bbiReporteImpDespacho")]
        [InlineData("bbiReporteImpSubitem")]
        public void ReportesDeImpuestosConTotales(string boton)
        {
            Ejecutar(() =>
            {
                var form = Reporte(boton);
                var grilla = Grilla(form);
                // The grid is bound to a DataTable, so the expected total can be summed straight
                // from its rows.
                var tabla = (DataTable)Campo<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource;
                Assert.True(grilla.DataRowCount > 0);
                Assert.True(grilla.OptionsView.ShowFooter);
                // Null Iva cells count as zero: values 10.5, null and 2 sum to 12.5, which n2
                // formats in the current culture as 12.50 or 12,50.
                decimal total = tabla.Rows.Cast<DataRow>().Sum(r => r.IsNull("Iva") ? 0 : Convert.ToDecimal(r["Iva"]));
                Assert.True(total > 0);
                Assert.Equal(total.ToString("n2"), grilla.Resumen(grilla.Columns["Iva"]));
                // The date column's footer carries the Total caption instead of a number.
                Assert.Equal("Total", grilla.Resumen(grilla.Columns["FECHA_OFICIALIZACION"]));
                form.Close();
            });
        }

        [Fact]
        public void ReportesPersonalizados()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                Clic(form, "bbiReportesPersonalizados");
                Assert.Equal("rpReportesPersonalizados", Pagina(form));
                var reporte = Campo<BarEditItem>(form, "bEiReporte");
                var items = Campo<RepositoryItemComboBox>(form, "repositoryItemComboBox1").Items;
                // Two saved custom reports are offered.
                Assert.Equal(2, items.Count);
                Clic(form, "bbiConsultar");
                // Consultar with no report chosen is refused with a message.
                Assert.Contains("Reporte no seleccionado", Mensajes);

                reporte.EditValue = items[1];
                Campo<BarEditItem>(form, "bEiFechaDesde").EditValue = Desde;
                Campo<BarEditItem>(form, "bEiFechaHasta").EditValue = Hasta;
                Clic(form, "bbiConsultar");
                var grilla = Grilla(form);
                // The second report brings its own six columns and its saved filter.
                Assert.Equal(6, grilla.Columns.Count);
                Assert.Equal("[ESTADO] <> 'Finalizado'", grilla.ActiveFilterString);
                // Fewer rows than the carátulas since Desde shows the filter really drops rows.
                Assert.True(grilla.DataRowCount > 0 && grilla.DataRowCount < Cantidad("caratula WHERE fecha_oficializacion >= @p0", Desde));

                Clic(form, "bbiGuardar_Grande");
                // Saving stores the report under a per-user registry key named after it; the tree
                // is deleted right after so later runs start without it, and false stops the
                // delete from throwing if the key is missing.
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\ConsultaOperacionesBusqueda\Seguimiento de carpetas"));
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\ConsultaOperacionesBusqueda", false);
                // Raising ItemPress on the report selector, with a null link, clears the grid's
                // filter.
                Disparar(reporte, "ItemPress", new ItemClickEventArgs(reporte, null));
                Assert.Equal("", grilla.ActiveFilterString);

                // The report's filter goes with its columns: a page opened from the Principal tab
                // shows all its rows.
                reporte.EditValue = items[0];
                Clic(form, "bbiConsultar");
                Assert.Equal("[DESTINACION] = 'IC04'", grilla.ActiveFilterString);
                Campo<RibbonControl>(form, "ribbonControl1").SelectedPage = Campo<RibbonPage>(form, "rpPrincipal");
                Clic(form, "bbiEstadosOperaciones");
                // The upkeep page lists all its rows, without the custom report's filter.
                Assert.Equal(Cantidad("estados_despachos"), grilla.DataRowCount);
                form.Close();
            });
        }

        [Fact]
        public void MantenimientoDeEstadosDeDespachos()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                Clic(form, "bbiEstadosOperaciones");
                Assert.Equal("rpEstadosDespachos", Pagina(form));
                var grilla = Grilla(form);
                // The page starts with one row per stored estado.
                Assert.Equal(Cantidad("estados_despachos"), grilla.DataRowCount);
                Clic(form, "bbiAgregar");
                // The name is typed on the new row's focused cell: its first key opens the editor.
                grilla.FocusedColumn = grilla.Columns["Nombre"];
                var control = Campo<DevExpress.XtraGrid.GridControl>(form, "gridControl1");
                Llamar(control, "OnKeyPress", new System.Windows.Forms.KeyPressEventArgs('A'));
                var editor = control.Controls.OfType<System.Windows.Forms.TextBox>().Single();
                editor.AppendText("rchivado");
                // Enter ends the cell edit so the typed value reaches the row before it is saved.
                Llamar(editor, "OnKeyDown", new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                Clic(form, "bbiSave");
                Assert.Equal(1, Cantidad("estados_despachos WHERE nombre = @p0", "Archivado"));

                var estado = Campo<System.Collections.Generic.List<ESTADOS_DESPACHOS>>(form, "_listEstadosDespachos").Single(x => x.Nombre == "Archivado");
                // Right after saving, the row is not flagged as changed; editing one of its cells
                // sets the flag.
                Assert.False(estado.UpdatedValue);
                // The handle is found by value, because the grid's row order need not match the
                // list's.
                grilla.FocusedRowHandle = Fila(grilla, "Nombre", "Archivado");
                grilla.SetRowCellValue(grilla.FocusedRowHandle, grilla.Columns["notas"], "Legajo guardado");
                Assert.True(estado.UpdatedValue);
                // The edited row is painted in bold, also with the rows sorted out of the list's order.
                bool negrita = false;
                grilla.RowStyle += (s, e) => { if (e.RowHandle == grilla.FocusedRowHandle) negrita = e.Appearance.Font.Bold; };
                grilla.Columns["Nombre"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                grilla.RefreshData();
                // Sorting changes the row's handle, so it is looked up again.
                grilla.FocusedRowHandle = Fila(grilla, "Nombre", "Archivado");
                // Painting into an 800x600 bitmap raises RowStyle for the rows drawn, and that is
                // what sets negrita.
                using (var bmp = new System.Drawing.Bitmap(800, 600))
                using (var g = System.Drawing.Graphics.FromImage(bmp))
                    grilla.Pintar(g);
                Assert.True(negrita);
                Clic(form, "bbiSave");
                // Matching on generadorid shows the same row was updated, not that a new one was
                // added.
                Assert.Equal(1, Cantidad("estados_despachos WHERE notas = @p0 AND generadorid = @p1", "Legajo guardado", estado.generadorid));

                // Eliminar deletes the focused row, which is still the edited one.
                Clic(form, "bbiEliminar");
                Assert.Equal(0, Cantidad("estados_despachos WHERE nombre = @p0", "Archivado"));
                Clic(form, "bbiCerrarDetalles");
                Assert.Equal("rpPrincipal", Pagina(form));
                // Closing the page brings back the operations list and its own row count.
                Assert.Equal(10, grilla.DataRowCount);
                form.Close();
            });
        }

        [Fact]
        public void MantenimientoDeResponsables()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                Clic(form, "bbiResponsables");
                Assert.Equal("rpResponsables", Pagina(form));
                var grilla = Grilla(form);
                Clic(form, "bbiAgregar");
                // The name is set straight on the new focused row, without opening an editor.
                grilla.SetRowCellValue(grilla.FocusedRowHandle, grilla.Columns["Nombre"], "Depósito");
                Clic(form, "bbiSave");
                Assert.Equal(1, Cantidad("responsables WHERE nombre = @p0", "Depósito"));
                // Eliminar removes the just-saved row while it is still focused.
                Clic(form, "bbiEliminar");
                Assert.Equal(0, Cantidad("responsables WHERE nombre = @p0", "Depósito"));
                form.Close();
            });
        }

        /// <summary>
        /// Cerrar, and the side panel's Consultar, go back from an upkeep page to the operations,
        /// which outnumber its rows: painting them must not read the page's list.
        /// </summary>
        [Fact]
        public void VolverDeUnaPaginaDeMantenimientoALasOperaciones()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                var grilla = Grilla(form);
                int operaciones = grilla.DataRowCount;
                // With more operations than rows in either list, any read past the end of an
                // upkeep list shows up as a failure.
                Assert.True(operaciones > Cantidad("responsables") && operaciones > Cantidad("estados_despachos"));
                Clic(form, "bbiResponsables");
                Clic(form, "bbiCerrarDetalles");
                Clic(form, "bbiEstadosOperaciones");
                // The side panel's Consultar is pressed while the estados page is still open.
                Campo<DevExpress.XtraEditors.SimpleButton>(form, "cmdConsultar").PerformClick();
                // The window must still be open after the reload.
                Assert.True(form.Visible);
                Assert.Equal(operaciones, grilla.DataRowCount);
                Assert.Equal("Nro de Oficialización", grilla.Columns["DESPACHO"].Caption);
                Assert.Contains("Cantidad de Registros: " + operaciones, Campo<System.Windows.Forms.ToolStripStatusLabel>(form, "stCantidadReg").Text);
                form.Close();
            });
        }

        [Fact]
        public void ReporteDeDocumentos()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                Clic(form, "barButtonItem1");
                Assert.Equal("rpReporteDocumentos", Pagina(form));
                // Consultar with no document type chosen is refused with a message.
                Clic(form, "bbiConsultar");
                Assert.Contains("Seleccione un tipo de documento", Mensajes);
                Campo<BarEditItem>(form, "beiTipoDocumento").EditValue = 4;
                Clic(form, "bbiConsultar");
                // This report binds a List of FilaReporteDocumento rather than a table, and each
                // row carries its subitems.
                var filas = (System.Collections.Generic.List<FilaReporteDocumento>)Campo<DevExpress.XtraGrid.GridControl>(form, "gridControl1").DataSource;
                // The count passes the chosen type and an empty string as the function's
                // parameters.
                Assert.Equal(Cantidad("reportedocumentos(@p0, @p1)", 4, ""), filas.Count);
                Assert.NotEmpty(filas);
                Assert.All(filas, f => Assert.NotEmpty(f.Subitems));
                form.Close();
            });
        }
    }
}
