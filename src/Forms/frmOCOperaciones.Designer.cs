namespace Privenex.Consulta_Operaciones.Forms
{
    partial class frmOCOperaciones
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblDesde;
        private DevExpress.XtraEditors.DateEdit dteDesde;
        private DevExpress.XtraEditors.LabelControl lblHasta;
        private DevExpress.XtraEditors.DateEdit dteHasta;
        private DevExpress.XtraEditors.SimpleButton sbConsultar;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblDesde = new DevExpress.XtraEditors.LabelControl();
            this.dteDesde = new DevExpress.XtraEditors.DateEdit();
            this.lblHasta = new DevExpress.XtraEditors.LabelControl();
            this.dteHasta = new DevExpress.XtraEditors.DateEdit();
            this.sbConsultar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblDesde);
            this.panelControl1.Controls.Add(this.dteDesde);
            this.panelControl1.Controls.Add(this.lblHasta);
            this.panelControl1.Controls.Add(this.dteHasta);
            this.panelControl1.Controls.Add(this.sbConsultar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(900, 46);
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new System.Drawing.Point(12, 15);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Text = "Desde:";
            // 
            // dteDesde
            // 
            this.dteDesde.Location = new System.Drawing.Point(60, 12);
            this.dteDesde.Name = "dteDesde";
            this.dteDesde.Size = new System.Drawing.Size(100, 20);
            this.dteDesde.TabIndex = 0;
            // 
            // lblHasta
            // 
            this.lblHasta.Location = new System.Drawing.Point(175, 15);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Text = "Hasta:";
            // 
            // dteHasta
            // 
            this.dteHasta.Location = new System.Drawing.Point(220, 12);
            this.dteHasta.Name = "dteHasta";
            this.dteHasta.Size = new System.Drawing.Size(100, 20);
            this.dteHasta.TabIndex = 1;
            // 
            // sbConsultar
            // 
            this.sbConsultar.Location = new System.Drawing.Point(335, 10);
            this.sbConsultar.Name = "sbConsultar";
            this.sbConsultar.Size = new System.Drawing.Size(90, 24);
            this.sbConsultar.TabIndex = 2;
            this.sbConsultar.Text = "Consultar";
            this.sbConsultar.Click += new System.EventHandler(this.sbConsultar_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.Columns.AddVisible("DESPACHO", "Despacho");
            this.gridView1.Columns.AddVisible("IDENTIFICADOR_PROPIO", "Referencia");
            this.gridView1.Columns.AddVisible("IDENTIFICADOR_EXTERNO", "Orden de Compra");
            this.gridView1.Columns.AddVisible("NOMBRE_IMPO_EXPO", "Importador/Exportador");
            this.gridView1.Columns.AddVisible("CUIT_IMPO_EXPO", "CUIT");
            this.gridView1.Columns.AddVisible("DESTINACION", "Destinación");
            this.gridView1.Columns.AddVisible("FECHA_OFICIALIZACION", "Fecha Oficialización");
            // 
            // frmOCOperaciones
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmOCOperaciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Operaciones con Orden de Compra";
            this.Load += new System.EventHandler(this.frmOCOperaciones_Load);
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
