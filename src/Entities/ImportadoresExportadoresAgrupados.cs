/*
 * Plain data holder: an importer or exporter's CUIT and name with a count.
 */
namespace Privenex.Consulta_Operaciones.Entities
{
    public class ImportadoresExportadoresAgrupados
    {
        public string CUIT_IMPO_EXPO { get; set; }
        public string NOMBRE_IMPO_EXPO { get; set; }
        public int CANTIDAD { get; set; }
    }
}
