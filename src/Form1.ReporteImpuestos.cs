/*
 * Rebuilds the tax report shown in gridView1. It queries a DataTable for the client and date range
 * held in the bEiCliente, bEiFechaDesde and bEiFechaHasta editors, then discards the view's
 * columns and recreates them in a fixed left-to-right order. Text columns come first, then a date
 * column whose footer cell acts as the label of the totals row, and every column from Derecho Impo
 * onward gets a summed footer with two decimals. Only after all columns exist is the footer
 * switched on, the table bound to gridControl1 and the widths fitted; last of all, a DatosGrilla
 * with the report title is stored in the view's Tag.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using System.Data.OleDb;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraNavBar;
using Privenex.Consulta_Operaciones.Entities;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
namespace Privenex.Consulta_Operaciones
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes no arguments and reads its filter values straight from the toolbar editors, so
        /// those editors must already hold values when it is called. Each call replaces whatever
        /// layout and data the view showed before, so calling it twice leaves one set of columns
        /// and one handler subscription, not two.
        /// </summary>
        private void CargarDatosReporteImpuestos()
        {

            // The query runs before the grid is touched, so if it throws, the view keeps its
            // previous columns and rows. The casts impose preconditions: an empty client editor
            // gives a null string, but an empty date editor makes the (DateTime) unboxing throw,
            // and an editor holding a value of another type throws InvalidCastException. The query
            // result is kept in dt and only bound after the columns are rebuilt.
            DataTable dt = DA.ReporteImpDespachoDA.GetConsulta((string)bEiCliente.EditValue, (DateTime)bEiFechaDesde.EditValue, (DateTime)bEiFechaHasta.EditValue);
            // Removes every column from any earlier load, including their summary settings, so the
            // layout below is always built from nothing. Without this, each reload would append
            // another full set of columns after the old ones.
            gridView1.Columns.Clear();
                // With automatic width off, each column keeps its own width instead of all of them
                // being squeezed into the visible area. With this many columns, auto width would
                // shrink each one until its text could not be read.
                gridView1.OptionsView.ColumnAutoWidth = false;
                // Live scrolling redraws the rows while a scrollbar thumb is being dragged, rather
                // than only when it is released.
                gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll | DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
                // Keeps the horizontal bar visible at all times, because with auto width off most
                // of the columns lie beyond the right edge.
                gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;

                // The first three columns and the two after the date column are added without a
                // summary type, so their footer cells stay empty. Each field name must match a
                // column name in the table returned by the query, or the column has nothing to
                // show.
                gridView1.Columns.AddVisible("identificador_externo", "Vuestra identificación");
                gridView1.Columns.AddVisible("Interno", "Carpeta");
                gridView1.Columns.AddVisible("DESPACHO", "Despacho");
                // The footer cells are painted by this handler, so how the totals look depends on
                // it as well as on the summary settings below. A reload attaches it only once.
                this.gridView1.CustomDrawFooterCell -= new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView1_CustomDrawFooterCell);
                this.gridView1.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView1_CustomDrawFooterCell);
                GridColumn columnaFechaOficializacion = gridView1.Columns.AddVisible("FECHA_OFICIALIZACION", "Fecha");
                // A Custom summary gets no value from the grid itself. Any value it has must come
                // from a custom-summary handler, because nothing on this line computes one.
                columnaFechaOficializacion.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                // The format string has no {0} placeholder, so the cell always shows the literal
                // word Total, whatever value the summary holds. This turns the date column's
                // footer into the label for the row of sums to its right.
                columnaFechaOficializacion.SummaryItem.DisplayFormat = "Total";
                gridView1.Columns.AddVisible("DOC_TRANSPORTE", "Doc. Transporte");
                gridView1.Columns.AddVisible("FacturaComercial", "Factura Comercial");

                // Every amount column from here to the end follows the same three steps: add the
                // column, sum it, and format the sum. The n2 format prints two decimals with group
                // separators taken from the current culture. For example, rows of 1000, 200.5 and
                // 34 add up to 1234.5, which an en-US culture shows as 1,234.50.
                GridColumn columnaDerechoImpo = gridView1.Columns.AddVisible("DerechoImp", "Derecho Impo");
                // The sum only needs to be declared at this point. The grid computes it from the
                // rows of dt once the table is bound near the end of the method, so setting it
                // before binding is enough.
                columnaDerechoImpo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                columnaDerechoImpo.SummaryItem.DisplayFormat = "{0:n2}";

            // The order of these blocks is the column order on screen, because each call appends
            // the new column after the ones already visible. Moving a block moves its column, and
            // its footer total moves with it.
            GridColumn columnaTasaEstadistica = gridView1.Columns.AddVisible("TasaEstadistica", "Tasa Estadistica");
                columnaTasaEstadistica.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                columnaTasaEstadistica.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerechoAntiDumping = gridView1.Columns.AddVisible("DerechoAntiDumping", "Derecho Anti Dumping");
                columnaDerechoAntiDumping.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                columnaDerechoAntiDumping.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerechoEspecifico = gridView1.Columns.AddVisible("DerechoEspecifico", "Derecho Especifico");
                columnaDerechoEspecifico.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                columnaDerechoEspecifico.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerechoAntiDumping2 = gridView1.Columns.AddVisible("DerechoAntiDumping2", "Derecho Anti Dumping 2");
            columnaDerechoAntiDumping2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerechoAntiDumping2.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerechoExpAdicional = gridView1.Columns.AddVisible("DerechoExpAdicional", "Derecho Exp. Adicional");
            columnaDerechoExpAdicional.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerechoExpAdicional.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerechoExpAdicional2 = gridView1.Columns.AddVisible("DerechoExpAdicional2", "Derecho Exp. Adicional 2");
            columnaDerechoExpAdicional2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerechoExpAdicional2.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaTasaComprobacion = gridView1.Columns.AddVisible("TasaComprobacion", "Tasa Comprobación");
            columnaTasaComprobacion.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaTasaComprobacion.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaMultaArrFueraTer = gridView1.Columns.AddVisible("MultaArrFueraTer", "Multa Arr Fuera Ter");
            columnaMultaArrFueraTer.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaMultaArrFueraTer.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerechoExpAdicional4 = gridView1.Columns.AddVisible("DerechoExpAdicional4", "Derecho Exp Adicional 4");
            columnaDerechoExpAdicional4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerechoExpAdicional4.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerechoExpAdicional3 = gridView1.Columns.AddVisible("DerechoExpAdicional3", "Derecho Exp Adicional 3");
            columnaDerechoExpAdicional3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerechoExpAdicional3.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaMultaDestFueraTer = gridView1.Columns.AddVisible("MultaDestFueraTer", "Multa Dest Fuera Ter");
            columnaMultaDestFueraTer.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaMultaDestFueraTer.SummaryItem.DisplayFormat = "{0:n2}";

            // Leaving out the SummaryType line would leave this column's footer cell blank.
            // Leaving out DisplayFormat would make the total fall back to the grid's default
            // summary text instead of the plain two-decimal figure.
            GridColumn columnaDIUsados = gridView1.Columns.AddVisible("DIUsados", "DI Usados");
            columnaDIUsados.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDIUsados.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDAntidumADValor = gridView1.Columns.AddVisible("DAntidumADValor", "D Anti Dump AD Valor");
            columnaDAntidumADValor.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDAntidumADValor.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaMultaDestFueraTer2 = gridView1.Columns.AddVisible("MultaDestFueraTer", "Multa Dest Fuera Ter");
            columnaMultaDestFueraTer2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaMultaDestFueraTer2.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaTasaEstadisticaMontMax = gridView1.Columns.AddVisible("TasaEstadisticaMontMax", "Tasa Estadistica Mont Max");
            columnaTasaEstadisticaMontMax.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaTasaEstadisticaMontMax.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaTasaEstadisticaMontMax2 = gridView1.Columns.AddVisible("TasaEstadisticaMontMax2", "Tasa Estadistica Mont Max 2");
            columnaTasaEstadisticaMontMax2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaTasaEstadisticaMontMax2.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaMultaDestFueraTer3 = gridView1.Columns.AddVisible("MultaDestFueraTer2", "Multa Dest Fuera Ter 2");
            columnaMultaDestFueraTer3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaMultaDestFueraTer3.SummaryItem.DisplayFormat = "{0:n2}";

            // Only the field name is passed here, so no caption is set by this code. What the
            // header shows for this column is left to the grid's default.
            GridColumn columnaIva = gridView1.Columns.AddVisible("Iva");
            columnaIva.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIva.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaImpInternos = gridView1.Columns.AddVisible("ImpInternos", "Imp. Internos");
            columnaImpInternos.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaImpInternos.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaPercIva = gridView1.Columns.AddVisible("PercIva", "Iva Adicional");
            columnaPercIva.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaPercIva.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIvaAdicNoInsc = gridView1.Columns.AddVisible("IvaAdicNoInsc", "Iva Adicional No Insc");
            columnaIvaAdicNoInsc.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIvaAdicNoInsc.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaImpGanancias = gridView1.Columns.AddVisible("ImpGanancias", "Imp. Ganancias");
            columnaImpGanancias.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaImpGanancias.SummaryItem.DisplayFormat = "{0:n2}";

            // These per-province columns are each summed on their own. The grid adds no overall
            // figure across them; each gets its own cell in the single totals row.
            GridColumn columnaIngBrutBsAs = gridView1.Columns.AddVisible("IngBrutBsAs", "IIBB Bs. As.");
            columnaIngBrutBsAs.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutBsAs.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaAntImpGanExpo = gridView1.Columns.AddVisible("AntImpGanExpo", "Ant Imp Gan Expo");
            columnaAntImpGanExpo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaAntImpGanExpo.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutCaba = gridView1.Columns.AddVisible("IngBrutCaba", "IIBB CABA");
            columnaIngBrutCaba.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutCaba.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutCatamarca = gridView1.Columns.AddVisible("IngBrutCatamarca", "IIBB Catamarca");
            columnaIngBrutCatamarca.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutCatamarca.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutCordoba = gridView1.Columns.AddVisible("IngBrutCordoba", "IIBB Cordoba");
            columnaIngBrutCordoba.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutCordoba.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutCorrientes = gridView1.Columns.AddVisible("IngBrutCorrientes", "IIBB Corrientes");
            columnaIngBrutCorrientes.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutCorrientes.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutChaco = gridView1.Columns.AddVisible("IngBrutChaco", "IIBB Chaco");
            columnaIngBrutChaco.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutChaco.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutChubut = gridView1.Columns.AddVisible("IngBrutChubut", "IIBB Chubut");
            columnaIngBrutChubut.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutChubut.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutEntreRios = gridView1.Columns.AddVisible("IngBrutEntreRios", "IIBB Entre Ríos");
            columnaIngBrutEntreRios.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutEntreRios.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutFormosa = gridView1.Columns.AddVisible("IngBrutFormosa", "IIBB Formosa");
            columnaIngBrutFormosa.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutFormosa.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutJujuy = gridView1.Columns.AddVisible("IngBrutJujuy", "IIBB Jujuy");
            columnaIngBrutJujuy.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutJujuy.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutLaPampa = gridView1.Columns.AddVisible("IngBrutLaPampa", "IIBB La Pampa");
            columnaIngBrutLaPampa.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutLaPampa.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutLaRioja = gridView1.Columns.AddVisible("IngBrutLaRioja", "IIBB La Rioja");
            columnaIngBrutLaRioja.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutLaRioja.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutMendoza = gridView1.Columns.AddVisible("IngBrutMendoza", "IIBB Mendoza");
            columnaIngBrutMendoza.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutMendoza.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutMisiones = gridView1.Columns.AddVisible("IngBrutMisiones", "IIBB Misiones");
            columnaIngBrutMisiones.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutMisiones.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutNeuquen = gridView1.Columns.AddVisible("IngBrutNeuquen", "IIBB Neuquen");
            columnaIngBrutNeuquen.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutNeuquen.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutRioNegro = gridView1.Columns.AddVisible("IngBrutRioNegro", "IIBB Río Negro");
            columnaIngBrutRioNegro.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutRioNegro.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutSalta = gridView1.Columns.AddVisible("IngBrutSalta", "IIBB Salta");
            columnaIngBrutSalta.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutSalta.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutSanJuan = gridView1.Columns.AddVisible("IngBrutSanJuan", "IIBB San Juan");
            columnaIngBrutSanJuan.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutSanJuan.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutSanLuis = gridView1.Columns.AddVisible("IngBrutSanLuis", "IIBB San Luis");
            columnaIngBrutSanLuis.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutSanLuis.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutSantaCruz = gridView1.Columns.AddVisible("IngBrutSantaCruz", "IIBB Santa Cruz");
            columnaIngBrutSantaCruz.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutSantaCruz.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutSantaFe = gridView1.Columns.AddVisible("IngBrutSantaFe", "IIBB Santa Fe");
            columnaIngBrutSantaFe.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutSantaFe.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutSgoEstero = gridView1.Columns.AddVisible("IngBrutSgoEstero", "IIBB Sgo. del Estero");
            columnaIngBrutSgoEstero.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutSgoEstero.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutTierraFuego = gridView1.Columns.AddVisible("IngBrutTierraFuego", "IIBB Tierra del Fuego");
            columnaIngBrutTierraFuego.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutTierraFuego.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIngBrutTucuman = gridView1.Columns.AddVisible("IngBrutTucuman", "IIBB Tucuman");
            columnaIngBrutTucuman.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutTucuman.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaArancelSimImpo = gridView1.Columns.AddVisible("ArancelSimImpo", "Sim Impo");
            columnaArancelSimImpo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaArancelSimImpo.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaArancelSimExpo = gridView1.Columns.AddVisible("ArancelSimExpo", "Sim Expo");
            columnaArancelSimExpo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaArancelSimExpo.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaReintegroFijo = gridView1.Columns.AddVisible("ReintegroFijo", "Reintegro Fijo");
            columnaReintegroFijo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaReintegroFijo.SummaryItem.DisplayFormat = "{0:n2}";

            // The columns whose field names end in Gtia are summed the same way. Their totals
            // appear in the same footer row as every other column, not as a separate subtotal
            // group.
            GridColumn columnaEstadisticaGtia = gridView1.Columns.AddVisible("EstadisticaGtia", "Estadistica Gtia");
            columnaEstadisticaGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaEstadisticaGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIvaGtia = gridView1.Columns.AddVisible("IvaGtia", "Iva Gtia");
            columnaIvaGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIvaGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaImpInternosGtia = gridView1.Columns.AddVisible("ImpInternosGtia", "Imp Internos Gtia");
            columnaImpInternosGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaImpInternosGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIvaAdicInscrGtia = gridView1.Columns.AddVisible("IvaAdicInscrGtia", "Iva Adic Inscr Gtia");
            columnaIvaAdicInscrGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIvaAdicInscrGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIvaAdicNoInscrGtia = gridView1.Columns.AddVisible("IvaAdicNoInscrGtia", "Iva Adic No Inscr Gtia");
            columnaIvaAdicNoInscrGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIvaAdicNoInscrGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaImpGananciasGtia = gridView1.Columns.AddVisible("ImpGananciasGtia", "Imp Ganancias Gtia");
            columnaImpGananciasGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaImpGananciasGtia.SummaryItem.DisplayFormat = "{0:n2}";


            GridColumn columnaDerAntiDump1Gtia = gridView1.Columns.AddVisible("DerAntiDump1Gtia", "Der Anti Dump 1 Gtia");
            columnaDerAntiDump1Gtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerAntiDump1Gtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerAntiDump2Gtia = gridView1.Columns.AddVisible("DerAntiDump2Gtia", "Der Anti Dump 2 Gtia");
            columnaDerAntiDump2Gtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerAntiDump2Gtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaImpIntAntiDumpGtia = gridView1.Columns.AddVisible("ImpIntAntiDumpGtia", "Imp Int Anti Dump Gtia");
            columnaImpIntAntiDumpGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaImpIntAntiDumpGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIvaAntiDumpGtia = gridView1.Columns.AddVisible("IvaAntiDumpGtia", "Iva Anti Dump Gtia");
            columnaIvaAntiDumpGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIvaAntiDumpGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIvaAdicRIDumpGtia = gridView1.Columns.AddVisible("IvaAdicRIDumpGtia", "Iva Adic RI Dump Gtia");
            columnaIvaAdicRIDumpGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIvaAdicRIDumpGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaIvaAdicRNIDumpGtia = gridView1.Columns.AddVisible("IvaAdicRNIDumpGtia", "Iva Adic RNI Dump Gtia");
            columnaIvaAdicRNIDumpGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIvaAdicRNIDumpGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaImpGananciasDumpGtia = gridView1.Columns.AddVisible("ImpGananciasDumpGtia", "Imp Ganancias Dump Gtia");
            columnaImpGananciasDumpGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaImpGananciasDumpGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDADump1MercoGtia = gridView1.Columns.AddVisible("DADump1MercoGtia", "DA Dump 1 Merco Gtia");
            columnaDADump1MercoGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDADump1MercoGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDADumpDerEspGtia = gridView1.Columns.AddVisible("DADumpDerEspGtia", "DA Dump Der Esp Gtia");
            columnaDADumpDerEspGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDADumpDerEspGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerImpoGtia = gridView1.Columns.AddVisible("DerImpoGtia", "Der Impo Gtia");
            columnaDerImpoGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerImpoGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerCompensatGtia = gridView1.Columns.AddVisible("DerCompensatGtia", "Der Compensat Gtia");
            columnaDerCompensatGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerCompensatGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerEspecificoGtia = gridView1.Columns.AddVisible("DerEspecificoGtia", "Der Especifico Gtia");
            columnaDerEspecificoGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerEspecificoGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerImpAdicGtia = gridView1.Columns.AddVisible("DerImpAdicGtia", "Der Imp Adic Gtia");
            columnaDerImpAdicGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerImpAdicGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerExpoGtia = gridView1.Columns.AddVisible("DerExpoGtia", "Der Expo Gtia");
            columnaDerExpoGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerExpoGtia.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaTasaComDestinoGtia = gridView1.Columns.AddVisible("TasaComDestinoGtia", "Tasa Com Destino Gtia");
            columnaTasaComDestinoGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaTasaComDestinoGtia.SummaryItem.DisplayFormat = "{0:n2}";

            // This column's total sits in the same footer row as the tax amounts, computed over
            // the same rows of dt.
            GridColumn columnaValorAduana = gridView1.Columns.AddVisible("ValorAduana", "Valor Aduana");
            columnaValorAduana.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaValorAduana.SummaryItem.DisplayFormat = "{0:n2}";

            GridColumn columnaDerExpoGtia2 = gridView1.Columns.AddVisible("DerExpoGtia", "Der Expo Gtia");
            columnaDerExpoGtia2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDerExpoGtia2.SummaryItem.DisplayFormat = "{0:n2}";
            GridColumn columnaDIUsad2 = gridView1.Columns.AddVisible("DIUsad2", "DI Usad 2");
            columnaDIUsad2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDIUsad2.SummaryItem.DisplayFormat = "{0:n2}";
            GridColumn columnaDAntiDumpAdValorGtia = gridView1.Columns.AddVisible("DAntiDumpAdValorGtia", "D Anti Dump Ad Valor Gtia");
            columnaDAntiDumpAdValorGtia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaDAntiDumpAdValorGtia.SummaryItem.DisplayFormat = "{0:n2}";

            // Added last, so this is the rightmost column. A new column appended after this block
            // would appear to its right with an empty footer cell unless it gets its own summary
            // lines.
            GridColumn columnaIngBrutos900 = gridView1.Columns.AddVisible("IngBrutos900", "Ing. Brutos (900)");
            columnaIngBrutos900.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            columnaIngBrutos900.SummaryItem.DisplayFormat = "{0:n2}";
            

            // Runs while the view is still bound to the previous data source, before dt is
            // assigned below.
            gridView1.RefreshData();
            // Clearing Tag at this point means that, while the view is being rebound, it carries
            // no descriptor from an earlier report. The descriptor for this report is attached
            // only at the end, once data and layout are in place.
            gridView1.Tag = null;
            // With merging off, equal values in adjacent rows, such as two rows of the same
            // Carpeta, are drawn as separate cells. This keeps one cell per row for every column.
            gridView1.OptionsView.AllowCellMerge = false;
            // Without the footer, none of the summaries set above are displayed, and the custom
            // footer drawing has no cells to paint. It is turned on only after all summary items
            // exist.
            gridView1.OptionsView.ShowFooter = true;
            // Binding is the step that fills the rows and lets the footer sums be computed from
            // them. An empty table still shows all the columns, with no rows and empty sums.
            gridControl1.DataSource = dt;
            gridView1.GridControl = gridControl1;
            // The widths are fitted to the new rows.
            gridView1.BestFitColumns();
            // Repaints the control so the new rows, footer totals and fitted widths appear at
            // once.
            gridControl1.Refresh();
            // The descriptor is created fresh on each call. Only its title is set here; its other
            // members keep whatever defaults the type gives them.
            DatosGrilla datosGrilla = new DatosGrilla();
            datosGrilla.Titulo = "Reporte Impuestos";

            // Setting Tag last ensures the descriptor only appears once the view holds this
            // report's columns and data.
            gridView1.Tag = datosGrilla;
        }
    }
}
