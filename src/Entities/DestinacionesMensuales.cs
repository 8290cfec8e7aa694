/*
 * Plain data holder pairing a destination with an integer count.
 */
namespace Privenex.Consulta_Operaciones.Entities
{
    public class DestinacionesMensuales
    {
        public string DESTINACION { get; set; }
        public int CANTIDAD { get; set; }
    }
}
