using System;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.Forms
{
    /// <summary>
    /// Alta (reporte null) o modificación de un reporte personalizado: nombre, campos (columnas de
    /// los despachos separadas por comas), notas y filtro de la grilla.
    /// </summary>
    public partial class frmReportesPersonalizados : Form
    {
        private Reportes_Personalizados reporte;
        private Reportes_Personalizados reporteGuardado;

        public frmReportesPersonalizados(Reportes_Personalizados reporte)
        {
            InitializeComponent();
            this.reporte = reporte ?? new Reportes_Personalizados { CreadoPor = Program.IdUsuario };
            txtNombre.EditValue = this.reporte.Nombre;
            memCampos.EditValue = this.reporte.Campos;
            memNotas.EditValue = this.reporte.Notas;
            txtFiltrosCampos.EditValue = this.reporte.FiltrosCampos;
        }

        /// <summary>
        /// Muestra el formulario y devuelve el reporte guardado, o null si se canceló.
        /// </summary>
        public new Reportes_Personalizados ShowDialog()
        {
            base.ShowDialog();
            return reporteGuardado;
        }

        private void sbGuardar_Click(object sender, EventArgs e)
        {
            reporte.Nombre = txtNombre.Text;
            reporte.Campos = memCampos.Text;
            reporte.Notas = memNotas.Text;
            reporte.FiltrosCampos = txtFiltrosCampos.Text;
            reporte.ModificadoPor = Program.IdUsuario;
            reporte.ModificadoEl = DateTime.Now;

            if (reporte.generadorid == 0)
            {
                int generadorid = Reportes_PersonalizadosDA.insert(reporte);
                if (generadorid < 0)
                    return;
                reporte.generadorid = generadorid;
            }
            else if (Reportes_PersonalizadosDA.update(reporte) < 0)
                return;

            reporteGuardado = reporte;
            DialogResult = DialogResult.OK;
        }
    }
}
