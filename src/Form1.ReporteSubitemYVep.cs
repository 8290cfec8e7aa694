/*
 * Fills the form's shared gridView1/gridControl1 with one of two reports and loads the
 * operation-state picker. Each report loader reads the client from bEiCliente and the date range
 * from bEiFechaDesde and bEiFechaHasta. It then fetches a DataTable through its data-access class,
 * rebuilds the view's columns, binds the table and finally stores a DatosGrilla whose Titulo names
 * the report in gridView1.Tag. Because both loaders reuse the same view, each clears the columns
 * first, and any view option one loader sets stays in force for the next unless that loader sets
 * it again. The state loader fills repositoryItemComboBox2 from Estado_OperacionDA and preselects
 * an entry in bEiEstado.
 */
using System;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using Privenex.Consulta_Operaciones.Entities;
using System.Collections.Generic;

namespace Privenex.Consulta_Operaciones
{
    partial class Form1
    {
        /// <summary>
        /// Builds the per-subitem tax report. A few identifying text columns come first, then a
        /// long run of amount columns. Each amount column gets a footer Sum shown with two
        /// decimals, and the date column's footer cell labels that row. The view is set up to
        /// scroll sideways instead of fitting the window, because the report has many columns.
        /// </summary>
        private void CargarDatosReporteImpuestosPorSubitem()
        {
            // The casts unbox the editors' values. A null client passes through the string cast as
            // null, but an empty date editor makes the DateTime cast throw before any column is
            // touched, so in that case the grid keeps showing the previous report.
            System.Data.DataTable DatosReporteImpuestosPorSubitem =
                DA.ReporteImpDespachoDA.GetConsultaPorSubitem((string)bEiCliente.EditValue,
                    (DateTime)bEiFechaDesde.EditValue, (DateTime)bEiFechaHasta.EditValue);


            // The view is shared with the other loaders, so the previous report's columns, and the
            // summaries attached to them, are removed before these are added. Columns appear in
            // the order they are added below.
            gridView1.Columns.Clear();
            // With auto width off, each column keeps its own width instead of being squeezed into
            // the visible area. Together with the live scroll flags and an always-visible
            // horizontal bar, the wide report is read by scrolling sideways, with content moving
            // as the scroll thumb is dragged.
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll | DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
            gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            
            // The first argument must match a column name in the DataTable returned by
            // GetConsultaPorSubitem; the second is only the header caption.
            gridView1.Columns.AddVisible("identificador_externo", "Vuestra identificación");
            gridView1.Columns.AddVisible("Interno", "Carpeta");
            gridView1.Columns.AddVisible("DESPACHO", "Despacho");
            gridView1.Columns.AddVisible("Item", "Item");
            gridView1.Columns.AddVisible("Subitem", "Subitem");
            // Removing the handler before adding it keeps repeated loads of this report from
            // stacking extra subscriptions of this method. Removing a handler that is not attached
            // does nothing, so the first load is unaffected. Without the removal, every reload
            // would add one more call per footer cell drawn.
            this.gridView1.CustomDrawFooterCell -= new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView1_CustomDrawFooterCell);
            this.gridView1.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView1_CustomDrawFooterCell);

            // One variable is reused for every column that needs a summary; AddVisible returns the
            // column it just added, and only that column is configured through the variable.
            DevExpress.XtraGrid.Columns.GridColumn total;

            total = gridView1.Columns.AddVisible("FECHA_OFICIALIZACION", "Fecha");
            // A Custom summary with a format that has no {0} placeholder shows the literal word
            // Total in this footer cell, whatever value is computed. It labels the row of sums in
            // the amount columns to its right.
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            total.SummaryItem.DisplayFormat = "Total";

            gridView1.Columns.AddVisible("DOC_TRANSPORTE", "Doc. Transporte");
            gridView1.Columns.AddVisible("FacturaComercial", "Factura Comercial");

            total = gridView1.Columns.AddVisible("DerechoImp", "Derecho Impo");
            // Sum adds the column's values over the bound rows, and n2 prints two decimals with
            // group separators. For example, rows of 1234.5 and 10 show 1,244.50 under an English
            // culture; the separators follow the current culture.
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;            
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("TasaEstadistica", "Tasa Estadistica");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("DerechoAntiDumping", "Derecho Anti Dumping");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("DerechoEspecifico", "Derecho Especifico");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("DerechoAntiDumping2", "Derecho Anti Dumping 2");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("DerechoExpAdicional", "Derecho Exp. Adicional");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("DerechoExpAdicional2", "Derecho Exp. Adicional 2");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("TasaComprobacion", "Tasa Comprobación");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("MultaArrFueraTer", "Multa Arr Fuera Ter");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("DerechoExpAdicional4", "Derecho Exp Adicional 4");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("DerechoExpAdicional3", "Derecho Exp Adicional 3");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("MultaDestFueraTer", "Multa Dest Fuera Ter");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; 
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("DIUsados", "DI Usados");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("DAntidumADValor", "D Anti Dump AD Valor");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("MultaDestFueraTer", "Multa Dest Fuera Ter");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("TasaEstadisticaMontMax", "Tasa Estadistica Mont Max");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("TasaEstadisticaMontMax2", "Tasa Estadistica Mont Max 2");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("MultaDestFueraTer2", "Multa Dest Fuera Ter 2");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            // No caption is passed here, so the header shows the grid's default caption for the
            // field name Iva.
            total = gridView1.Columns.AddVisible("Iva");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("ImpInternos", "Imp. Internos");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("PercIva", "Iva Adicional");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IvaAdicNoInsc", "Iva Adicional No Insc");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("ImpGanancias", "Imp. Ganancias");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutBsAs", "IIBB Bs. As.");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("AntImpGanExpo", "Ant Imp Gan Expo");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutCaba", "IIBB CABA");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutCatamarca", "IIBB Catamarca");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutCordoba", "IIBB Cordoba");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutCorrientes", "IIBB Corrientes");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutChaco", "IIBB Chaco");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutChubut", "IIBB Chubut");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutEntreRios", "IIBB Entre Ríos");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutFormosa", "IIBB Formosa");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutJujuy", "IIBB Jujuy");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutLaPampa", "IIBB La Pampa");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutLaRioja", "IIBB La Rioja");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutMendoza", "IIBB Mendoza");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutMisiones", "IIBB Misiones");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutNeuquen", "IIBB Neuquen");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutRioNegro", "IIBB Río Negro");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutSalta", "IIBB Salta");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";
                                                
            total = gridView1.Columns.AddVisible("IngBrutSanJuan", "IIBB San Juan");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutSanLuis", "IIBB San Luis");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutSantaCruz", "IIBB Santa Cruz");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutSantaFe", "IIBB Santa Fe");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutSgoEstero", "IIBB Sgo. del Estero");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutTierraFuego", "IIBB Tierra del Fuego");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IngBrutTucuman", "IIBB Tucuman");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("ArancelSimImpo", "Sim Impo");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("ArancelSimExpo", "Sim Expo");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("ReintegroFijo", "Reintegro Fijo");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("EstadisticaGtia", "Estadistica Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IvaGtia", "Iva Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("ImpInternosGtia", "Imp Internos Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";             
 
            total = gridView1.Columns.AddVisible("IvaAdicInscrGtia", "Iva Adic Inscr Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";

            total = gridView1.Columns.AddVisible("IvaAdicNoInscrGtia", "Iva Adic No Inscr Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";           

            total = gridView1.Columns.AddVisible("ImpGananciasGtia", "Imp Ganancias Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DerAntiDump1Gtia", "Der Anti Dump 1 Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";           

            total = gridView1.Columns.AddVisible("DerAntiDump2Gtia", "Der Anti Dump 2 Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("ImpIntAntiDumpGtia", "Imp Int Anti Dump Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("IvaAntiDumpGtia", "Iva Anti Dump Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("IvaAdicRIDumpGtia", "Iva Adic RI Dump Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("IvaAdicRNIDumpGtia", "Iva Adic RNI Dump Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("ImpGananciasDumpGtia", "Imp Ganancias Dump Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DADump1MercoGtia", "DA Dump 1 Merco Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DADumpDerEspGtia", "DA Dump Der Esp Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DerImpoGtia", "Der Impo Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DerCompensatGtia", "Der Compensat Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DerEspecificoGtia", "Der Especifico Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DerImpAdicGtia", "Der Imp Adic Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DerExpoGtia", "Der Expo Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("TasaComDestinoGtia", "Tasa Com Destino Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("ValorAduana", "Valor Aduana");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DerExpoGtia", "Der Expo Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}";             
            
            total = gridView1.Columns.AddVisible("DIUsad2", "DI Usad 2");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("DAntiDumpAdValorGtia", "D Anti Dump Ad Valor Gtia");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 

            total = gridView1.Columns.AddVisible("IngBrutos900", "Ing. Brutos (900)");
            total.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            total.SummaryItem.DisplayFormat = "{0:n2}"; 
            
            gridView1.RefreshData();
            // Tag is cleared while columns and data are swapped, so the previous report's
            // DatosGrilla is not left attached to the new data. The new descriptor is attached
            // only at the end, after binding has completed.
            gridView1.Tag = null;
            // With merging off, equal values in neighbouring rows stay in separate cells, for
            // example the same Carpeta or Despacho repeated for several subitems.
            gridView1.OptionsView.AllowCellMerge = false;
            // The footer must be shown for the Sum and Custom summaries configured above to be
            // visible.
            gridView1.OptionsView.ShowFooter = true;
            gridControl1.DataSource = DatosReporteImpuestosPorSubitem;
            gridView1.GridControl = gridControl1;
            // BestFitColumns measures captions and loaded cell contents, so it has to run after
            // the data source is set; called earlier, it would size the columns to their headers
            // alone.
            gridView1.BestFitColumns();

            gridControl1.Refresh();

            // DatosGrilla carries the report title; storing it in the view's Tag lets code that
            // reads the Tag tell which report is on screen.
            DatosGrilla DatosGrillaReporteImpuestosPorSubitem = new DatosGrilla();
            DatosGrillaReporteImpuestosPorSubitem.Titulo = "Reporte Impuestos por Subitem";

            gridView1.Tag = DatosGrillaReporteImpuestosPorSubitem;
        }

        /// <summary>
        /// Builds the detailed VEP report: eight plain columns with no summaries, fitted to the
        /// view's width. It uses the same editor values and the same reload sequence as the subitem
        /// report: clear the columns, add new ones, clear Tag, bind, then attach a new DatosGrilla.
        /// </summary>
        private void CargarDatosReporteVepNuevo()
        {
            // The same casting rules as in the subitem report apply here. An empty date editor
            // throws at this point, leaving the previous report in the grid.
            System.Data.DataTable DatosReporteVepNuevo =
                DA.ReporteVepDA.GetConsultaVEP((string)bEiCliente.EditValue,
                (DateTime)bEiFechaDesde.EditValue, (DateTime)bEiFechaHasta.EditValue);


            // Clearing also drops the subitem report's summary settings, which belong to its
            // columns, so these columns show no sums even if the footer is still visible.
            gridView1.Columns.Clear();
            gridView1.Columns.AddVisible("NRO_BOLETA", "Boleta");
            gridView1.Columns.AddVisible("NOMBRE_IMPO_EXPO", "Cliente");
            gridView1.Columns.AddVisible("DESPACHO", "Nro. Oficialización");
            gridView1.Columns.AddVisible("FECHA_OFICIALIZACION", "Fecha Oficialización");
            gridView1.Columns.AddVisible("TIPO_IMPO_EXPO", "Tipo Impo/Expo");
            // The dollar, peso and exchange-rate columns are added without a summary or display
            // format, so their values appear as the grid renders the DataTable's values.
            gridView1.Columns.AddVisible("IMPORTE_CONVERTIDO", "Valor Imputado en Dólares");
            gridView1.Columns.AddVisible("IMPORTE_AFECTADO", "Importe Pesos");
            gridView1.Columns.AddVisible("COTIZACION_PAGOS", "Tipo de Cambio");

            gridView1.RefreshData();
            // As in the subitem report, the Tag stays empty until the new data is bound.
            gridView1.Tag = null;
            gridView1.OptionsView.AllowCellMerge = false;
            gridControl1.DataSource = DatosReporteVepNuevo;
            gridView1.GridControl = gridControl1;


            gridControl1.Refresh();
            // Auto width is turned back on after binding, so the eight columns share the view's
            // width. This replaces the false value set by the subitem report if that report was
            // loaded earlier.
            gridView1.OptionsView.ColumnAutoWidth = true;

            DatosGrilla DatosGrillaReporteVep = new DatosGrilla();
            DatosGrillaReporteVep.Titulo = "Reporte Vep Detallado";

            gridView1.Tag = DatosGrillaReporteVep;

            
        }

        /// <summary>
        /// Loads every operation state into the combo box used by bEiEstado and preselects one. A
        /// null list from the data layer returns early, leaving both the existing items and the
        /// current selection unchanged.
        /// </summary>
        private void CargarDatosEstadoOperacion()
        {
            List<Estado_Operacion> lista = DA.Estado_OperacionDA.selectAll();
            if (lista == null)
                return;
            // Items are cleared first so that reloading the states does not add duplicate entries.
            repositoryItemComboBox2.Items.Clear();
            foreach (Estado_Operacion oEsta in lista)
            {
                // The Estado_Operacion objects themselves are stored as items, so the editor's
                // value is the entity object, and the text shown for each entry comes from its
                // string conversion.
                repositoryItemComboBox2.Items.Add(oEsta);
            }
            // Index 1 selects the second state in the list, not the first. The list must therefore
            // hold at least two states, or the indexer throws.
            bEiEstado.EditValue = repositoryItemComboBox2.Items[1];
        }

       
    }
   

}
