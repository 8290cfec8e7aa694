/*
 * Exercises the statistics windows reached from Form1's ribbon. Abrir registers an answer that
 * closes the window even when it throws, then opens Form1 and clicks the button, so each test's
 * checks run inside that answer on the UI thread. Grid contents are compared as display text, one
 * string per row with the chosen fields joined by spaces, so expected numbers use the comma
 * decimals of the culture Entorno sets. The document type tests also check the stored table
 * through Consultar and clean up the id they add.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Privenex.Consulta_Operaciones.Forms;
using Xunit;
using static ConsultaOperaciones.Tests.Entorno;

namespace ConsultaOperaciones.Tests
{
    public class FormulariosEstadisticaTests
    {
        /// <summary>Opens the form of type T from Form1's button, runs the answer on it and closes it.</summary>
        private static void Abrir<T>(string boton, Action<T> respuesta) where T : System.Windows.Forms.Form
        {
            // An exception thrown by the answer is recorded by Entorno and rethrown from Ejecutar
            // after the window is closed.
            Responder<T>(f =>
            {
                try { respuesta(f); }
                finally { f.Close(); }
            });
            Ejecutar(() =>
            {
                var form1 = AbrirForm1();
                // The document types button is on the documents report's page.
                if (boton == "bbiReporteDocumentos") Clic(form1, "barButtonItem1");
                Clic(form1, boton);
                form1.Close();
            });
        }

        private static string[] Filas(GridView grilla, params string[] campos)
        {
            // Display text is used rather than values, so a row reads as on screen; for example,
            // Id, Nombre and CodigoMaria of type 4 give one string joined by spaces.
            return Enumerable.Range(0, grilla.DataRowCount)
                .Select(h => string.Join(" ", campos.Select(c => grilla.GetRowCellDisplayText(h, grilla.Columns[c])))).ToArray();
        }

        /// <summary>
        /// One helper serves add, modify and delete: it fills the three boxes and clicks the button
        /// named.
        /// </summary>
        private static void Escribir(frmReporteDocumento f, string id, string nombre, string codigo, string boton)
        {
            Campo<TextEdit>(f, "txtId").Text = id;
            Campo<TextEdit>(f, "txtNombre").Text = nombre;
            Campo<TextEdit>(f, "txtCodigoMaria").Text = codigo;
            Campo<SimpleButton>(f, boton).PerformClick();
        }

        [Fact]
        public void AgregaModificaYEliminaUnTipoDeDocumento()
        {
            try
            {
                Abrir<frmReporteDocumento>("bbiReporteDocumentos", f =>
                {
                    var grilla = Grilla(f);
                    Assert.Contains("4 Certificado de seguridad eléctrica SEGELEC", Filas(grilla, "Id", "Nombre", "CodigoMaria"));

                    // Id 91 isn't in the sample data; the same window adds, modifies and then
                    // deletes it.
                    Escribir(f, "91", "Certificado sanitario", "SANIT", "sbAgregar");
                    Assert.Contains("91 Certificado sanitario SANIT", Filas(grilla, "Id", "Nombre", "CodigoMaria"));

                    Escribir(f, "91", "Certificado fitosanitario", "FITO", "sbModificar");
                    Assert.Equal("Certificado fitosanitario", Consultar("SELECT Nombre FROM VELVANOR.dbo.TipoDocumento WHERE Id=@p0", 91));

                    // Name and code are left empty, so the delete goes by the id box.
                    Escribir(f, "91", "", "", "sbEliminar");
                    Assert.DoesNotContain(Filas(grilla, "Id"), id => id == "91");
                });
                Assert.Empty(Mensajes);
                Assert.Equal(0, Convert.ToInt32(Consultar("SELECT COUNT(*) FROM VELVANOR.dbo.TipoDocumento WHERE Id=@p0", 91)));
            }
            finally
            {
                // Removes id 91 in case a step above failed before the delete.
                Consultar("DELETE FROM VELVANOR.dbo.TipoDocumento WHERE Id=@p0", 91);
            }
        }

        [Fact]
        public void NoAgregaUnIdQueYaExiste()
        {
            // Adding an id that exists must show one message and leave the stored name unchanged.
            Abrir<frmReporteDocumento>("bbiReporteDocumentos", f => Escribir(f, "2", "Otro", "OTRO", "sbAgregar"));
            Assert.Equal(new[] { "Ya existe un tipo de documento con el Id 2" }, Mensajes);
            Assert.Equal("Certificado de origen", Consultar("SELECT Nombre FROM VELVANOR.dbo.TipoDocumento WHERE Id=@p0", 2));
        }

        [Fact]
        public void NoEliminaUnTipoQueUsanLosDocumentos()
        {
            Abrir<frmReporteDocumento>("bbiReporteDocumentos", f =>
            {
                var grilla = Grilla(f);
                // Focusing the row of type 4 fills the text boxes from it, as the next check
                // shows; IndexOf gives -1 if the row is missing.
                grilla.FocusedRowHandle = Array.IndexOf(Filas(grilla, "Id"), "4");
                Assert.Equal("Certificado de seguridad eléctrica", Campo<TextEdit>(f, "txtNombre").Text);
                Campo<SimpleButton>(f, "sbEliminar").PerformClick();
            });
            Assert.Equal(new[] { "No se puede eliminar el tipo de documento 4 porque hay documentos que lo usan" }, Mensajes);
            Assert.Equal(1, Convert.ToInt32(Consultar("SELECT COUNT(*) FROM VELVANOR.dbo.TipoDocumento WHERE Id=@p0", 4)));
        }

        [Fact]
        public void NcmComercialesDeUnClienteConSusMarcasYModelos()
        {
            Abrir<frmReporteNCMMasUsados>("bbiReporteMasUsadosComerciales", f =>
            {
                Assert.Equal("NCM más usados - Comerciales", f.Text);
                Campo<DateEdit>(f, "dteDesde").DateTime = new DateTime(2025, 1, 1);
                Campo<DateEdit>(f, "dteHasta").DateTime = new DateTime(2026, 12, 31);
                Campo<LookUpEdit>(f, "lueCliente").EditValue = "30712345678";
                Campo<SimpleButton>(f, "sbConsultar").PerformClick();

                var grilla = Grilla(f);
                // Three NCM rows for the client, with CIF, duties and kilos formatted with comma
                // decimals.
                Assert.Equal(new[] { "8471.30.12 109000,00 16,00 0,00 350,000", "8517.13.00 22000,00 16,00 0,00 50,000", "8528.52.00 9000,00 20,00 0,00 300,000" },
                    Filas(grilla, "Ncm", "Cif", "DerImpoExtrazona", "DerImpoIntrazona", "Kilos"));

                var marcas = Campo<GridView>(f, "gridView2");
                Assert.Equal(new[] { "DELL LATITUDE 5440", "DELL LATITUDE 7440", "HP PROBOOK 450 G10" }, Filas(marcas, "Marca", "Modelo"));
                // Focusing the second NCM row refilters the brands grid, so the detail follows the
                // focused row.
                grilla.FocusedRowHandle = 1;
                Assert.Equal(new[] { "SAMSUNG GALAXY A55" }, Filas(marcas, "Marca", "Modelo"));
            });
            Assert.Empty(Mensajes);
        }

        [Fact]
        public void OperacionesConOrdenDeCompraEnElRango()
        {
            Abrir<frmOCOperaciones>("bbiReporteOperacionesOC", f =>
            {
                Campo<DateEdit>(f, "dteDesde").DateTime = new DateTime(2025, 1, 1);
                Campo<DateEdit>(f, "dteHasta").DateTime = new DateTime(2026, 12, 31);
                Campo<SimpleButton>(f, "sbConsultar").PerformClick();

                var grilla = Grilla(f);
                Assert.Equal("Orden de Compra", grilla.Columns["IDENTIFICADOR_EXTERNO"].Caption);
                // Four clearances in the range, each shown with its purchase order under the
                // renamed caption.
                Assert.Equal(new[] { "25001IC04000101K OC-4501", "25001IC04000145M OC-4522", "25001IC04000230P PO-TA-889", "26001IC04000012F OC-4610" },
                    Filas(grilla, "DESPACHO", "IDENTIFICADOR_EXTERNO"));
            });
            Assert.Empty(Mensajes);
        }
    }
}
