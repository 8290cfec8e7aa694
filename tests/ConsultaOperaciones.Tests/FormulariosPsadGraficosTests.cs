/*
 * Checks the window that logs into the PSAD web service and searches endorsed clearances, and the
 * charts panel of Form1. ConDespachosEndo saves the stored PSAD user and password and writes them
 * back after the run, because the window stores whatever is typed, even when the login is
 * rejected. The service address comes from the parametros table, so the unreachable case changes
 * that row and restores it in a finally block. The chart test works on the graphics form that
 * Form1 holds in a panel, so it needs no Responder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Privenex.Consulta_Operaciones;
using Privenex.Consulta_Operaciones.Forms;
using Xunit;
using static ConsultaOperaciones.Tests.Entorno;

namespace ConsultaOperaciones.Tests
{
    public class FormulariosPsadGraficosTests
    {
        /// <summary>Opens frmDespachosEndoPsad from Form1's button, runs the answer on it and closes
        /// it; the registry is restored.</summary>
        private static void ConDespachosEndo(Action<frmDespachosEndoPsad> respuesta)
        {
            // Saved before the window can overwrite them with the test's typed values.
            string usuario = ParametrosAlmacenados.UsuarioPsad, password = ParametrosAlmacenados.PasswordPsad;
            Responder<frmDespachosEndoPsad>(f =>
            {
                try { respuesta(f); }
                finally { f.Close(); }
            });
            try
            {
                Ejecutar(() =>
                {
                    var form1 = AbrirForm1();
                    Clic(form1, "bbiDespachosEndo");
                    form1.Close();
                });
            }
            finally
            {
                ParametrosAlmacenados.UsuarioPsad = usuario;
                ParametrosAlmacenados.PasswordPsad = password;
            }
        }

        private static void Conectar(frmDespachosEndoPsad f, string usuario, string password)
        {
            Campo<TextEdit>(f, "txtUsuario").Text = usuario;
            Campo<TextEdit>(f, "txtPassword").Text = password;
            Campo<SimpleButton>(f, "sbConectar").PerformClick();
        }

        [Fact]
        public void ConectaYBuscaLosDespachosEndosadosDelDespachanteEnLasFechas()
        {
            ConDespachosEndo(f =>
            {
                Conectar(f, "operador", "clave123");
                // The lookups get their lists only after a successful login.
                var despachantes = (IEnumerable<PsadWebService.Item>)Campo<LookUpEdit>(f, "lueDespachante").Properties.DataSource;
                var impoExpos = (IEnumerable<PsadWebService.Item>)Campo<LookUpEdit>(f, "lueImpoExpo").Properties.DataSource;
                // The list starts with an entry whose CUIT is empty, ahead of the two the service
                // returns.
                Assert.Equal(new[] { "", "20123456786", "27234567894" }, despachantes.Select(i => i.CUIT));
                Assert.Equal(4, impoExpos.Count());

                Campo<DateEdit>(f, "dteDesde").DateTime = new DateTime(2024, 3, 5);
                Campo<DateEdit>(f, "dteHasta").DateTime = new DateTime(2024, 3, 12);
                Campo<LookUpEdit>(f, "lueDespachante").EditValue = "20123456786";
                Campo<SimpleButton>(f, "sbBuscar").PerformClick();

                var grilla = Grilla(f);
                var columna = grilla.Columns["CodigoDesc"];
                Assert.Equal("Tipo", columna.Caption);
                var filas = Enumerable.Range(0, grilla.DataRowCount)
                    .Select(h => grilla.GetRowCellValue(h, grilla.Columns["NroLegajo"]) + " " + grilla.GetRowCellDisplayText(h, columna));
                // Each row is the file number plus the display text of CodigoDesc, captioned
                // "Tipo"; the three rows lie in the chosen week for that customs agent.
                Assert.Equal(new[] { "24001IC04000102M Doc. Adic.", "24073IC04000203P Rect. B total", "24001MANI000107W Man. de Carga - 101" }, filas);
            });
            Assert.Empty(Mensajes);
        }

        [Fact]
        public void LoginRechazadoAvisaYElRegistroGuardaLoEscrito()
        {
            ConDespachosEndo(f =>
            {
                Conectar(f, "operador", "equivocada");
                // A rejected login leaves the lookup without data, and the stored values still
                // hold what was typed.
                Assert.Null(Campo<LookUpEdit>(f, "lueDespachante").Properties.DataSource);
                Assert.Equal("operador", ParametrosAlmacenados.UsuarioPsad);
                Assert.Equal("equivocada", ParametrosAlmacenados.PasswordPsad);
            });
            Assert.Equal(new[] { "Usuario o contraseña de PSAD incorrectos." }, Mensajes);
        }

        [Fact]
        public void ServicioInalcanzableAvisa()
        {
            const string Cambiar = "UPDATE dbo.parametros SET valor = @p0 WHERE nombre = 'UrlWebServicePsad'";
            string url = (string)Consultar("SELECT valor FROM dbo.parametros WHERE nombre = 'UrlWebServicePsad'");
            // Points the parameter at an address the connection fails on; the finally puts the
            // saved address back.
            Consultar(Cambiar, "http://127.0.0.1:1/psad/");
            try { ConDespachosEndo(f => Conectar(f, "operador", "clave123")); }
            finally { Consultar(Cambiar, url); }
            Assert.Single(Mensajes);
            // Only the prefix is fixed; the rest of the message is the connection error's text.
            Assert.StartsWith("No se pudo conectar con el servicio PSAD: ", Mensajes[0]);
        }

        [Fact]
        public void GraficaDestinacionesDelMesYRankingSegunLaOpcion()
        {
            Ejecutar(() =>
            {
                var form1 = AbrirForm1();
                Clic(form1, "bbiGraficos");
                // The graphics form is a field of Form1 placed inside panelControl2, not a window
                // of its own.
                var f = Campo<frmPresentacionGraficos>(form1, "frmpresentaciongraficos");
                Assert.Same(Campo<PanelControl>(form1, "panelControl2"), f.Parent);
                Campo<TextEdit>(f, "txtCuitDespachante").Text = "20123456789";
                Campo<ComboBoxEdit>(f, "cboMes").SelectedIndex = 2;
                Campo<ComboBoxEdit>(f, "cboAnio").EditValue = 2025;
                Campo<SimpleButton>(f, "sbVer").PerformClick();
                Func<string, string> puntos = nombre => string.Join(", ",
                    Campo<ChartControl>(f, nombre).Series[0].Points.Select(p => p.Argument + "=" + p.Values[0]));
                Assert.Equal("EC01=1", puntos("chartDestinaciones"));
                // Ranking is ordered by count, highest first.
                Assert.Equal("Tecnored S.A.=4, Agroexport del Sur S.R.L.=3, Textiles Andinos S.A.=2", puntos("chartRanking"));

                // Another ranking option: the same chart now lists two clients, one of them with 1
                // instead of 2.
                Campo<ComboBoxEdit>(f, "cboRanking").SelectedIndex = 2;
                Campo<SimpleButton>(f, "sbVer").PerformClick();
                Assert.Equal("Agroexport del Sur S.R.L.=3, Textiles Andinos S.A.=1", puntos("chartRanking"));

                // A client with more operations than a 16-bit count holds.
                Consultar("INSERT INTO dbo.caratula (despacho, destinacion, tipo_impo_expo, cuit_impo_expo, nombre_impo_expo, cuit_despachante, fecha_oficializacion) " +
                    "SELECT 'G' || n, 'EC01', 'E', '30711111119', 'Granos del Plata S.A.', @p0, '2024-01-01' FROM generate_series(1, 32768) n", "20123456789");
                // Adds 32768 rows, one more than a signed 16-bit count holds, so the chart must
                // show the full count.
                Campo<SimpleButton>(f, "sbVer").PerformClick();
                // Reloads the samples before the check, removing the inserted rows; the chart
                // already holds its points.
                CargarMuestras();
                // StartsWith, because the rest of the ranking lists the other clients.
                Assert.StartsWith("Granos del Plata S.A.=32768, Agroexport del Sur S.R.L.=3", puntos("chartRanking"));
                form1.Close();
            });
        }
    }
}
