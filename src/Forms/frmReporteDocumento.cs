using System.Windows.Forms;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.Forms
{
    public partial class frmReporteDocumento : Form
    {
        public frmReporteDocumento(DevExpress.Utils.ImageCollection imagenes)
        {
            InitializeComponent();
        }
    }
}
