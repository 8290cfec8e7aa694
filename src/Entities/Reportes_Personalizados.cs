using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    /// <summary>
    /// A saved custom report: the fields it shows (Campos) and the grid filter it applies
    /// (FiltrosCampos). The report combo shows its name.
    /// </summary>
    public class Reportes_Personalizados
    {
        public decimal generadorid { get; set; }
        public decimal CreadoPor { get; set; }
        public DateTime Creadoel { get; set; } = DateTime.Now;
        public decimal ModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; } = DateTime.Now;
        public string Nombre { get; set; }
        public string Campos { get; set; }
        public string Notas { get; set; }
        public string FiltrosCampos { get; set; }

        public override string ToString()
        {
            return Nombre;
        }
    }
}
