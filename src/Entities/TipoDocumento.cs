/*
 * Plain data holder with an integer id, a name and a code.
 */
namespace Privenex.Consulta_Operaciones.Entities
{
    public class TipoDocumento
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public string CodigoMaria { get; set; }
    }
}
