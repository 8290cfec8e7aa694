/*
 * Checks the data access classes directly against the sample data that Entorno loads, each test
 * inside Ejecutar so that a failing procedure's message box is closed and collected in Mensajes.
 * Row counts are compared with a count query on the same table, while lookups by id or by filter
 * expect specific sample rows. A test that changes rows either writes the old value back, reloads
 * the samples afterwards or deletes what it inserted. Failure paths are checked by the -1 or null
 * the caller receives together with exactly one recorded message.
 */
using System;
using System.Linq;
using Privenex.Consulta_Operaciones;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;
using Xunit;
using static ConsultaOperaciones.Tests.Entorno;

namespace ConsultaOperaciones.Tests
{
    /// <summary>
    /// The data access methods that no window test reaches, against the stand-in and the sample
    /// data, and the error path of a failing procedure (message, null or -1).
    /// </summary>
    public class DATests
    {
        [Fact]
        public void EdicionDeCaratulas()
        {
            Ejecutar(() =>
            {
                Assert.Equal(Convert.ToInt32(Consultar("SELECT count(*) FROM dbo.caratula_edicion")), CARATULA_EDICIONDA.selectAll().Count);
                // Only the state filter is set; the other arguments are left at null or 0, and the
                // sample data must hold exactly three clearances in state 6.
                var porEstado = CARATULA_EDICIONDA.selectBy(null, 6, 0, null);
                Assert.Equal(3, porEstado.Count);
                Assert.Equal("Cerrado", CARATULA_EDICIONDA.selectBy("17001IC04000555X", 0, 0, null).Single().Cop_Notas);
                // A clearance number absent from the sample data, so update fails: the caller gets
                // -1 and one message box is recorded.
                var desconocida = new CARATULA_EDICION { DESPACHO = "00000XX00000000Z", ID_ESTADO_DESPACHO = 1 };
                Assert.Equal(-1, CARATULA_EDICIONDA.update(desconocida));
                Assert.Single(Mensajes);
            });
        }

        [Fact]
        public void EstadosDeDespachos()
        {
            Ejecutar(() =>
            {
                var estado = ESTADOS_DESPACHOSDA.selectById(3);
                Assert.Equal("Oficializado", estado.Nombre);
                Assert.True(ESTADOS_DESPACHOSDA.existById(3));
                Assert.False(ESTADOS_DESPACHOSDA.existById(999));
                // Filters by the dates of the row just read plus the partial name "oficial";
                // Single throws unless exactly one state matches, and that one must be id 3.
                Assert.Equal(3, ESTADOS_DESPACHOSDA.selectBy(0, 0, estado.Creadoel, 0, estado.Modificadoel, "oficial", null).Single().generadorid);
                // A state that clearances use can't be deleted: the procedure fails and the caller gets -1.
                Assert.Equal(-1, ESTADOS_DESPACHOSDA.DeleteById(6));
                // The failed delete must leave the row in place, not only return -1.
                Assert.True(ESTADOS_DESPACHOSDA.existById(6));
                Assert.Single(Mensajes);
            });
        }

        [Fact]
        public void Responsables()
        {
            Ejecutar(() =>
            {
                // Adding and deleting go through the Responsables page (ReportesTests).
                var responsable = RESPONSABLESDA.selectById(3);
                Assert.True(RESPONSABLESDA.existById(3));
                Assert.False(RESPONSABLESDA.existById(999));
                // Same filter pattern as for the states; the text "operac" must match only
                // responsible 3.
                Assert.Equal(3, RESPONSABLESDA.selectBy(0, 0, responsable.Creadoel, 0, responsable.Modificadoel, "operac", null).Single().generadorid);
                // The original notes are kept and written back at the end, so later tests see the
                // sample value.
                string notas = responsable.notas;
                responsable.notas = "Externa";
                Assert.Equal(1, RESPONSABLESDA.update(responsable));
                Assert.Equal("Externa", RESPONSABLESDA.selectById(3).notas);
                responsable.notas = notas;
                RESPONSABLESDA.update(responsable);
            });
        }

        [Fact]
        public void MovimientosDeEstados()
        {
            Ejecutar(() =>
            {
                var todos = Movimientos_Estados_DespachosDA.selectAll();
                Assert.Equal(Convert.ToInt32(Consultar("SELECT count(*) FROM dbo.movimientos_estados_despachos")), todos.Count);
                var primero = Movimientos_Estados_DespachosDA.selectById(1);
                Assert.Equal("25001IC04000101K", primero.IDN_DESPACHO);
                var delDespacho = Movimientos_Estados_DespachosDA.selectBy(0, primero.Creadopor, primero.Creadoel, primero.Modificadopor, primero.Modificadoel,
                    "25001IC04000101K", 0, primero.Fecha, null, null, null, null);
                Assert.Contains(delDespacho, m => m.Generadorid == 1);
                // Deleting movement 1 changes the sample data, which is why the samples are
                // reloaded after Ejecutar.
                Assert.Equal(1, Movimientos_Estados_DespachosDA.DeleteById(1));
                Assert.False(Movimientos_Estados_DespachosDA.existById(1));
            });
            // Runs outside Ejecutar, so it is not reached when an assertion above throws.
            CargarMuestras();
        }

        [Fact]
        public void ReportesPersonalizadosYParametros()
        {
            Ejecutar(() =>
            {
                var reporte = new Reportes_Personalizados { Nombre = "Por aduana", Campos = "DESPACHO,COD_ADUANA", CreadoPor = 1, ModificadoPor = 1 };
                int id = Reportes_PersonalizadosDA.insert(reporte);
                // The id that insert returns is used below for the query, the delete and the
                // failed lookup.
                Assert.True(id > 2);
                Assert.Equal("Por aduana", Reportes_PersonalizadosDA.selectBy(0, 1, reporte.Creadoel, 1, reporte.ModificadoEl, "aduana", null).Single().Nombre);
                var tabla = Reportes_PersonalizadosDA.getConsultaReportesPersonalizados(id, new DateTime(2025, 1, 1), new DateTime(2026, 12, 31));
                // The result's columns must follow the Campos list in its order; names are
                // upper-cased, so their case in the result doesn't matter.
                Assert.Equal(new[] { "DESPACHO", "COD_ADUANA" }, tabla.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName.ToUpper()));
                Assert.Equal(10, tabla.Rows.Count);
                // Deleting the report here is what makes the next call fail.
                Assert.Equal(1, Reportes_PersonalizadosDA.DeleteById(id));
                // A report that no longer exists: the procedure fails, the caller gets null and a message.
                Assert.Null(Reportes_PersonalizadosDA.getConsultaReportesPersonalizados(id, new DateTime(2025, 1, 1), new DateTime(2026, 12, 31)));
                Assert.Single(Mensajes);

                // GetValor returns the stored text for a known name and null for an unknown one.
                Assert.Equal("http://127.0.0.1:18080/psad/", ParametrosDA.GetValor("UrlWebServicePsad"));
                Assert.Null(ParametrosDA.GetValor("NoExiste"));
            });
        }
    }
}
