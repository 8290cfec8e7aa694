/*
 * A modal dialog that loads a dispatch's tracking record by its DESPACHO key and shows it in
 * editors. The state and responsible lookups get their lists before their EditValue is set, so
 * each id can resolve to a name. Guardar copies the editors into the loaded record and calls
 * update. A negative result leaves the dialog open, and any other result closes it with OK.
 */
using System;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.Forms
{
    /// <summary>
    /// Edita los datos de seguimiento de un despacho (estado, responsable, fecha ready y notas).
    /// Responde OK cuando se guardaron.
    /// </summary>
    public partial class frmEditarCaratula : Form
    {
        /// <summary>
        /// This is the same object loaded in the constructor, so fields this dialog does not edit
        /// are sent back unchanged.
        /// </summary>
        private CARATULA_EDICION caratula_edicion;

        public frmEditarCaratula(CARATULA_CARATULA caratula)
        {
            InitializeComponent();
            lueEstado.Properties.DataSource = ESTADOS_DESPACHOSDA.selectAll();
            lueResponsable.Properties.DataSource = RESPONSABLESDA.selectAll();

            caratula_edicion = CARATULA_EDICIONDA.selectById(caratula.DESPACHO);
            lblDespachoValor.Text = caratula_edicion.DESPACHO;
            lueEstado.EditValue = caratula_edicion.ID_ESTADO_DESPACHO;
            lueResponsable.EditValue = caratula_edicion.ID_RESPONSABLE;
            dteFechaReady.EditValue = caratula_edicion.FechaReady;
            memNotas.EditValue = caratula_edicion.Cop_Notas;
        }

        private void sbGuardar_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null EditValue into 0.
            caratula_edicion.ID_ESTADO_DESPACHO = Convert.ToInt32(lueEstado.EditValue);
            caratula_edicion.ID_RESPONSABLE = Convert.ToInt32(lueResponsable.EditValue);
            // An empty date editor gives null, which clears FechaReady.
            caratula_edicion.FechaReady = (DateTime?)dteFechaReady.EditValue;
            caratula_edicion.Cop_Notas = memNotas.Text;
            if (CARATULA_EDICIONDA.update(caratula_edicion) < 0)
                return;
            DialogResult = DialogResult.OK;
        }
    }
}
