/*
 * A data holder deriving from ClaseBase and adding only properties. Creadoel and Modificadoel
 * start at the local time of construction until they are overwritten.
 */
using Privenex.Util.Log;
using Privenex.Consulta_Operaciones.DA;
using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    public class RESPONSABLES : ClaseBase
    {

        public int generadorid { get; set; }
        public decimal Creadopor { get; set; }
        public DateTime Creadoel { get; set; } = DateTime.Now;
        public decimal Modificadopor { get; set; }
        public DateTime Modificadoel { get; set; } = DateTime.Now;
        public string Nombre { get; set; }
        public string notas { get; set; }
    }
}
