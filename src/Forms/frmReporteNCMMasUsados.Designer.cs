namespace Privenex.Consulta_Operaciones.Forms
{
    partial class frmReporteNCMMasUsados
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblDesde;
        private DevExpress.XtraEditors.DateEdit dteDesde;
        private DevExpress.XtraEditors.LabelControl lblHasta;
        private DevExpress.XtraEditors.DateEdit dteHasta;
        private DevExpress.XtraEditors.LabelControl lblCliente;
        private DevExpress.XtraEditors.LookUpEdit lueCliente;
        private DevExpress.XtraEditors.SimpleButton sbConsultar;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;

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
            this.lblCliente = new DevExpress.XtraEditors.LabelControl();
            this.lueCliente = new DevExpress.XtraEditors.LookUpEdit();
            this.sbConsultar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblDesde);
            this.panelControl1.Controls.Add(this.dteDesde);
            this.panelControl1.Controls.Add(this.lblHasta);
            this.panelControl1.Controls.Add(this.dteHasta);
            this.panelControl1.Controls.Add(this.lblCliente);
            this.panelControl1.Controls.Add(this.lueCliente);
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
            // lblCliente
            // 
            this.lblCliente.Location = new System.Drawing.Point(335, 15);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Text = "Cliente:";
            // 
            // lueCliente
            // 
            this.lueCliente.Location = new System.Drawing.Point(390, 12);
            this.lueCliente.Name = "lueCliente";
            this.lueCliente.Properties.DisplayMember = "NOMBRE_IMPO_EXPO";
            this.lueCliente.Properties.ValueMember = "CUIT_IMPO_EXPO";
            this.lueCliente.Size = new System.Drawing.Size(240, 20);
            this.lueCliente.TabIndex = 2;
            // 
            // sbConsultar
            // 
            this.sbConsultar.Location = new System.Drawing.Point(645, 10);
            this.sbConsultar.Name = "sbConsultar";
            this.sbConsultar.Size = new System.Drawing.Size(90, 24);
            this.sbConsultar.TabIndex = 3;
            this.sbConsultar.Text = "Consultar";
            this.sbConsultar.Click += new System.EventHandler(this.sbConsultar_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.Columns.AddVisible("Ncm", "NCM");
            this.gridView1.Columns.AddVisible("Cif", "CIF");
            this.gridView1.Columns.AddVisible("DerImpoExtrazona", "Der. Impo. Extrazona %");
            this.gridView1.Columns.AddVisible("DerImpoIntrazona", "Der. Impo. Intrazona %");
            this.gridView1.Columns.AddVisible("Kilos", "Kilos");
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(300, 400);
            this.gridControl2.TabIndex = 5;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.Columns.AddVisible("Marca", "Marca");
            this.gridView2.Columns.AddVisible("Modelo", "Modelo");
            // 
            // frmReporteNCMMasUsados
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.gridControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmReporteNCMMasUsados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NCM más usados";
            this.Load += new System.EventHandler(this.frmReporteNCMMasUsados_Load);
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
