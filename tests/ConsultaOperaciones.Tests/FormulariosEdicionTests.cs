/*
 * Drives the edit windows from a real Form1 on the UI thread. Each test registers its answer with
 * Responder before the action that opens the window; the answer fills controls and clicks a
 * button, and the test then checks what the list shows and what the database holds through
 * Consultar. Values seen inside an answer are copied to locals and asserted after Ejecutar
 * returns. Tests that change stored data restore or delete it in a finally block through a
 * separate Ejecutar, so a failed assertion still leaves the sample data as the next test expects.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Privenex.Consulta_Operaciones;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;
using Privenex.Consulta_Operaciones.Forms;
using Xunit;
using static ConsultaOperaciones.Tests.Entorno;

namespace ConsultaOperaciones.Tests
{
    /// <summary>
    /// The edit windows opened from the main window: a clearance's follow-up data (row menu
    /// Modificar), a VEP slip's payments (double click on Reporte VEP) and the custom reports
    /// (Nuevo / Editar on their page).
    /// </summary>
    public class FormulariosEdicionTests
    {
        // Sample clearance in state 5 (Liberado), responsible 3, notes "Falta facturar honorarios".
        private const string Despacho = "25001IC04000145M";
        private const string EstadoGuardado = "SELECT id_estado_despacho FROM dbo.caratula_edicion WHERE despacho = @p0";

        /// <summary>Focuses the sample clearance in the list and picks Modificar in its row menu.</summary>
        private static void Modificar(Form1 form, Action<frmEditarCaratula> respuesta)
        {
            // The focused row decides which clearance the menu edits; First throws if the sample
            // clearance isn't in the list.
            GridView grilla = Grilla(form);
            grilla.FocusedRowHandle = Enumerable.Range(0, grilla.DataRowCount)
                .First(h => (string)grilla.GetRowCellValue(h, grilla.Columns["DESPACHO"]) == Despacho);
            // Registered before the menu handler runs, because that handler opens the edit window.
            Responder(respuesta);
            // The private handler is called with a null sender, as only the focused row matters to
            // it.
            Llamar(form, "PopupMenuModificarRegistro", null, EventArgs.Empty);
        }

        [Fact]
        public void ModificarGuardaElEstadoYRecargaLaLista()
        {
            // Read before the change so the finally block can write the whole row back.
            CARATULA_EDICION original = null;
            string notasMostradas = null;
            int estadoEnLista = 0;
            try
            {
                Ejecutar(() =>
                {
                    original = CARATULA_EDICIONDA.selectById(Despacho);
                    var form = AbrirForm1();
                    Modificar(form, f =>
                    {
                        notasMostradas = Campo<MemoEdit>(f, "memNotas").Text;
                        // State 6 differs from the sample's 5, so the save shows both in the
                        // database and in the list.
                        Campo<LookUpEdit>(f, "lueEstado").EditValue = 6;
                        Campo<SimpleButton>(f, "sbGuardar").PerformClick();
                    });
                    GridView grilla = Grilla(form);
                    // Read after the window closed: the list rows are CARATULA_CARATULA objects,
                    // and state 6 here means the list was reloaded.
                    estadoEnLista = Enumerable.Range(0, grilla.DataRowCount).Select(h => (CARATULA_CARATULA)grilla.GetRow(h))
                        .First(c => c.DESPACHO == Despacho).ID_ESTADO_DESPACHO;
                    form.Close();
                });
                Assert.Equal("Falta facturar honorarios", notasMostradas);
                Assert.Equal(6, Convert.ToInt32(Consultar(EstadoGuardado, Despacho)));
                Assert.Equal(6, estadoEnLista);
                // A successful save shows no message box.
                Assert.Empty(Mensajes);
            }
            finally
            {
                // Restores through update in its own Ejecutar, even when an assertion above
                // failed.
                if (original != null) Ejecutar(() => CARATULA_EDICIONDA.update(original));
            }
        }

        [Fact]
        public void CancelarNoGuardaNada()
        {
            bool abierto = false;
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                Modificar(form, f =>
                {
                    abierto = true;
                    // The state is changed before cancelling, so a stored 5 proves Cancelar
                    // discarded it.
                    Campo<LookUpEdit>(f, "lueEstado").EditValue = 1;
                    Campo<SimpleButton>(f, "sbCancelar").PerformClick();
                });
                form.Close();
            });
            // Proves the window opened, so the stored-state check can't pass just because nothing
            // ran.
            Assert.True(abierto);
            Assert.Equal(5, Convert.ToInt32(Consultar(EstadoGuardado, Despacho)));
        }

        [Fact]
        public void DobleClicEnReporteVepMuestraLosPagosDeLaBoleta()
        {
            string titulo = null;
            int filas = 0;
            decimal importe = 0;
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                // The grid must show the VEP report before a row and the NRO_BOLETA column are
                // focused, as a user's click on that cell would leave them.
                Clic(form, "bbiReporteVEP");
                GridView grilla = Grilla(form);
                grilla.FocusedRowHandle = 0;
                grilla.FocusedColumn = grilla.Columns["NRO_BOLETA"];
                // Registered before the double click, which opens the payments window.
                Responder<frmCaratulaPagos>(f =>
                {
                    titulo = f.Text;
                    GridView pagos = Campo<GridView>(f, "gridView1");
                    filas = pagos.DataRowCount;
                    importe = Enumerable.Range(0, filas).Sum(h => Convert.ToDecimal(pagos.GetRowCellValue(h, pagos.Columns["IMPORTE_AFECTADO"])));
                    f.Close();
                });
                // The grid control is the sender and the event has two clicks, as a real double
                // click gives.
                Llamar(form, "gridControl1_DoubleClick", Campo<GridControl>(form, "gridControl1"), new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
                form.Close();
            });
            // The 2017 slip pays seven concepts of 17001IC04000555X.
            Assert.Equal("Pagos de la Boleta 170614001", titulo);
            Assert.Equal(7, filas);
            // The sum of IMPORTE_AFECTADO over the seven payment rows.
            Assert.Equal(23381.50m, importe);
        }

        [Fact]
        public void NuevoGuardaElReporteYElComboLoSelecciona()
        {
            Reportes_Personalizados seleccionado = null;
            bool enCombo = false;
            try
            {
                Ejecutar(() =>
                {
                    var form = AbrirForm1();
                    Clic(form, "bbiReportesPersonalizados");
                    // Registered after the page is shown and before Nuevo, which opens the report
                    // window.
                    Responder<frmReportesPersonalizados>(f =>
                    {
                        Campo<TextEdit>(f, "txtNombre").Text = "Importaciones por estado";
                        Campo<MemoEdit>(f, "memCampos").Text = "DESPACHO,DESTINACION,ESTADO";
                        Campo<MemoEdit>(f, "memNotas").Text = "Solo IC04";
                        Campo<TextEdit>(f, "txtFiltrosCampos").Text = "[DESTINACION] = 'IC04'";
                        Campo<SimpleButton>(f, "sbGuardar").PerformClick();
                    });
                    Clic(form, "bbiNuevo");
                    // After saving, the combo's value is the new report; it is used both to check
                    // the combo's items and to find the stored row.
                    seleccionado = (Reportes_Personalizados)Campo<BarEditItem>(form, "bEiReporte").EditValue;
                    enCombo = Campo<RepositoryItemComboBox>(form, "repositoryItemComboBox1").Items.Cast<object>().Contains(seleccionado);
                    form.Close();
                });
                Assert.True(enCombo);
                Assert.Equal("Importaciones por estado", seleccionado.Nombre);
                // Joins four columns into one text so a single scalar checks them all, including
                // creadopor 1.
                string guardado = "SELECT campos || '|' || notas || '|' || filtroscampos || '|' || creadopor FROM dbo.reportes_personalizados WHERE generadorid = @p0";
                Assert.Equal("DESPACHO,DESTINACION,ESTADO|Solo IC04|[DESTINACION] = 'IC04'|1", Consultar(guardado, seleccionado.generadorid));
            }
            finally
            {
                // Deletes by the saved report's id only when the combo gave one back.
                if (seleccionado != null) Ejecutar(() => Reportes_PersonalizadosDA.DeleteById(seleccionado.generadorid));
            }
        }

        [Fact]
        public void EditarGuardaLosCambiosDelReporte()
        {
            // Inserted straight through the data access class, so this test doesn't depend on
            // Nuevo working.
            var reporte = new Reportes_Personalizados { CreadoPor = 1, Nombre = "Prueba de edición", Campos = "DESPACHO", Notas = "", FiltrosCampos = "" };
            string nombreMostrado = null;
            try
            {
                Ejecutar(() =>
                {
                    reporte.generadorid = Reportes_PersonalizadosDA.insert(reporte);
                    var form = AbrirForm1();
                    Clic(form, "bbiReportesPersonalizados");
                    // Editar acts on the combo's value, so the inserted report is picked from the
                    // combo's items by id.
                    Campo<BarEditItem>(form, "bEiReporte").EditValue = Campo<RepositoryItemComboBox>(form, "repositoryItemComboBox1").Items
                        .Cast<Reportes_Personalizados>().First(r => r.generadorid == reporte.generadorid);
                    Responder<frmReportesPersonalizados>(f =>
                    {
                        nombreMostrado = Campo<TextEdit>(f, "txtNombre").Text;
                        Campo<MemoEdit>(f, "memCampos").Text = "DESPACHO,ESTADO,RESPONSABLE";
                        Campo<SimpleButton>(f, "sbGuardar").PerformClick();
                    });
                    Clic(form, "bbiEditarReporte");
                    form.Close();
                });
                Assert.Equal("Prueba de edición", nombreMostrado);
                Assert.Equal("DESPACHO,ESTADO,RESPONSABLE", Consultar("SELECT campos FROM dbo.reportes_personalizados WHERE generadorid = @p0", reporte.generadorid));
                // A count of 1 by name shows Guardar updated the row rather than inserting a copy.
                Assert.Equal(1, Convert.ToInt32(Consultar("SELECT count(*) FROM dbo.reportes_personalizados WHERE nombre = @p0", "Prueba de edición")));
            }
            finally
            {
                // generadorid stays 0 when the insert never ran, and then nothing is deleted.
                if (reporte.generadorid > 0) Ejecutar(() => Reportes_PersonalizadosDA.DeleteById(reporte.generadorid));
            }
        }
    }
}
