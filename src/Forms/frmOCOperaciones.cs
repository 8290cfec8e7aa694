using System;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.DA;

namespace Privenex.Consulta_Operaciones.Forms
{
    /// <summary>
    /// Operaciones oficializadas en un rango de fechas que llevan la orden de compra del cliente.
    /// </summary>
    public partial class frmOCOperaciones : Form
    {
        public frmOCOperaciones()
        {
            InitializeComponent();
        }

        private void frmOCOperaciones_Load(object sender, EventArgs e)
        {
            dteDesde.DateTime = DateTime.Today.AddMonths(-1);
            dteHasta.DateTime = DateTime.Today;
        }

        private void sbConsultar_Click(object sender, EventArgs e)
        {
            gridControl1.DataSource = Reportes_PersonalizadosDA.getConsultaSpRep("sp_Rep_OperacionesOC", dteDesde.DateTime, dteHasta.DateTime);
        }
    }
}
