/*
 * Draws two charts for the CUIT typed in the box. The bar chart shows the month's dispatches by
 * destination, and the pie chart shows the ranking of importers/exporters. The constructor fills
 * the year list and selects the current month and year and the first ranking option. sbVer queries
 * both lists, stops if either is null, and gives each chart a fresh series and title through
 * MostrarSerie.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.Forms
{
    /// <summary>
    /// Gráficos de un despachante: sus despachos del mes por destinación y el ranking de sus
    /// importadores/exportadores.
    /// </summary>
    public partial class frmPresentacionGraficos : Form
    {
        public frmPresentacionGraficos()
        {
            InitializeComponent();
            // The years are added as int, which lets sbVer cast cboAnio.EditValue to int. A
            // current year of Y gives Y minus 1999 entries, newest first.
            for (int anio = DateTime.Today.Year; anio >= 2000; anio--)
                cboAnio.Properties.Items.Add(anio);
            // Month runs from 1 to 12 and the combo indexes from 0 to 11 (Enero to Diciembre), so
            // March selects index 2.
            cboMes.SelectedIndex = DateTime.Today.Month - 1;
            // The value is set as an int so it equals one of the items added above.
            cboAnio.EditValue = DateTime.Today.Year;
            // El orden de las opciones es el de @OPCION_RANKING: 0 ambos, 1 importadores, 2 exportadores.
            cboRanking.SelectedIndex = 0;
        }

        private void sbVer_Click(object sender, EventArgs e)
        {
            // The month index is turned back into a month number, so Marzo at index 2 sends 3.
            List<DestinacionesMensuales> destinaciones = DestinacionesMensualesDA.getDestinacionesMensuales(
                txtCuitDespachante.Text, cboMes.SelectedIndex + 1, (int)cboAnio.EditValue);
            List<ImportadoresExportadoresAgrupados> ranking = ImportadoresExportadoresAgrupadosDA.getDatosImportadoresExportadoresAgrupados(
                txtCuitDespachante.Text, cboRanking.SelectedIndex);
            // If either list is null, neither chart is redrawn and both keep their earlier
            // contents.
            if (destinaciones == null || ranking == null) return;

            Series serieDestinaciones = new Series("Destinaciones", ViewType.Bar);
            foreach (DestinacionesMensuales d in destinaciones)
                serieDestinaciones.Points.Add(new SeriesPoint(d.DESTINACION, d.CANTIDAD));
            MostrarSerie(chartDestinaciones, serieDestinaciones, "Despachos por destinación - " + cboMes.Text + " " + cboAnio.Text);

            Series serieRanking = new Series("Ranking", ViewType.Pie);
            foreach (ImportadoresExportadoresAgrupados i in ranking)
                serieRanking.Points.Add(new SeriesPoint(i.NOMBRE_IMPO_EXPO, i.CANTIDAD));
            MostrarSerie(chartRanking, serieRanking, "Ranking de " + cboRanking.Text);
        }

        /// <summary>
        /// Clearing before adding leaves exactly one series and one title on the chart after each
        /// click.
        /// </summary>
        private static void MostrarSerie(ChartControl grafico, Series serie, string titulo)
        {
            grafico.Series.Clear();
            grafico.Series.Add(serie);
            grafico.Titles.Clear();
            grafico.Titles.Add(new ChartTitle { Text = titulo });
        }
    }
}
