namespace Privenex.Consulta_Operaciones.Forms
{
    partial class frmReporteDocumento
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblId;
        private DevExpress.XtraEditors.TextEdit txtId;
        private DevExpress.XtraEditors.LabelControl lblNombre;
        private DevExpress.XtraEditors.TextEdit txtNombre;
        private DevExpress.XtraEditors.LabelControl lblCodigoMaria;
        private DevExpress.XtraEditors.TextEdit txtCodigoMaria;
        private DevExpress.XtraEditors.SimpleButton sbAgregar;
        private DevExpress.XtraEditors.SimpleButton sbModificar;
        private DevExpress.XtraEditors.SimpleButton sbEliminar;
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
            this.lblId = new DevExpress.XtraEditors.LabelControl();
            this.txtId = new DevExpress.XtraEditors.TextEdit();
            this.lblNombre = new DevExpress.XtraEditors.LabelControl();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.lblCodigoMaria = new DevExpress.XtraEditors.LabelControl();
            this.txtCodigoMaria = new DevExpress.XtraEditors.TextEdit();
            this.sbAgregar = new DevExpress.XtraEditors.SimpleButton();
            this.sbModificar = new DevExpress.XtraEditors.SimpleButton();
            this.sbEliminar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblId);
            this.panelControl1.Controls.Add(this.txtId);
            this.panelControl1.Controls.Add(this.lblNombre);
            this.panelControl1.Controls.Add(this.txtNombre);
            this.panelControl1.Controls.Add(this.lblCodigoMaria);
            this.panelControl1.Controls.Add(this.txtCodigoMaria);
            this.panelControl1.Controls.Add(this.sbAgregar);
            this.panelControl1.Controls.Add(this.sbModificar);
            this.panelControl1.Controls.Add(this.sbEliminar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(560, 80);
            // 
            // lblId
            // 
            this.lblId.Location = new System.Drawing.Point(12, 15);
            this.lblId.Name = "lblId";
            this.lblId.Text = "Id:";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(40, 12);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(50, 20);
            this.txtId.TabIndex = 0;
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(105, 15);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Text = "Nombre:";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(165, 12);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(220, 20);
            this.txtNombre.TabIndex = 1;
            // 
            // lblCodigoMaria
            // 
            this.lblCodigoMaria.Location = new System.Drawing.Point(400, 15);
            this.lblCodigoMaria.Name = "lblCodigoMaria";
            this.lblCodigoMaria.Text = "Código María:";
            // 
            // txtCodigoMaria
            // 
            this.txtCodigoMaria.Location = new System.Drawing.Point(490, 12);
            this.txtCodigoMaria.Name = "txtCodigoMaria";
            this.txtCodigoMaria.Size = new System.Drawing.Size(100, 20);
            this.txtCodigoMaria.TabIndex = 2;
            // 
            // sbAgregar
            // 
            this.sbAgregar.Location = new System.Drawing.Point(290, 44);
            this.sbAgregar.Name = "sbAgregar";
            this.sbAgregar.Size = new System.Drawing.Size(95, 26);
            this.sbAgregar.TabIndex = 3;
            this.sbAgregar.Text = "Agregar";
            this.sbAgregar.Click += new System.EventHandler(this.sbAgregar_Click);
            // 
            // sbModificar
            // 
            this.sbModificar.Location = new System.Drawing.Point(392, 44);
            this.sbModificar.Name = "sbModificar";
            this.sbModificar.Size = new System.Drawing.Size(95, 26);
            this.sbModificar.TabIndex = 4;
            this.sbModificar.Text = "Modificar";
            this.sbModificar.Click += new System.EventHandler(this.sbModificar_Click);
            // 
            // sbEliminar
            // 
            this.sbEliminar.Location = new System.Drawing.Point(494, 44);
            this.sbEliminar.Name = "sbEliminar";
            this.sbEliminar.Size = new System.Drawing.Size(95, 26);
            this.sbEliminar.TabIndex = 5;
            this.sbEliminar.Text = "Eliminar";
            this.sbEliminar.Click += new System.EventHandler(this.sbEliminar_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.Columns.AddVisible("Id", "Id");
            this.gridView1.Columns.AddVisible("Nombre", "Nombre");
            this.gridView1.Columns.AddVisible("CodigoMaria", "Código María");
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // frmReporteDocumento
            // 
            this.ClientSize = new System.Drawing.Size(604, 400);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmReporteDocumento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tipos de Documentos";
            this.Load += new System.EventHandler(this.frmReporteDocumento_Load);
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
