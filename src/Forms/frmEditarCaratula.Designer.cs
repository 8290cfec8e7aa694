namespace Privenex.Consulta_Operaciones.Forms
{
    partial class frmEditarCaratula
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDespacho = new DevExpress.XtraEditors.LabelControl();
            this.lblDespachoValor = new DevExpress.XtraEditors.LabelControl();
            this.lblEstado = new DevExpress.XtraEditors.LabelControl();
            this.lueEstado = new DevExpress.XtraEditors.LookUpEdit();
            this.lblResponsable = new DevExpress.XtraEditors.LabelControl();
            this.lueResponsable = new DevExpress.XtraEditors.LookUpEdit();
            this.lblFechaReady = new DevExpress.XtraEditors.LabelControl();
            this.dteFechaReady = new DevExpress.XtraEditors.DateEdit();
            this.lblNotas = new DevExpress.XtraEditors.LabelControl();
            this.memNotas = new DevExpress.XtraEditors.MemoEdit();
            this.sbGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblDespacho, lblDespachoValor
            // 
            this.lblDespacho.Location = new System.Drawing.Point(12, 15);
            this.lblDespacho.Name = "lblDespacho";
            this.lblDespacho.Text = "Despacho";
            this.lblDespachoValor.Location = new System.Drawing.Point(145, 15);
            this.lblDespachoValor.Name = "lblDespachoValor";
            // 
            // lblEstado, lueEstado
            // 
            this.lblEstado.Location = new System.Drawing.Point(12, 45);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Text = "Estado Actual";
            this.lueEstado.Location = new System.Drawing.Point(145, 42);
            this.lueEstado.Name = "lueEstado";
            this.lueEstado.Properties.DisplayMember = "Nombre";
            this.lueEstado.Properties.ValueMember = "generadorid";
            this.lueEstado.Size = new System.Drawing.Size(250, 20);
            this.lueEstado.TabIndex = 0;
            // 
            // lblResponsable, lueResponsable
            // 
            this.lblResponsable.Location = new System.Drawing.Point(12, 75);
            this.lblResponsable.Name = "lblResponsable";
            this.lblResponsable.Text = "Responsable Asignado";
            this.lueResponsable.Location = new System.Drawing.Point(145, 72);
            this.lueResponsable.Name = "lueResponsable";
            this.lueResponsable.Properties.DisplayMember = "Nombre";
            this.lueResponsable.Properties.ValueMember = "generadorid";
            this.lueResponsable.Size = new System.Drawing.Size(250, 20);
            this.lueResponsable.TabIndex = 1;
            // 
            // lblFechaReady, dteFechaReady
            // 
            this.lblFechaReady.Location = new System.Drawing.Point(12, 105);
            this.lblFechaReady.Name = "lblFechaReady";
            this.lblFechaReady.Text = "Fecha Ready";
            this.dteFechaReady.Location = new System.Drawing.Point(145, 102);
            this.dteFechaReady.Name = "dteFechaReady";
            this.dteFechaReady.Size = new System.Drawing.Size(150, 20);
            this.dteFechaReady.TabIndex = 2;
            // 
            // lblNotas, memNotas
            // 
            this.lblNotas.Location = new System.Drawing.Point(12, 135);
            this.lblNotas.Name = "lblNotas";
            this.lblNotas.Text = "Notas";
            this.memNotas.Location = new System.Drawing.Point(145, 132);
            this.memNotas.Name = "memNotas";
            this.memNotas.Size = new System.Drawing.Size(250, 80);
            this.memNotas.TabIndex = 3;
            // 
            // sbGuardar
            // 
            this.sbGuardar.Location = new System.Drawing.Point(209, 225);
            this.sbGuardar.Name = "sbGuardar";
            this.sbGuardar.Size = new System.Drawing.Size(90, 26);
            this.sbGuardar.TabIndex = 4;
            this.sbGuardar.Text = "Guardar";
            this.sbGuardar.Click += new System.EventHandler(this.sbGuardar_Click);
            // 
            // sbCancelar
            // 
            this.sbCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancelar.Location = new System.Drawing.Point(305, 225);
            this.sbCancelar.Name = "sbCancelar";
            this.sbCancelar.Size = new System.Drawing.Size(90, 26);
            this.sbCancelar.TabIndex = 5;
            this.sbCancelar.Text = "Cancelar";
            // 
            // frmEditarCaratula
            // 
            this.CancelButton = this.sbCancelar;
            this.ClientSize = new System.Drawing.Size(409, 263);
            this.Controls.Add(this.lblDespacho);
            this.Controls.Add(this.lblDespachoValor);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.lueEstado);
            this.Controls.Add(this.lblResponsable);
            this.Controls.Add(this.lueResponsable);
            this.Controls.Add(this.lblFechaReady);
            this.Controls.Add(this.dteFechaReady);
            this.Controls.Add(this.lblNotas);
            this.Controls.Add(this.memNotas);
            this.Controls.Add(this.sbGuardar);
            this.Controls.Add(this.sbCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditarCaratula";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modificar Despacho";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblDespacho;
        private DevExpress.XtraEditors.LabelControl lblDespachoValor;
        private DevExpress.XtraEditors.LabelControl lblEstado;
        private DevExpress.XtraEditors.LookUpEdit lueEstado;
        private DevExpress.XtraEditors.LabelControl lblResponsable;
        private DevExpress.XtraEditors.LookUpEdit lueResponsable;
        private DevExpress.XtraEditors.LabelControl lblFechaReady;
        private DevExpress.XtraEditors.DateEdit dteFechaReady;
        private DevExpress.XtraEditors.LabelControl lblNotas;
        private DevExpress.XtraEditors.MemoEdit memNotas;
        private DevExpress.XtraEditors.SimpleButton sbGuardar;
        private DevExpress.XtraEditors.SimpleButton sbCancelar;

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
