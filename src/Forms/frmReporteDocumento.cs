/*
 * Maintains document types through ReporteDocumentosDA, rebinding the grid to a fresh
 * TiposDocumentos() list on load and after every add, edit or delete that reaches the data layer.
 * Focusing a row copies its TipoDocumento into the three boxes, but the buttons ignore the grid
 * and build a TipoDocumento from the boxes through TipoEscrito, so an edited Id targets a
 * different record than the focused one.
 */
using System;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.Forms
{
    /// <summary>
    /// Alta, modificación y baja de los tipos de documento. Los campos muestran el tipo de la fila
    /// enfocada y cada botón actúa sobre el tipo escrito en ellos.
    /// </summary>
    public partial class frmReporteDocumento : Form
    {
        public frmReporteDocumento(DevExpress.Utils.ImageCollection imagenes)
        {
            InitializeComponent();
        }

        private void frmReporteDocumento_Load(object sender, EventArgs e)
        {
            gridControl1.DataSource = ReporteDocumentosDA.TiposDocumentos();
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The as cast gives null when the handle has no TipoDocumento, such as in an empty
            // grid, and the boxes then keep their previous text.
            var tipo = gridView1.GetRow(e.FocusedRowHandle) as TipoDocumento;
            if (tipo == null) return;
            txtId.Text = tipo.Id.ToString();
            txtNombre.Text = tipo.Nombre;
            txtCodigoMaria.Text = tipo.CodigoMaria;
        }

        /// <summary>El tipo escrito en los campos, o null (con aviso) si el Id no es un número.</summary>
        private TipoDocumento TipoEscrito()
        {
            int id;
            // TryParse accepts " 12 " as 12 but rejects "12a" or an empty box; Nombre and
            // CodigoMaria pass through unchecked, even when empty.
            if (!int.TryParse(txtId.Text, out id))
            {
                MessageBox.Show("Ingrese un Id numérico", "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return new TipoDocumento { Id = id, Nombre = txtNombre.Text, CodigoMaria = txtCodigoMaria.Text };
        }

        private void sbAgregar_Click(object sender, EventArgs e)
        {
            TipoDocumento tipo = TipoEscrito();
            if (tipo == null) return;
            // Ids are typed by the user, so a duplicate is stopped here before
            // InsertarTipoDocumento is called.
            if (ReporteDocumentosDA.ExisteIdTipoDocumento(tipo.Id))
            {
                MessageBox.Show("Ya existe un tipo de documento con el Id " + tipo.Id, "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ReporteDocumentosDA.InsertarTipoDocumento(tipo);
            // Rebinding replaces the whole list, so the grid shows what the store now holds rather
            // than the typed values.
            gridControl1.DataSource = ReporteDocumentosDA.TiposDocumentos();
        }

        private void sbModificar_Click(object sender, EventArgs e)
        {
            TipoDocumento tipo = TipoEscrito();
            if (tipo == null) return;
            ReporteDocumentosDA.EditarTipoDocumento(tipo);
            gridControl1.DataSource = ReporteDocumentosDA.TiposDocumentos();
        }

        private void sbEliminar_Click(object sender, EventArgs e)
        {
            TipoDocumento tipo = TipoEscrito();
            if (tipo == null) return;
            if (!ReporteDocumentosDA.SePuedeEliminarIdTipoDocumento(tipo.Id))
            {
                MessageBox.Show("No se puede eliminar el tipo de documento " + tipo.Id + " porque hay documentos que lo usan", "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ReporteDocumentosDA.EliminarTipoDocumento(tipo.Id);
            gridControl1.DataSource = ReporteDocumentosDA.TiposDocumentos();
        }
    }
}
