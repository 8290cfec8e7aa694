namespace Privenex.Consulta_Operaciones.Forms
{
    partial class frmReportesPersonalizados
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNombre = new DevExpress.XtraEditors.LabelControl();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.lblCampos = new DevExpress.XtraEditors.LabelControl();
            this.memCampos = new DevExpress.XtraEditors.MemoEdit();
            this.lblNotas = new DevExpress.XtraEditors.LabelControl();
            this.memNotas = new DevExpress.XtraEditors.MemoEdit();
            this.lblFiltrosCampos = new DevExpress.XtraEditors.LabelControl();
            this.txtFiltrosCampos = new DevExpress.XtraEditors.TextEdit();
            this.sbGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblNombre, txtNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(12, 15);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Text = "Nombre";
            this.txtNombre.Location = new System.Drawing.Point(120, 12);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(380, 20);
            this.txtNombre.TabIndex = 0;
            // 
            // lblCampos, memCampos
            // 
            this.lblCampos.Location = new System.Drawing.Point(12, 45);
            this.lblCampos.Name = "lblCampos";
            this.lblCampos.Text = "Campos";
            this.memCampos.Location = new System.Drawing.Point(120, 42);
            this.memCampos.Name = "memCampos";
            this.memCampos.Size = new System.Drawing.Size(380, 80);
            this.memCampos.TabIndex = 1;
            // 
            // lblNotas, memNotas
            // 
            this.lblNotas.Location = new System.Drawing.Point(12, 135);
            this.lblNotas.Name = "lblNotas";
            this.lblNotas.Text = "Notas";
            this.memNotas.Location = new System.Drawing.Point(120, 132);
            this.memNotas.Name = "memNotas";
            this.memNotas.Size = new System.Drawing.Size(380, 60);
            this.memNotas.TabIndex = 2;
            // 
            // lblFiltrosCampos, txtFiltrosCampos
            // 
            this.lblFiltrosCampos.Location = new System.Drawing.Point(12, 205);
            this.lblFiltrosCampos.Name = "lblFiltrosCampos";
            this.lblFiltrosCampos.Text = "Filtro";
            this.txtFiltrosCampos.Location = new System.Drawing.Point(120, 202);
            this.txtFiltrosCampos.Name = "txtFiltrosCampos";
            this.txtFiltrosCampos.Size = new System.Drawing.Size(380, 20);
            this.txtFiltrosCampos.TabIndex = 3;
            // 
            // sbGuardar
            // 
            this.sbGuardar.Location = new System.Drawing.Point(314, 237);
            this.sbGuardar.Name = "sbGuardar";
            this.sbGuardar.Size = new System.Drawing.Size(90, 26);
            this.sbGuardar.TabIndex = 4;
            this.sbGuardar.Text = "Guardar";
            this.sbGuardar.Click += new System.EventHandler(this.sbGuardar_Click);
            // 
            // sbCancelar
            // 
            this.sbCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancelar.Location = new System.Drawing.Point(410, 237);
            this.sbCancelar.Name = "sbCancelar";
            this.sbCancelar.Size = new System.Drawing.Size(90, 26);
            this.sbCancelar.TabIndex = 5;
            this.sbCancelar.Text = "Cancelar";
            // 
            // frmReportesPersonalizados
            // 
            this.CancelButton = this.sbCancelar;
            this.ClientSize = new System.Drawing.Size(514, 275);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblCampos);
            this.Controls.Add(this.memCampos);
            this.Controls.Add(this.lblNotas);
            this.Controls.Add(this.memNotas);
            this.Controls.Add(this.lblFiltrosCampos);
            this.Controls.Add(this.txtFiltrosCampos);
            this.Controls.Add(this.sbGuardar);
            this.Controls.Add(this.sbCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportesPersonalizados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reporte Personalizado";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblNombre;
        private DevExpress.XtraEditors.TextEdit txtNombre;
        private DevExpress.XtraEditors.LabelControl lblCampos;
        private DevExpress.XtraEditors.MemoEdit memCampos;
        private DevExpress.XtraEditors.LabelControl lblNotas;
        private DevExpress.XtraEditors.MemoEdit memNotas;
        private DevExpress.XtraEditors.LabelControl lblFiltrosCampos;
        private DevExpress.XtraEditors.TextEdit txtFiltrosCampos;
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
