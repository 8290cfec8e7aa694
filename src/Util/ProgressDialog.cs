/*
 * Builds the wait window entirely in code: a message label above a progress bar, in a fixed dialog
 * with no control box or taskbar entry, placed by the caller's FormStartPosition.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Consulta_Operaciones.Util
{
    /// <summary>
    /// Modal "please wait" window shown while a worker thread loads data; the worker closes it.
    /// </summary>
    public class ProgressDialog : Form
    {
        public ProgressDialog(string mensaje, FormStartPosition posicion)
        {
            Label etiqueta = new Label();
            ProgressBar barra = new ProgressBar();
            etiqueta.Text = mensaje;
            etiqueta.SetBounds(12, 12, 336, 24);
            // Marquee style animates continuously, so no Value or Maximum needs updating from the
            // loading thread.
            barra.Style = ProgressBarStyle.Marquee;
            barra.SetBounds(12, 44, 336, 20);
            Text = "Consulta de Operaciones";
            ClientSize = new Size(360, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = posicion;
            Controls.Add(etiqueta);
            Controls.Add(barra);
        }
    }
}
