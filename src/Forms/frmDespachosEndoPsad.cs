using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.Forms
{
    /// <summary>
    /// Despachos endosados consultados en el servicio PSAD con el usuario y la contraseña que se
    /// guardan en el registro.
    /// </summary>
    public partial class frmDespachosEndoPsad : Form
    {
        public frmDespachosEndoPsad()
        {
            InitializeComponent();
        }

        private void frmDespachosEndoPsad_Load(object sender, EventArgs e)
        {
            txtUsuario.Text = ParametrosAlmacenados.UsuarioPsad;
            txtPassword.Text = ParametrosAlmacenados.PasswordPsad;
            // AddMonths clamps to the last valid day of the month, so a today of March 31 gives a
            // start of February 28 or 29.
            dteDesde.DateTime = DateTime.Today.AddMonths(-1);
            dteHasta.DateTime = DateTime.Today;
        }

        /// <summary>
        /// Guarda el usuario y la contraseña escritos (aunque el servicio los rechace) y llena los
        /// selectores con los despachantes e importadores/exportadores del usuario, más "Todos".
        /// </summary>
        private void sbConectar_Click(object sender, EventArgs e)
        {
            ParametrosAlmacenados.UsuarioPsad = txtUsuario.Text;
            ParametrosAlmacenados.PasswordPsad = txtPassword.Text;
            List<PsadWebService.Item> despachantes, impoExpos;
            try
            {
                // A new client is built from the text boxes on each click, and the two lists come
                // back as out parameters.
                new PsadWebService(txtUsuario.Text, txtPassword.Text).DespachantesImpoExpoDisponible(out despachantes, out impoExpos);
            }
            catch (WebException ex)
            {
                MostrarError(ex);
                // Returning here leaves the lookups with whatever data source they had before.
                return;
            }
            despachantes.Insert(0, new PsadWebService.Item { CUIT = "", Nombre = "(Todos)" });
            impoExpos.Insert(0, new PsadWebService.Item { CUIT = "", Nombre = "(Todos)" });
            lueDespachante.Properties.DataSource = despachantes;
            lueImpoExpo.Properties.DataSource = impoExpos;
            lueDespachante.EditValue = "";
            lueImpoExpo.EditValue = "";
        }

        private void sbBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // The lookups' EditValue is cast to string and passed on, so right after Conectar
                // both filters are the empty string.
                gridControl1.DataSource = new PsadWebService(txtUsuario.Text, txtPassword.Text).BusquedaDespachosEndo(
                    dteDesde.DateTime, dteHasta.DateTime, (string)lueDespachante.EditValue, (string)lueImpoExpo.EditValue);
                // Column widths are fitted after binding so they follow the new rows.
                gridView1.BestFitColumns();
            }
            catch (WebException ex)
            {
                // After a failure the grid keeps showing the previous results.
                MostrarError(ex);
            }
        }

        private static void MostrarError(WebException ex)
        {
            // The `as` cast yields null when there is no HTTP response, so only a real 401 shows
            // the credentials message.
            HttpWebResponse respuesta = ex.Response as HttpWebResponse;
            if (respuesta != null && respuesta.StatusCode == HttpStatusCode.Unauthorized)
                MessageBox.Show("Usuario o contraseña de PSAD incorrectos.", "PSAD", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("No se pudo conectar con el servicio PSAD: " + ex.Message, "PSAD", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
