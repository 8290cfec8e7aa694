using System.Windows.Forms;
using Privenex.Consulta_Operaciones.DA;

namespace Privenex.Consulta_Operaciones
{
    /// <summary>
    /// Muestra los pagos de una boleta VEP: un renglón por despacho y concepto pagado.
    /// </summary>
    public partial class frmCaratulaPagos : Form
    {
        public frmCaratulaPagos(string boleta)
        {
            InitializeComponent();
            Text = "Pagos de la Boleta " + boleta;
            gridControl1.DataSource = Reportes_PersonalizadosDA.getConsultaSpReSMPL("SP_REP_PAGOS_BOLETA", boleta);
            gridView1.BestFitColumns();
        }
    }
}
