namespace Privenex.Consulta_Operaciones.Forms
{
    partial class frmPresentacionGraficos
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblCuitDespachante;
        private DevExpress.XtraEditors.TextEdit txtCuitDespachante;
        private DevExpress.XtraEditors.LabelControl lblMes;
        private DevExpress.XtraEditors.ComboBoxEdit cboMes;
        private DevExpress.XtraEditors.LabelControl lblAnio;
        private DevExpress.XtraEditors.ComboBoxEdit cboAnio;
        private DevExpress.XtraEditors.LabelControl lblRanking;
        private DevExpress.XtraEditors.ComboBoxEdit cboRanking;
        private DevExpress.XtraEditors.SimpleButton sbVer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraCharts.ChartControl chartDestinaciones;
        private DevExpress.XtraCharts.ChartControl chartRanking;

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
            this.lblCuitDespachante = new DevExpress.XtraEditors.LabelControl();
            this.txtCuitDespachante = new DevExpress.XtraEditors.TextEdit();
            this.lblMes = new DevExpress.XtraEditors.LabelControl();
            this.cboMes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAnio = new DevExpress.XtraEditors.LabelControl();
            this.cboAnio = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRanking = new DevExpress.XtraEditors.LabelControl();
            this.cboRanking = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sbVer = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chartDestinaciones = new DevExpress.XtraCharts.ChartControl();
            this.chartRanking = new DevExpress.XtraCharts.ChartControl();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblCuitDespachante);
            this.panelControl1.Controls.Add(this.txtCuitDespachante);
            this.panelControl1.Controls.Add(this.lblMes);
            this.panelControl1.Controls.Add(this.cboMes);
            this.panelControl1.Controls.Add(this.lblAnio);
            this.panelControl1.Controls.Add(this.cboAnio);
            this.panelControl1.Controls.Add(this.lblRanking);
            this.panelControl1.Controls.Add(this.cboRanking);
            this.panelControl1.Controls.Add(this.sbVer);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(900, 44);
            // 
            // lblCuitDespachante
            // 
            this.lblCuitDespachante.Location = new System.Drawing.Point(12, 15);
            this.lblCuitDespachante.Name = "lblCuitDespachante";
            this.lblCuitDespachante.Text = "CUIT Despachante:";
            // 
            // txtCuitDespachante
            // 
            this.txtCuitDespachante.Location = new System.Drawing.Point(125, 12);
            this.txtCuitDespachante.Name = "txtCuitDespachante";
            this.txtCuitDespachante.Size = new System.Drawing.Size(110, 20);
            this.txtCuitDespachante.TabIndex = 0;
            // 
            // lblMes
            // 
            this.lblMes.Location = new System.Drawing.Point(250, 15);
            this.lblMes.Name = "lblMes";
            this.lblMes.Text = "Mes:";
            // 
            // cboMes
            // 
            this.cboMes.Location = new System.Drawing.Point(285, 12);
            this.cboMes.Name = "cboMes";
            this.cboMes.Properties.DropDownRows = 12;
            this.cboMes.Properties.Items.AddRange(new object[] {
            "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio",
            "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre"});
            this.cboMes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboMes.Size = new System.Drawing.Size(100, 20);
            this.cboMes.TabIndex = 1;
            // 
            // lblAnio
            // 
            this.lblAnio.Location = new System.Drawing.Point(400, 15);
            this.lblAnio.Name = "lblAnio";
            this.lblAnio.Text = "Año:";
            // 
            // cboAnio
            // 
            this.cboAnio.Location = new System.Drawing.Point(435, 12);
            this.cboAnio.Name = "cboAnio";
            this.cboAnio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAnio.Size = new System.Drawing.Size(70, 20);
            this.cboAnio.TabIndex = 2;
            // 
            // lblRanking
            // 
            this.lblRanking.Location = new System.Drawing.Point(520, 15);
            this.lblRanking.Name = "lblRanking";
            this.lblRanking.Text = "Ranking:";
            // 
            // cboRanking
            // 
            this.cboRanking.Location = new System.Drawing.Point(575, 12);
            this.cboRanking.Name = "cboRanking";
            this.cboRanking.Properties.Items.AddRange(new object[] {
            "Importadores y Exportadores", "Importadores", "Exportadores"});
            this.cboRanking.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboRanking.Size = new System.Drawing.Size(210, 20);
            this.cboRanking.TabIndex = 3;
            // 
            // sbVer
            // 
            this.sbVer.Location = new System.Drawing.Point(800, 10);
            this.sbVer.Name = "sbVer";
            this.sbVer.Size = new System.Drawing.Size(80, 24);
            this.sbVer.TabIndex = 4;
            this.sbVer.Text = "Ver";
            this.sbVer.Click += new System.EventHandler(this.sbVer_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.chartDestinaciones, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chartRanking, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // chartDestinaciones
            // 
            this.chartDestinaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartDestinaciones.Name = "chartDestinaciones";
            // 
            // chartRanking
            // 
            this.chartRanking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartRanking.Name = "chartRanking";
            // 
            // frmPresentacionGraficos
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmPresentacionGraficos";
            this.Text = "Gráficos";
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
