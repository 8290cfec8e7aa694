namespace Privenex.Consulta_Operaciones
{
    partial class Form1
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.DateEdit dteHasta;
        private DevExpress.XtraEditors.DateEdit dteDesde;
        private DevExpress.XtraEditors.ComboBoxEdit cboNombreImportador;
        private DevExpress.XtraEditors.ComboBoxEdit cboDestinacion;
        private DevExpress.XtraEditors.SimpleButton cmdConsultar;
        private DevExpress.XtraEditors.ComboBoxEdit cboCuitDespachante;
        private DevExpress.XtraEditors.ComboBoxEdit cboFacturaComercial;
        private DevExpress.XtraEditors.ComboBoxEdit cboCompradorVendedor;
        private DevExpress.XtraEditors.ComboBoxEdit cboAduana;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.CheckButton chkAvanzado;
        private System.Windows.Forms.ToolStripStatusLabel stTeclasAccesoRapido;
        private DevExpress.XtraBars.BarEditItem bEiFechaDesde;
        private DevExpress.XtraBars.BarEditItem bEiFechaHasta;
        private DevExpress.XtraBars.BarButtonItem bbiConsultar;
        private DevExpress.XtraEditors.ComboBoxEdit cboFechaInicial;
        private DevExpress.XtraBars.BarEditItem bEiReporte;
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.XtraBars.BarEditItem bEiEstado;
        private System.Windows.Forms.Timer TimerClose;
        private System.Windows.Forms.Button button1;
        private DevExpress.XtraBars.BarEditItem bEiTipoOperacion;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;

        
    }
}
