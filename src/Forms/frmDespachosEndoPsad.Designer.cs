namespace Privenex.Consulta_Operaciones.Forms
{
    partial class frmDespachosEndoPsad
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblUsuario;
        private DevExpress.XtraEditors.TextEdit txtUsuario;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.SimpleButton sbConectar;
        private DevExpress.XtraEditors.LabelControl lblDespachante;
        private DevExpress.XtraEditors.LookUpEdit lueDespachante;
        private DevExpress.XtraEditors.LabelControl lblImpoExpo;
        private DevExpress.XtraEditors.LookUpEdit lueImpoExpo;
        private DevExpress.XtraEditors.LabelControl lblDesde;
        private DevExpress.XtraEditors.DateEdit dteDesde;
        private DevExpress.XtraEditors.LabelControl lblHasta;
        private DevExpress.XtraEditors.DateEdit dteHasta;
        private DevExpress.XtraEditors.SimpleButton sbBuscar;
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
            this.lblUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.sbConectar = new DevExpress.XtraEditors.SimpleButton();
            this.lblDespachante = new DevExpress.XtraEditors.LabelControl();
            this.lueDespachante = new DevExpress.XtraEditors.LookUpEdit();
            this.lblImpoExpo = new DevExpress.XtraEditors.LabelControl();
            this.lueImpoExpo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDesde = new DevExpress.XtraEditors.LabelControl();
            this.dteDesde = new DevExpress.XtraEditors.DateEdit();
            this.lblHasta = new DevExpress.XtraEditors.LabelControl();
            this.dteHasta = new DevExpress.XtraEditors.DateEdit();
            this.sbBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblUsuario);
            this.panelControl1.Controls.Add(this.txtUsuario);
            this.panelControl1.Controls.Add(this.lblPassword);
            this.panelControl1.Controls.Add(this.txtPassword);
            this.panelControl1.Controls.Add(this.sbConectar);
            this.panelControl1.Controls.Add(this.lblDespachante);
            this.panelControl1.Controls.Add(this.lueDespachante);
            this.panelControl1.Controls.Add(this.lblImpoExpo);
            this.panelControl1.Controls.Add(this.lueImpoExpo);
            this.panelControl1.Controls.Add(this.lblDesde);
            this.panelControl1.Controls.Add(this.dteDesde);
            this.panelControl1.Controls.Add(this.lblHasta);
            this.panelControl1.Controls.Add(this.dteHasta);
            this.panelControl1.Controls.Add(this.sbBuscar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(984, 80);
            // 
            // lblUsuario
            // 
            this.lblUsuario.Location = new System.Drawing.Point(12, 15);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuario PSAD:";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(110, 12);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(140, 20);
            this.txtUsuario.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(265, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Contraseña:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(350, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(140, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // sbConectar
            // 
            this.sbConectar.Location = new System.Drawing.Point(505, 10);
            this.sbConectar.Name = "sbConectar";
            this.sbConectar.Size = new System.Drawing.Size(90, 24);
            this.sbConectar.TabIndex = 2;
            this.sbConectar.Text = "Conectar";
            this.sbConectar.Click += new System.EventHandler(this.sbConectar_Click);
            // 
            // lblDespachante
            // 
            this.lblDespachante.Location = new System.Drawing.Point(12, 49);
            this.lblDespachante.Name = "lblDespachante";
            this.lblDespachante.Text = "Despachante:";
            // 
            // lueDespachante
            // 
            this.lueDespachante.Location = new System.Drawing.Point(110, 46);
            this.lueDespachante.Name = "lueDespachante";
            this.lueDespachante.Properties.DisplayMember = "Nombre";
            this.lueDespachante.Properties.ValueMember = "CUIT";
            this.lueDespachante.Size = new System.Drawing.Size(200, 20);
            this.lueDespachante.TabIndex = 3;
            // 
            // lblImpoExpo
            // 
            this.lblImpoExpo.Location = new System.Drawing.Point(325, 49);
            this.lblImpoExpo.Name = "lblImpoExpo";
            this.lblImpoExpo.Text = "Imp./Exp.:";
            // 
            // lueImpoExpo
            // 
            this.lueImpoExpo.Location = new System.Drawing.Point(395, 46);
            this.lueImpoExpo.Name = "lueImpoExpo";
            this.lueImpoExpo.Properties.DisplayMember = "Nombre";
            this.lueImpoExpo.Properties.ValueMember = "CUIT";
            this.lueImpoExpo.Size = new System.Drawing.Size(200, 20);
            this.lueImpoExpo.TabIndex = 4;
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new System.Drawing.Point(610, 49);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Text = "Desde:";
            // 
            // dteDesde
            // 
            this.dteDesde.Location = new System.Drawing.Point(655, 46);
            this.dteDesde.Name = "dteDesde";
            this.dteDesde.Size = new System.Drawing.Size(100, 20);
            this.dteDesde.TabIndex = 5;
            // 
            // lblHasta
            // 
            this.lblHasta.Location = new System.Drawing.Point(765, 49);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Text = "Hasta:";
            // 
            // dteHasta
            // 
            this.dteHasta.Location = new System.Drawing.Point(810, 46);
            this.dteHasta.Name = "dteHasta";
            this.dteHasta.Size = new System.Drawing.Size(100, 20);
            this.dteHasta.TabIndex = 6;
            // 
            // sbBuscar
            // 
            this.sbBuscar.Location = new System.Drawing.Point(920, 44);
            this.sbBuscar.Name = "sbBuscar";
            this.sbBuscar.Size = new System.Drawing.Size(80, 24);
            this.sbBuscar.TabIndex = 7;
            this.sbBuscar.Text = "Buscar";
            this.sbBuscar.Click += new System.EventHandler(this.sbBuscar_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.TabIndex = 8;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.Columns.AddVisible("FechaEndo", "Fecha Endoso");
            this.gridView1.Columns.AddVisible("FechaOfic", "Fecha Oficialización");
            this.gridView1.Columns.AddVisible("NroLegajo", "Nro. Legajo");
            this.gridView1.Columns.AddVisible("CodigoDesc", "Tipo");
            this.gridView1.Columns.AddVisible("Codigo", "Código");
            this.gridView1.Columns.AddVisible("CuitDeclarante", "CUIT Despachante");
            this.gridView1.Columns.AddVisible("DescDeclarante", "Despachante");
            this.gridView1.Columns.AddVisible("CuitIE", "CUIT Imp./Exp.");
            this.gridView1.Columns.AddVisible("DescIE", "Importador/Exportador");
            this.gridView1.Columns.AddVisible("ImporteLiq", "Importe Liquidado");
            this.gridView1.Columns.AddVisible("Sigea", "SIGEA");
            this.gridView1.Columns.AddVisible("OptoCambioVia", "Optó Cambio de Vía");
            this.gridView1.Columns.AddVisible("Deposito", "Depósito");
            // 
            // frmDespachosEndoPsad
            // 
            this.ClientSize = new System.Drawing.Size(1010, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmDespachosEndoPsad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Despachos Endosados PSAD";
            this.Load += new System.EventHandler(this.frmDespachosEndoPsad_Load);
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
