using System.IO;
using Privenex.Consulta_Operaciones;

namespace Privenex.EnviarPdf
{
    public static class PdfHelper
    {
        /// <summary>
        /// The officialisation PDF that KIT María left in its OUT folder, under the client's CUIT:
        /// KITOUT\CUIT\DESPACHO.pdf. Throws FileNotFoundException when it is not there.
        /// </summary>
        public static string ObtenerPathPdf(string cuit, string despacho)
        {
            string path = Path.Combine(Registro.GetValorKitMariaOut(), cuit, despacho + ".pdf");
            if (!File.Exists(path))
                throw new FileNotFoundException("No se encontró el PDF " + path, path);
            return path;
        }
    }
}
