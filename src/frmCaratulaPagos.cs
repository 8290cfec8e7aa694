using System.Windows.Forms;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones
{
    public partial class frmCaratulaPagos : Form
    {
        public frmCaratulaPagos(string boleta)
        {
            InitializeComponent();
        }
    }
}
