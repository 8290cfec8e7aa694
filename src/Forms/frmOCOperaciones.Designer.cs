namespace Privenex.Consulta_Operaciones.Forms
{
    partial class frmOCOperaciones
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
