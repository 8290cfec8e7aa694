/*
 * A plain data holder with no behavior. Creadoel, Modificadoel and Fecha default to the local time
 * at construction, so an instance not filled from data carries that moment rather than
 * DateTime.MinValue. FechaMovEstado is a string, not a DateTime, so it needs parsing before any
 * date arithmetic.
 */
using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    public class Movimientos_Estados_Despachos
    {

        public decimal Generadorid { get; set; }
        public decimal Creadopor { get; set; }
        public DateTime Creadoel { get; set; } = DateTime.Now;
        public decimal Modificadopor { get; set; }
        public DateTime Modificadoel { get; set; } = DateTime.Now;
        public string IDN_DESPACHO { get; set; }
        public decimal Id_Estado { get; set; }
        public DateTime Fecha { get; set; } = DateTime.Now;
        public string Descripcion { get; set; }
        public string FechaMovEstado { get; set; }
        public string Canal { get; set; }
        public string Manifiesto { get; set; }

    }
}
