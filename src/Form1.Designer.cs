namespace Privenex.Consulta_Operaciones
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public const string producto = "Privenex Consulta Operaciones";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpPrincipal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOperaciones;
        private DevExpress.XtraBars.BarButtonItem bbiReportes;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel1;
        private System.Windows.Forms.ToolStripStatusLabel stCantidadReg;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAplicaciones;
        private DevExpress.XtraBars.BarButtonItem bbiConsultaDJAI;
        private DevExpress.XtraBars.BarButtonItem bbiSalir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAcciones;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem bbiAsignarRutaPDF;
        private DevExpress.XtraBars.BarButtonItem biComprobarActualizacion;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar4;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar5;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.DateEdit dteHasta;
        private DevExpress.XtraEditors.DateEdit dteDesde;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cboNombreImportador;
        private DevExpress.XtraEditors.ComboBoxEdit cboDestinacion;
        private DevExpress.XtraEditors.SimpleButton cmdConsultar;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.SimpleButton cmdExportarExcel;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton cmdConsultar1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cboDespacho;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit cboCuitDespachante;
        private DevExpress.XtraEditors.ComboBoxEdit cboFacturaComercial;
        private DevExpress.XtraEditors.ComboBoxEdit cboIdentificadorPropio;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit cboCompradorVendedor;
        private DevExpress.XtraEditors.ComboBoxEdit cboAduana;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraEditors.CheckButton chkAvanzado;
        private System.Windows.Forms.ToolStripStatusLabel stTeclasAccesoRapido;
        private DevExpress.XtraBars.BarButtonItem bbiOperaciones;
        private DevExpress.XtraBars.BarButtonItem bbiEstadosOperaciones;
        private DevExpress.XtraBars.BarButtonItem bbiResponsables;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory Detalle;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpEstadoDespachos;
        private DevExpress.XtraBars.BarButtonItem bbiHome;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiSaveExit;
        private DevExpress.XtraBars.BarButtonItem bbiCancel;
        private DevExpress.XtraBars.BarButtonItem bbiSaveG;
        private DevExpress.XtraBars.BarButtonItem bbiAgregar;
        private DevExpress.XtraBars.BarButtonItem bbiEditar;
        private DevExpress.XtraBars.BarButtonItem bbiEliminar;
        private DevExpress.XtraBars.BarButtonItem bbiAnterior;
        private DevExpress.XtraBars.BarButtonItem bbiProximo;
        private DevExpress.XtraBars.BarButtonItem bbiRefrescar;
        private DevExpress.XtraBars.BarButtonItem bbiExportar;
        private DevExpress.XtraBars.BarButtonItem bbiCerrarDetalles;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadoDespachos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadoDespachosPrincipal;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpEstadosDespachos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadosDespachosAdministracion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadosDespachosNavegacion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadosDespachosImprimir;
        private DevExpress.XtraBars.BarButtonItem bbiPreview;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEstadosDespachosDetalles;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpResponsables;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgResponsablesAdministracion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgResponsablesNavegacion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgResponsablesImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgResponsablesDetalles;
        private DevExpress.XtraEditors.CheckButton checkButton1;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.SimpleButton sbGuardarEdicion;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrDespacho;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrEstado;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrResponsable;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrNotas;
        private DevExpress.XtraEditors.SimpleButton sbCancelarEdicion;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private System.Windows.Forms.ToolStripStatusLabel tsAcceso;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow edrFechaReady;
        private DevExpress.XtraNavBar.NavBarGroup navBarParametros;
        private DevExpress.XtraNavBar.NavBarItem nbiResetColumns;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpReporteParticular;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesDetalles;
        /// <summary>
        /// Read as DateTime and bEiCliente as string by the report loaders; an empty editor makes
        /// the cast throw before any query runs.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem bEiFechaDesde;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarEditItem bEiFechaHasta;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraBars.BarButtonItem bbiConsultar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesConsultar;
        private DevExpress.XtraEditors.ComboBoxEdit cboFechaInicial;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraBars.BarButtonItem bbiReportesPersonalizados;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpReportesPersonalizados;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesPersonalizadosDetalles;
        private DevExpress.XtraNavBar.NavBarGroup nvReportesPersonalizados;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesPersonalizadosImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesPersonalizadosConsultar;
        private DevExpress.XtraBars.BarButtonItem bbiNuevo;
        private DevExpress.XtraBars.BarButtonItem bbiGuardarComo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesPersonalizadosReporte;
        private DevExpress.XtraBars.BarButtonItem bbiGuardar_Grande;
        private DevExpress.XtraBars.BarEditItem bEiReporte;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer2;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRow4;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow4;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow5;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraBars.BarButtonItem bbiSelectorColumnas;
        private DevExpress.XtraBars.BarButtonItem bbiBuscarTexto;
        private DevExpress.XtraBars.BarButtonItem bbiEditarReporte;
        private DevExpress.XtraEditors.SimpleButton cmdGrabarColumnas;
        private DevExpress.XtraBars.BarButtonItem bbiReporteGeneral;
        private DevExpress.XtraBars.BarButtonItem bbiReporteDatosIncompletos;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpReporteDespachosIncompletos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReporteDespachosIncompletosParametros;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReporteDespachosIncompletosImprimir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReporteDespachosIncompletosDetalles;
        /// <summary>
        /// Set to the second state from the loaded list, so that list needs at least two entries.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem bEiEstado;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.Timer TimerClose;
        private System.Windows.Forms.Button button1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.BarButtonItem bbiGraficos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem bbiGuardarFiltros;
        private DevExpress.XtraBars.BarButtonItem bbiReporteOperacionesOC;
        private DevExpress.XtraBars.BarButtonItem bbiBackup;
        private DevExpress.XtraBars.BarEditItem bEiTipoOperacion;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private System.Windows.Forms.ToolStripStatusLabel tsCountFilter;
        private DevExpress.XtraBars.BarButtonItem bbiEtapasOperacion;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpReporteEtapasOperaciones;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup bbiCerrarDetallesEtapas;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup prgReporteEtapasOperacionesParametros;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesEtapasOperacionesImprimir;
        private DevExpress.XtraBars.BarButtonItem bbiReporteVEP;
        private DevExpress.XtraBars.BarEditItem bEiCliente;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraBars.BarButtonItem bbiReporteVEPNuevo;
        private DevExpress.XtraBars.BarSubItem bsiOtros;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryBeiCliente;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraBars.BarButtonItem bbiReporteImpDespacho;
        private DevExpress.XtraEditors.SimpleButton cmdExportarDatos;
        private DevExpress.XtraBars.BarEditItem beiTipoDocumento;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraBars.BarEditItem beiNroDocumento;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraBars.BarButtonItem bbiReporteDocumentos;
        private DevExpress.XtraBars.BarSubItem bsiEstadisticas;
        private DevExpress.XtraBars.BarButtonItem bbiReporteMasUsadosBienUso;
        private DevExpress.XtraBars.BarButtonItem bbiReporteMasUsadosComerciales;
        private DevExpress.XtraBars.BarButtonItem bbiDespachosEndo;
        private DevExpress.XtraBars.BarButtonItem bbiReporteImpSubitem;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpReporteDocumentos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgReportesDocumentos;

        private System.Collections.Generic.List<Privenex.Consulta_Operaciones.Entities.ESTADOS_DESPACHOS> _listEstadosDespachos;
        private System.Collections.Generic.List<Privenex.Consulta_Operaciones.Entities.RESPONSABLES> _listResponsables;
        private System.Collections.Generic.List<Privenex.Consulta_Operaciones.Entities.Reporte_Particular> _listReporte_Particular;
        private DevExpress.XtraGrid.Menu.GridViewMenu menuClickDerecho;
        private System.Collections.Generic.List<Privenex.Consulta_Operaciones.Entities.Movimientos_Estados_Despachos> _listMovimientos_Estados_Despachos;
        private Privenex.Consulta_Operaciones.Forms.frmPresentacionGraficos frmpresentaciongraficos;
        private Privenex.Consulta_Operaciones.Entities.CARATULA_EDICION caratula_edicion;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection3 = new DevExpress.Utils.ImageCollection(this.components);
            this.bbiReportes = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteGeneral = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteDatosIncompletos = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEtapasOperacion = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteVEP = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteVEPNuevo = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteImpDespacho = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteImpSubitem = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReportesPersonalizados = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteOperacionesOC = new DevExpress.XtraBars.BarButtonItem();
            this.bsiEstadisticas = new DevExpress.XtraBars.BarSubItem();
            this.bbiReporteMasUsadosBienUso = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteMasUsadosComerciales = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDespachosEndo = new DevExpress.XtraBars.BarButtonItem();
            this.bbiGraficos = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEstadosOperaciones = new DevExpress.XtraBars.BarButtonItem();
            this.bbiResponsables = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSelectorColumnas = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBuscarTexto = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBackup = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSalir = new DevExpress.XtraBars.BarButtonItem();
            this.bbiConsultar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCerrarDetalles = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNuevo = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEditarReporte = new DevExpress.XtraBars.BarButtonItem();
            this.bbiGuardar_Grande = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAgregar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEliminar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReporteDocumentos = new DevExpress.XtraBars.BarButtonItem();
            this.bEiFechaDesde = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.bEiFechaHasta = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.bEiEstado = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bEiTipoOperacion = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bEiCliente = new DevExpress.XtraBars.BarEditItem();
            this.repositoryBeiCliente = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bEiReporte = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.beiTipoDocumento = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.beiNroDocumento = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpPrincipal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgOperaciones = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgAcciones = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgAplicaciones = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpReporteParticular = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgReportesConsultar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgReportesDetalles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpReporteDespachosIncompletos = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgReporteDespachosIncompletosParametros = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgReporteDespachosIncompletosDetalles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpReporteEtapasOperaciones = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.prgReporteEtapasOperacionesParametros = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bbiCerrarDetallesEtapas = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpReportesPersonalizados = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgReportesPersonalizadosConsultar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgReportesPersonalizadosReporte = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgReportesPersonalizadosDetalles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpEstadosDespachos = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgEstadosDespachosAdministracion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgEstadosDespachosDetalles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpResponsables = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgResponsablesAdministracion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgResponsablesDetalles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpReporteDocumentos = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgReportesDocumentos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsAcceso = new System.Windows.Forms.ToolStripStatusLabel();
            this.stCantidadReg = new System.Windows.Forms.ToolStripStatusLabel();
            this.stTeclasAccesoRapido = new System.Windows.Forms.ToolStripStatusLabel();
            this.navBarControl2 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarParametros = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiResetColumns = new DevExpress.XtraNavBar.NavBarItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.cboFechaInicial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dteDesde = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dteHasta = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cboNombreImportador = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cboDestinacion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cboCuitDespachante = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cboAduana = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cboFacturaComercial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cboCompradorVendedor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmdConsultar = new DevExpress.XtraEditors.SimpleButton();
            this.cmdConsultar1 = new DevExpress.XtraEditors.SimpleButton();
            this.cmdExportarExcel = new DevExpress.XtraEditors.SimpleButton();
            this.cmdGrabarColumnas = new DevExpress.XtraEditors.SimpleButton();
            this.chkAvanzado = new DevExpress.XtraEditors.CheckButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.button1 = new System.Windows.Forms.Button();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.categoryRow1 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.edrDespacho = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRow2 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.edrEstado = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.edrResponsable = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.edrFechaReady = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.edrNotas = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.sbGuardarEdicion = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancelarEdicion = new DevExpress.XtraEditors.SimpleButton();
            this.TimerClose = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // imageCollection1, imageCollection2, imageCollection3 (blank placeholders: the art is missing)
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageCollection2.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageCollection3.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Images = this.imageCollection1;
            this.ribbonControl1.LargeImages = this.imageCollection1;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiReportes, this.bbiReporteGeneral, this.bbiReporteDatosIncompletos, this.bbiEtapasOperacion,
            this.bbiReporteVEP, this.bbiReporteVEPNuevo, this.bbiReporteImpDespacho, this.bbiReporteImpSubitem,
            this.bbiReportesPersonalizados, this.barButtonItem1, this.bbiReporteOperacionesOC, this.bsiEstadisticas,
            this.bbiReporteMasUsadosBienUso, this.bbiReporteMasUsadosComerciales, this.bbiDespachosEndo, this.bbiGraficos,
            this.bbiEstadosOperaciones, this.bbiResponsables, this.bbiSelectorColumnas, this.bbiBuscarTexto,
            this.bbiBackup, this.bbiSalir, this.bbiConsultar, this.bbiCerrarDetalles, this.bbiNuevo, this.bbiEditarReporte,
            this.bbiGuardar_Grande, this.bbiAgregar, this.bbiEliminar, this.bbiSave, this.bbiReporteDocumentos,
            this.bEiFechaDesde, this.bEiFechaHasta, this.bEiEstado, this.bEiTipoOperacion, this.bEiCliente,
            this.bEiReporte, this.beiTipoDocumento, this.beiNroDocumento});
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpPrincipal, this.rpReporteParticular, this.rpReporteDespachosIncompletos, this.rpReporteEtapasOperaciones,
            this.rpReportesPersonalizados, this.rpEstadosDespachos, this.rpResponsables, this.rpReporteDocumentos});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit2, this.repositoryItemDateEdit3, this.repositoryItemComboBox2, this.repositoryItemComboBox3,
            this.repositoryBeiCliente, this.repositoryItemComboBox1, this.repositoryItemLookUpEdit8, this.repositoryItemTextEdit6});
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.Size = new System.Drawing.Size(1280, 140);
            // 
            // Botones de la pagina principal
            // 
            this.bbiReportes.Caption = "Reporte de Items";
            this.bbiReportes.Name = "bbiReportes";
            this.bbiReportes.LargeImageIndex = 0;
            this.bbiReportes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrincipal);
            this.bbiReporteGeneral.Caption = "Reporte General";
            this.bbiReporteGeneral.Name = "bbiReporteGeneral";
            this.bbiReporteGeneral.LargeImageIndex = 0;
            this.bbiReporteGeneral.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrincipal);
            this.bbiReporteDatosIncompletos.Caption = "Despachos Incompletos";
            this.bbiReporteDatosIncompletos.Name = "bbiReporteDatosIncompletos";
            this.bbiReporteDatosIncompletos.LargeImageIndex = 0;
            this.bbiReporteDatosIncompletos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrincipal);
            this.bbiEtapasOperacion.Caption = "Etapas de Operaciones";
            this.bbiEtapasOperacion.Name = "bbiEtapasOperacion";
            this.bbiEtapasOperacion.LargeImageIndex = 0;
            this.bbiEtapasOperacion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrincipal);
            this.bbiReporteVEP.Caption = "Reporte VEP";
            this.bbiReporteVEP.Name = "bbiReporteVEP";
            this.bbiReporteVEP.LargeImageIndex = 0;
            this.bbiReporteVEP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrincipal);
            this.bbiReporteVEPNuevo.Caption = "Reporte VEP Detallado";
            this.bbiReporteVEPNuevo.Name = "bbiReporteVEPNuevo";
            this.bbiReporteVEPNuevo.LargeImageIndex = 0;
            this.bbiReporteVEPNuevo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteVEPNuevo_ItemClick);
            this.bbiReporteImpDespacho.Caption = "Reporte Impuestos";
            this.bbiReporteImpDespacho.Name = "bbiReporteImpDespacho";
            this.bbiReporteImpDespacho.LargeImageIndex = 0;
            this.bbiReporteImpDespacho.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteImpDespacho_ItemClick);
            this.bbiReporteImpSubitem.Caption = "Reporte Impuestos por Subitem";
            this.bbiReporteImpSubitem.Name = "bbiReporteImpSubitem";
            this.bbiReporteImpSubitem.LargeImageIndex = 0;
            this.bbiReporteImpSubitem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteImpSubitem_ItemClick);
            this.bbiReportesPersonalizados.Caption = "Reportes Personalizados";
            this.bbiReportesPersonalizados.Name = "bbiReportesPersonalizados";
            this.bbiReportesPersonalizados.LargeImageIndex = 0;
            this.bbiReportesPersonalizados.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrincipal);
            this.barButtonItem1.Caption = "Reporte de Documentos";
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.LargeImageIndex = 0;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrincipal);
            this.bbiReporteOperacionesOC.Caption = "Reporte Operaciones OC";
            this.bbiReporteOperacionesOC.Name = "bbiReporteOperacionesOC";
            this.bbiReporteOperacionesOC.LargeImageIndex = 0;
            this.bbiReporteOperacionesOC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteOperacionesOC_ItemClick);
            this.bsiEstadisticas.Caption = "NCM más usados";
            this.bsiEstadisticas.Name = "bsiEstadisticas";
            this.bsiEstadisticas.LargeImageIndex = 0;
            this.bsiEstadisticas.AddItems(new DevExpress.XtraBars.BarItem[] {
            this.bbiReporteMasUsadosBienUso, this.bbiReporteMasUsadosComerciales});
            this.bbiReporteMasUsadosBienUso.Caption = "Bienes de Uso";
            this.bbiReporteMasUsadosBienUso.Name = "bbiReporteMasUsadosBienUso";
            this.bbiReporteMasUsadosBienUso.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteMasUsadosBienUso_ItemClick);
            this.bbiReporteMasUsadosComerciales.Caption = "Comerciales";
            this.bbiReporteMasUsadosComerciales.Name = "bbiReporteMasUsadosComerciales";
            this.bbiReporteMasUsadosComerciales.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteMasUsadosComerciales_ItemClick);
            this.bbiDespachosEndo.Caption = "Despachos Endosados PSAD";
            this.bbiDespachosEndo.Name = "bbiDespachosEndo";
            this.bbiDespachosEndo.LargeImageIndex = 0;
            this.bbiDespachosEndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDespachosEndo_ItemClick);
            this.bbiGraficos.Caption = "Gráficos";
            this.bbiGraficos.Name = "bbiGraficos";
            this.bbiGraficos.LargeImageIndex = 0;
            this.bbiGraficos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiGraficos_ItemClick);
            this.bbiEstadosOperaciones.Caption = "Estados de Despachos";
            this.bbiEstadosOperaciones.Name = "bbiEstadosOperaciones";
            this.bbiEstadosOperaciones.LargeImageIndex = 0;
            this.bbiEstadosOperaciones.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrincipal);
            this.bbiResponsables.Caption = "Responsables";
            this.bbiResponsables.Name = "bbiResponsables";
            this.bbiResponsables.LargeImageIndex = 0;
            this.bbiResponsables.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrincipal);
            this.bbiSelectorColumnas.Caption = "Selector de Columnas";
            this.bbiSelectorColumnas.Name = "bbiSelectorColumnas";
            this.bbiSelectorColumnas.LargeImageIndex = 0;
            this.bbiSelectorColumnas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSelectorColumnas_ItemClick);
            this.bbiBuscarTexto.Caption = "Buscar Texto";
            this.bbiBuscarTexto.Name = "bbiBuscarTexto";
            this.bbiBuscarTexto.LargeImageIndex = 0;
            this.bbiBuscarTexto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiBuscarTexto_ItemClick);
            this.bbiBackup.Caption = "Copia de Seguridad";
            this.bbiBackup.Name = "bbiBackup";
            this.bbiBackup.LargeImageIndex = 0;
            this.bbiBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiBackup_ItemClick);
            this.bbiSalir.Caption = "Salir";
            this.bbiSalir.Name = "bbiSalir";
            this.bbiSalir.LargeImageIndex = 0;
            this.bbiSalir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biSalir_ItemClick);
            // 
            // Botones de las paginas de reportes y de mantenimiento
            // 
            this.bbiConsultar.Caption = "Consultar";
            this.bbiConsultar.Name = "bbiConsultar";
            this.bbiConsultar.LargeImageIndex = 0;
            this.bbiConsultar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiConsultar_ItemClick);
            this.bbiCerrarDetalles.Caption = "Cerrar";
            this.bbiCerrarDetalles.Name = "bbiCerrarDetalles";
            this.bbiCerrarDetalles.LargeImageIndex = 0;
            this.bbiCerrarDetalles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCerrarDetalles_ItemClick);
            this.bbiNuevo.Caption = "Nuevo";
            this.bbiNuevo.Name = "bbiNuevo";
            this.bbiNuevo.LargeImageIndex = 0;
            this.bbiNuevo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNuevo_ItemClick);
            this.bbiEditarReporte.Caption = "Editar";
            this.bbiEditarReporte.Name = "bbiEditarReporte";
            this.bbiEditarReporte.LargeImageIndex = 0;
            this.bbiEditarReporte.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEditarReporte_ItemClick);
            this.bbiGuardar_Grande.Caption = "Guardar";
            this.bbiGuardar_Grande.Name = "bbiGuardar_Grande";
            this.bbiGuardar_Grande.LargeImageIndex = 0;
            this.bbiGuardar_Grande.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiGuardar_Grande_ItemClick);
            this.bbiAgregar.Caption = "Agregar";
            this.bbiAgregar.Name = "bbiAgregar";
            this.bbiAgregar.LargeImageIndex = 0;
            this.bbiAgregar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAgregar_ItemClick);
            this.bbiEliminar.Caption = "Eliminar";
            this.bbiEliminar.Name = "bbiEliminar";
            this.bbiEliminar.LargeImageIndex = 0;
            this.bbiEliminar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEliminar_ItemClick);
            this.bbiSave.Caption = "Guardar";
            this.bbiSave.Name = "bbiSave";
            this.bbiSave.LargeImageIndex = 0;
            this.bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSave_ItemClick);
            this.bbiReporteDocumentos.Caption = "Tipos de Documentos";
            this.bbiReporteDocumentos.Name = "bbiReporteDocumentos";
            this.bbiReporteDocumentos.LargeImageIndex = 0;
            this.bbiReporteDocumentos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReporteDocumentos_ItemClick);
            // 
            // Parametros de los reportes
            // 
            this.bEiFechaDesde.Caption = "Desde";
            this.bEiFechaDesde.Edit = this.repositoryItemDateEdit2;
            this.bEiFechaDesde.EditWidth = 100;
            this.bEiFechaDesde.Name = "bEiFechaDesde";
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.bEiFechaHasta.Caption = "Hasta";
            this.bEiFechaHasta.Edit = this.repositoryItemDateEdit3;
            this.bEiFechaHasta.EditWidth = 100;
            this.bEiFechaHasta.Name = "bEiFechaHasta";
            this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
            this.bEiEstado.Caption = "Estado";
            this.bEiEstado.Edit = this.repositoryItemComboBox2;
            this.bEiEstado.EditWidth = 200;
            this.bEiEstado.Name = "bEiEstado";
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bEiTipoOperacion.Caption = "Operación";
            this.bEiTipoOperacion.Edit = this.repositoryItemComboBox3;
            this.bEiTipoOperacion.EditWidth = 120;
            this.bEiTipoOperacion.Name = "bEiTipoOperacion";
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            this.repositoryItemComboBox3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bEiCliente.Caption = "Cliente";
            this.bEiCliente.Edit = this.repositoryBeiCliente;
            this.bEiCliente.EditWidth = 220;
            this.bEiCliente.Name = "bEiCliente";
            this.repositoryBeiCliente.Name = "repositoryBeiCliente";
            this.repositoryBeiCliente.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "Todos", Tag = "Todos" }});
            this.repositoryBeiCliente.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CUIT_IMPO_EXPO", "CUIT"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NOMBRE_IMPO_EXPO", "Cliente")});
            this.repositoryBeiCliente.DisplayMember = "NOMBRE_IMPO_EXPO";
            this.repositoryBeiCliente.ValueMember = "CUIT_IMPO_EXPO";
            this.repositoryBeiCliente.NullText = "";
            this.bEiReporte.Caption = "Reporte";
            this.bEiReporte.Edit = this.repositoryItemComboBox1;
            this.bEiReporte.EditWidth = 250;
            this.bEiReporte.Name = "bEiReporte";
            this.bEiReporte.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bEiReporte_ItemClick);
            this.bEiReporte.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.bEiReporte_ItemPress);
            this.bEiReporte.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.bEiReporte_ShowingEditor);
            this.bEiReporte.ShownEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.bEiReporte_ShownEditor);
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.beiTipoDocumento.Caption = "Tipo de Documento";
            this.beiTipoDocumento.Edit = this.repositoryItemLookUpEdit8;
            this.beiTipoDocumento.EditWidth = 200;
            this.beiTipoDocumento.Name = "beiTipoDocumento";
            this.repositoryItemLookUpEdit8.Name = "repositoryItemLookUpEdit8";
            this.repositoryItemLookUpEdit8.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nombre", "Tipo")});
            this.repositoryItemLookUpEdit8.DisplayMember = "Nombre";
            this.repositoryItemLookUpEdit8.ValueMember = "Id";
            this.repositoryItemLookUpEdit8.NullText = "";
            this.beiNroDocumento.Caption = "Número";
            this.beiNroDocumento.Edit = this.repositoryItemTextEdit6;
            this.beiNroDocumento.EditWidth = 150;
            this.beiNroDocumento.Name = "beiNroDocumento";
            this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
            // 
            // Paginas y grupos
            // 
            this.rpPrincipal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgOperaciones, this.rpgAcciones, this.rpgAplicaciones});
            this.rpPrincipal.Name = "rpPrincipal";
            this.rpPrincipal.Text = "Principal";
            this.rpgOperaciones.ItemLinks.Add(this.bbiReportes);
            this.rpgOperaciones.ItemLinks.Add(this.bbiReporteGeneral);
            this.rpgOperaciones.ItemLinks.Add(this.bbiReporteDatosIncompletos);
            this.rpgOperaciones.ItemLinks.Add(this.bbiEtapasOperacion);
            this.rpgOperaciones.ItemLinks.Add(this.bbiReporteVEP);
            this.rpgOperaciones.ItemLinks.Add(this.bbiReporteVEPNuevo);
            this.rpgOperaciones.ItemLinks.Add(this.bbiReporteImpDespacho);
            this.rpgOperaciones.ItemLinks.Add(this.bbiReporteImpSubitem);
            this.rpgOperaciones.ItemLinks.Add(this.bbiReportesPersonalizados);
            this.rpgOperaciones.ItemLinks.Add(this.barButtonItem1);
            this.rpgOperaciones.ItemLinks.Add(this.bbiReporteOperacionesOC);
            this.rpgOperaciones.ItemLinks.Add(this.bsiEstadisticas);
            this.rpgOperaciones.ItemLinks.Add(this.bbiDespachosEndo);
            this.rpgOperaciones.ItemLinks.Add(this.bbiGraficos);
            this.rpgOperaciones.Name = "rpgOperaciones";
            this.rpgOperaciones.Text = "Reportes";
            this.rpgAcciones.ItemLinks.Add(this.bbiEstadosOperaciones);
            this.rpgAcciones.ItemLinks.Add(this.bbiResponsables);
            this.rpgAcciones.ItemLinks.Add(this.bbiSelectorColumnas);
            this.rpgAcciones.ItemLinks.Add(this.bbiBuscarTexto);
            this.rpgAcciones.ItemLinks.Add(this.bbiBackup);
            this.rpgAcciones.Name = "rpgAcciones";
            this.rpgAcciones.Text = "Acciones";
            this.rpgAplicaciones.ItemLinks.Add(this.bbiSalir);
            this.rpgAplicaciones.Name = "rpgAplicaciones";
            this.rpgAplicaciones.Text = "Aplicación";
            this.rpReporteParticular.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgReportesConsultar, this.rpgReportesDetalles});
            this.rpReporteParticular.Name = "rpReporteParticular";
            this.rpReporteParticular.Text = "Reporte";
            this.rpReporteParticular.Visible = false;
            this.rpgReportesConsultar.ItemLinks.Add(this.bEiFechaDesde);
            this.rpgReportesConsultar.ItemLinks.Add(this.bEiFechaHasta);
            this.rpgReportesConsultar.ItemLinks.Add(this.bEiEstado);
            this.rpgReportesConsultar.ItemLinks.Add(this.bEiTipoOperacion);
            this.rpgReportesConsultar.ItemLinks.Add(this.bEiCliente);
            this.rpgReportesConsultar.ItemLinks.Add(this.bbiConsultar);
            this.rpgReportesConsultar.Name = "rpgReportesConsultar";
            this.rpgReportesConsultar.Text = "Consultar";
            this.rpgReportesDetalles.ItemLinks.Add(this.bbiCerrarDetalles);
            this.rpgReportesDetalles.Name = "rpgReportesDetalles";
            this.rpgReportesDetalles.Text = "Detalles";
            this.rpReporteDespachosIncompletos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgReporteDespachosIncompletosParametros, this.rpgReporteDespachosIncompletosDetalles});
            this.rpReporteDespachosIncompletos.Name = "rpReporteDespachosIncompletos";
            this.rpReporteDespachosIncompletos.Text = "Despachos Incompletos";
            this.rpReporteDespachosIncompletos.Visible = false;
            this.rpgReporteDespachosIncompletosParametros.ItemLinks.Add(this.bEiFechaDesde);
            this.rpgReporteDespachosIncompletosParametros.ItemLinks.Add(this.bEiFechaHasta);
            this.rpgReporteDespachosIncompletosParametros.ItemLinks.Add(this.bbiConsultar);
            this.rpgReporteDespachosIncompletosParametros.Name = "rpgReporteDespachosIncompletosParametros";
            this.rpgReporteDespachosIncompletosParametros.Text = "Parámetros";
            this.rpgReporteDespachosIncompletosDetalles.ItemLinks.Add(this.bbiCerrarDetalles);
            this.rpgReporteDespachosIncompletosDetalles.Name = "rpgReporteDespachosIncompletosDetalles";
            this.rpgReporteDespachosIncompletosDetalles.Text = "Detalles";
            this.rpReporteEtapasOperaciones.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.prgReporteEtapasOperacionesParametros, this.bbiCerrarDetallesEtapas});
            this.rpReporteEtapasOperaciones.Name = "rpReporteEtapasOperaciones";
            this.rpReporteEtapasOperaciones.Text = "Etapas de Operaciones";
            this.rpReporteEtapasOperaciones.Visible = false;
            this.prgReporteEtapasOperacionesParametros.ItemLinks.Add(this.bEiFechaDesde);
            this.prgReporteEtapasOperacionesParametros.ItemLinks.Add(this.bEiFechaHasta);
            this.prgReporteEtapasOperacionesParametros.ItemLinks.Add(this.bbiConsultar);
            this.prgReporteEtapasOperacionesParametros.Name = "prgReporteEtapasOperacionesParametros";
            this.prgReporteEtapasOperacionesParametros.Text = "Parámetros";
            this.bbiCerrarDetallesEtapas.ItemLinks.Add(this.bbiCerrarDetalles);
            this.bbiCerrarDetallesEtapas.Name = "bbiCerrarDetallesEtapas";
            this.bbiCerrarDetallesEtapas.Text = "Detalles";
            this.rpReportesPersonalizados.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgReportesPersonalizadosReporte, this.rpgReportesPersonalizadosConsultar, this.rpgReportesPersonalizadosDetalles});
            this.rpReportesPersonalizados.Name = "rpReportesPersonalizados";
            this.rpReportesPersonalizados.Text = "Reportes Personalizados";
            this.rpReportesPersonalizados.Visible = false;
            this.rpgReportesPersonalizadosReporte.ItemLinks.Add(this.bEiReporte);
            this.rpgReportesPersonalizadosReporte.ItemLinks.Add(this.bbiNuevo);
            this.rpgReportesPersonalizadosReporte.ItemLinks.Add(this.bbiEditarReporte);
            this.rpgReportesPersonalizadosReporte.ItemLinks.Add(this.bbiGuardar_Grande);
            this.rpgReportesPersonalizadosReporte.Name = "rpgReportesPersonalizadosReporte";
            this.rpgReportesPersonalizadosReporte.Text = "Reporte";
            this.rpgReportesPersonalizadosConsultar.ItemLinks.Add(this.bEiFechaDesde);
            this.rpgReportesPersonalizadosConsultar.ItemLinks.Add(this.bEiFechaHasta);
            this.rpgReportesPersonalizadosConsultar.ItemLinks.Add(this.bbiConsultar);
            this.rpgReportesPersonalizadosConsultar.Name = "rpgReportesPersonalizadosConsultar";
            this.rpgReportesPersonalizadosConsultar.Text = "Consultar";
            this.rpgReportesPersonalizadosDetalles.ItemLinks.Add(this.bbiCerrarDetalles);
            this.rpgReportesPersonalizadosDetalles.Name = "rpgReportesPersonalizadosDetalles";
            this.rpgReportesPersonalizadosDetalles.Text = "Detalles";
            this.rpEstadosDespachos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgEstadosDespachosAdministracion, this.rpgEstadosDespachosDetalles});
            this.rpEstadosDespachos.Name = "rpEstadosDespachos";
            this.rpEstadosDespachos.Text = "Estados de Despachos";
            this.rpEstadosDespachos.Visible = false;
            this.rpgEstadosDespachosAdministracion.ItemLinks.Add(this.bbiAgregar);
            this.rpgEstadosDespachosAdministracion.ItemLinks.Add(this.bbiEliminar);
            this.rpgEstadosDespachosAdministracion.ItemLinks.Add(this.bbiSave);
            this.rpgEstadosDespachosAdministracion.Name = "rpgEstadosDespachosAdministracion";
            this.rpgEstadosDespachosAdministracion.Text = "Administración";
            this.rpgEstadosDespachosDetalles.ItemLinks.Add(this.bbiCerrarDetalles);
            this.rpgEstadosDespachosDetalles.Name = "rpgEstadosDespachosDetalles";
            this.rpgEstadosDespachosDetalles.Text = "Detalles";
            this.rpResponsables.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgResponsablesAdministracion, this.rpgResponsablesDetalles});
            this.rpResponsables.Name = "rpResponsables";
            this.rpResponsables.Text = "Responsables";
            this.rpResponsables.Visible = false;
            this.rpgResponsablesAdministracion.ItemLinks.Add(this.bbiAgregar);
            this.rpgResponsablesAdministracion.ItemLinks.Add(this.bbiEliminar);
            this.rpgResponsablesAdministracion.ItemLinks.Add(this.bbiSave);
            this.rpgResponsablesAdministracion.Name = "rpgResponsablesAdministracion";
            this.rpgResponsablesAdministracion.Text = "Administración";
            this.rpgResponsablesDetalles.ItemLinks.Add(this.bbiCerrarDetalles);
            this.rpgResponsablesDetalles.Name = "rpgResponsablesDetalles";
            this.rpgResponsablesDetalles.Text = "Detalles";
            this.rpReporteDocumentos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgReportesDocumentos, this.rpgReportesDetalles});
            this.rpReporteDocumentos.Name = "rpReporteDocumentos";
            this.rpReporteDocumentos.Text = "Reporte de Documentos";
            this.rpReporteDocumentos.Visible = false;
            this.rpgReportesDocumentos.ItemLinks.Add(this.beiTipoDocumento);
            this.rpgReportesDocumentos.ItemLinks.Add(this.beiNroDocumento);
            this.rpgReportesDocumentos.ItemLinks.Add(this.bbiConsultar);
            this.rpgReportesDocumentos.ItemLinks.Add(this.bbiReporteDocumentos);
            this.rpgReportesDocumentos.Name = "rpgReportesDocumentos";
            this.rpgReportesDocumentos.Text = "Documentos";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAcceso, this.stCantidadReg, this.stTeclasAccesoRapido});
            this.statusStrip1.Name = "statusStrip1";
            this.tsAcceso.Name = "tsAcceso";
            this.stCantidadReg.Name = "stCantidadReg";
            this.stTeclasAccesoRapido.Name = "stTeclasAccesoRapido";
            // 
            // navBarControl2
            // 
            this.navBarControl2.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl2.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl2.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup2, this.navBarGroup3, this.navBarParametros});
            this.navBarControl2.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiResetColumns});
            this.navBarControl2.Name = "navBarControl2";
            this.navBarControl2.Width = 230;
            this.navBarControl2.Click += new System.EventHandler(this.navBarControl2_Click);
            this.navBarGroup2.Caption = "Búsqueda";
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup2.GroupClientHeight = 430;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            this.navBarGroup3.Caption = "Opciones";
            this.navBarGroup3.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup3.GroupClientHeight = 140;
            this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup3.Name = "navBarGroup3";
            this.navBarParametros.Caption = "Parámetros";
            this.navBarParametros.ItemLinks.Add(this.nbiResetColumns);
            this.navBarParametros.Name = "navBarParametros";
            this.nbiResetColumns.Caption = "Restablecer Columnas";
            this.nbiResetColumns.Name = "nbiResetColumns";
            this.nbiResetColumns.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiResetColumns_LinkClicked);
            // 
            // navBarGroupControlContainer1: periodo y filtros de las operaciones
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl1);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl11);
            this.navBarGroupControlContainer1.Controls.Add(this.cboFechaInicial);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl2);
            this.navBarGroupControlContainer1.Controls.Add(this.dteDesde);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl3);
            this.navBarGroupControlContainer1.Controls.Add(this.dteHasta);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl5);
            this.navBarGroupControlContainer1.Controls.Add(this.cboNombreImportador);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl6);
            this.navBarGroupControlContainer1.Controls.Add(this.cboDestinacion);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl7);
            this.navBarGroupControlContainer1.Controls.Add(this.cboCuitDespachante);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl8);
            this.navBarGroupControlContainer1.Controls.Add(this.cboAduana);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl9);
            this.navBarGroupControlContainer1.Controls.Add(this.cboFacturaComercial);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl10);
            this.navBarGroupControlContainer1.Controls.Add(this.cboCompradorVendedor);
            this.navBarGroupControlContainer1.Controls.Add(this.cmdConsultar);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.labelControl1.Location = new System.Drawing.Point(8, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Período";
            this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
            this.labelControl11.Location = new System.Drawing.Point(8, 28);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Text = "Fecha inicial";
            this.cboFechaInicial.Location = new System.Drawing.Point(90, 25);
            this.cboFechaInicial.Name = "cboFechaInicial";
            this.cboFechaInicial.Size = new System.Drawing.Size(125, 20);
            this.cboFechaInicial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.labelControl2.Location = new System.Drawing.Point(8, 54);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Desde";
            this.dteDesde.Location = new System.Drawing.Point(90, 51);
            this.dteDesde.Name = "dteDesde";
            this.dteDesde.Size = new System.Drawing.Size(125, 20);
            this.labelControl3.Location = new System.Drawing.Point(8, 80);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Hasta";
            this.dteHasta.Location = new System.Drawing.Point(90, 77);
            this.dteHasta.Name = "dteHasta";
            this.dteHasta.Size = new System.Drawing.Size(125, 20);
            this.labelControl5.Location = new System.Drawing.Point(8, 112);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Importador / Exportador";
            this.cboNombreImportador.Location = new System.Drawing.Point(8, 130);
            this.cboNombreImportador.Name = "cboNombreImportador";
            this.cboNombreImportador.Size = new System.Drawing.Size(207, 20);
            this.cboNombreImportador.SelectedIndexChanged += new System.EventHandler(this.cboNombreImportador_SelectedIndexChanged);
            this.cboNombreImportador.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBusquedaEnter);
            this.labelControl6.Location = new System.Drawing.Point(8, 158);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Destinación";
            this.cboDestinacion.Location = new System.Drawing.Point(8, 176);
            this.cboDestinacion.Name = "cboDestinacion";
            this.cboDestinacion.Size = new System.Drawing.Size(207, 20);
            this.cboDestinacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBusquedaEnter);
            this.labelControl7.Location = new System.Drawing.Point(8, 204);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "C.U.I.T. Despachante";
            this.labelControl7.Click += new System.EventHandler(this.labelControl7_Click);
            this.cboCuitDespachante.Location = new System.Drawing.Point(8, 222);
            this.cboCuitDespachante.Name = "cboCuitDespachante";
            this.cboCuitDespachante.Size = new System.Drawing.Size(207, 20);
            this.cboCuitDespachante.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBusquedaEnter);
            this.labelControl8.Location = new System.Drawing.Point(8, 250);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "Aduana";
            this.cboAduana.Location = new System.Drawing.Point(8, 268);
            this.cboAduana.Name = "cboAduana";
            this.cboAduana.Size = new System.Drawing.Size(207, 20);
            this.cboAduana.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBusquedaEnter);
            this.labelControl9.Location = new System.Drawing.Point(8, 296);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "Factura Comercial";
            this.cboFacturaComercial.Location = new System.Drawing.Point(8, 314);
            this.cboFacturaComercial.Name = "cboFacturaComercial";
            this.cboFacturaComercial.Size = new System.Drawing.Size(207, 20);
            this.cboFacturaComercial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBusquedaEnter);
            this.labelControl10.Location = new System.Drawing.Point(8, 342);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Text = "Comprador / Vendedor";
            this.cboCompradorVendedor.Location = new System.Drawing.Point(8, 360);
            this.cboCompradorVendedor.Name = "cboCompradorVendedor";
            this.cboCompradorVendedor.Size = new System.Drawing.Size(207, 20);
            this.cboCompradorVendedor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBusquedaEnter);
            this.cmdConsultar.Location = new System.Drawing.Point(8, 394);
            this.cmdConsultar.Name = "cmdConsultar";
            this.cmdConsultar.Size = new System.Drawing.Size(207, 26);
            this.cmdConsultar.Text = "Consultar";
            this.cmdConsultar.Click += new System.EventHandler(this.cmdConsultar1_Click);
            // 
            // navBarGroupControlContainer2: opciones de la grilla
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.chkAvanzado);
            this.navBarGroupControlContainer2.Controls.Add(this.cmdConsultar1);
            this.navBarGroupControlContainer2.Controls.Add(this.cmdExportarExcel);
            this.navBarGroupControlContainer2.Controls.Add(this.cmdGrabarColumnas);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.chkAvanzado.Location = new System.Drawing.Point(8, 6);
            this.chkAvanzado.Name = "chkAvanzado";
            this.chkAvanzado.Size = new System.Drawing.Size(207, 26);
            this.chkAvanzado.Text = "Avanzada";
            this.chkAvanzado.CheckedChanged += new System.EventHandler(this.chkAvanzado_CheckedChanged);
            this.cmdConsultar1.Location = new System.Drawing.Point(8, 38);
            this.cmdConsultar1.Name = "cmdConsultar1";
            this.cmdConsultar1.Size = new System.Drawing.Size(207, 26);
            this.cmdConsultar1.Text = "Actualizar";
            this.cmdConsultar1.Click += new System.EventHandler(this.cmdConsultar1_Click);
            this.cmdExportarExcel.Location = new System.Drawing.Point(8, 70);
            this.cmdExportarExcel.Name = "cmdExportarExcel";
            this.cmdExportarExcel.Size = new System.Drawing.Size(207, 26);
            this.cmdExportarExcel.Text = "Exportar a Excel";
            this.cmdExportarExcel.Click += new System.EventHandler(this.cmdExportarExcel_Click);
            this.cmdGrabarColumnas.Location = new System.Drawing.Point(8, 102);
            this.cmdGrabarColumnas.Name = "cmdGrabarColumnas";
            this.cmdGrabarColumnas.Size = new System.Drawing.Size(207, 26);
            this.cmdGrabarColumnas.Text = "Grabar Columnas";
            this.cmdGrabarColumnas.Click += new System.EventHandler(this.cmdGrabarColumnas_Click);
            // 
            // panelControl1, gridControl1, gridView1
            // 
            this.panelControl1.Controls.Add(this.gridControl1);
            this.panelControl1.Controls.Add(this.button1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown_1);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.RowCountChanged += new System.EventHandler(this.gridView1_RowCountChanged);
            // button1 anchors the reminder shown on exit
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(10, 2);
            this.button1.TabStop = false;
            // 
            // panelControl2: the charts form is embedded here
            // 
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Visible = false;
            // 
            // popupControlContainer1: edition of the state, responsible, ready date and notes
            // 
            this.popupControlContainer1.Controls.Add(this.propertyGridControl1);
            this.popupControlContainer1.Controls.Add(this.sbGuardarEdicion);
            this.popupControlContainer1.Controls.Add(this.sbCancelarEdicion);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(420, 250);
            this.propertyGridControl1.Location = new System.Drawing.Point(0, 0);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.Size = new System.Drawing.Size(420, 210);
            this.propertyGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1, this.repositoryItemDateEdit1});
            this.propertyGridControl1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.categoryRow1, this.categoryRow2});
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.categoryRow1.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.edrDespacho});
            this.categoryRow1.Name = "categoryRow1";
            this.categoryRow1.Properties.Caption = "Despacho";
            this.edrDespacho.Name = "edrDespacho";
            this.edrDespacho.Properties.Caption = "Nro de Oficialización";
            this.edrDespacho.Properties.FieldName = "DESPACHO";
            this.categoryRow2.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.edrEstado, this.edrResponsable, this.edrFechaReady, this.edrNotas});
            this.categoryRow2.Name = "categoryRow2";
            this.categoryRow2.Properties.Caption = "Seguimiento";
            this.edrEstado.Name = "edrEstado";
            this.edrEstado.Properties.Caption = "Estado Actual";
            this.edrEstado.Properties.FieldName = "ID_ESTADO_DESPACHO";
            this.edrResponsable.Name = "edrResponsable";
            this.edrResponsable.Properties.Caption = "Responsable Asignado";
            this.edrResponsable.Properties.FieldName = "ID_RESPONSABLE";
            this.edrFechaReady.Name = "edrFechaReady";
            this.edrFechaReady.Properties.Caption = "Fecha Ready";
            this.edrFechaReady.Properties.FieldName = "FechaReady";
            this.edrFechaReady.Properties.RowEdit = this.repositoryItemDateEdit1;
            this.edrNotas.Name = "edrNotas";
            this.edrNotas.Properties.Caption = "Notas";
            this.edrNotas.Properties.FieldName = "Cop_Notas";
            this.edrNotas.Properties.RowEdit = this.repositoryItemMemoEdit1;
            this.sbGuardarEdicion.Location = new System.Drawing.Point(230, 216);
            this.sbGuardarEdicion.Name = "sbGuardarEdicion";
            this.sbGuardarEdicion.Size = new System.Drawing.Size(90, 26);
            this.sbGuardarEdicion.Text = "Guardar";
            this.sbGuardarEdicion.Click += new System.EventHandler(this.sbGuardarEdicion_Click);
            this.sbCancelarEdicion.Location = new System.Drawing.Point(326, 216);
            this.sbCancelarEdicion.Name = "sbCancelarEdicion";
            this.sbCancelarEdicion.Size = new System.Drawing.Size(90, 26);
            this.sbCancelarEdicion.Text = "Cancelar";
            this.sbCancelarEdicion.Click += new System.EventHandler(this.sbCancelarEdicion_Click);
            // 
            // TimerClose
            // 
            this.TimerClose.Tick += new System.EventHandler(this.TimerClose_Tick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "pdf";
            this.saveFileDialog1.Filter = "Archivos PDF (*.pdf)|*.pdf";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.navBarControl2);
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ribbonControl1);
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "Consulta de Operaciones";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
