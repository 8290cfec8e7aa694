namespace Privenex.Consulta_Operaciones
{
    partial class frmCaratulaPagos
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
