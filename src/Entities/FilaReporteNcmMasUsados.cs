using System.Collections.Generic;

namespace Privenex.Consulta_Operaciones.Entities
{
    /// <summary>
    /// One brand and model declared under an NCM of the most used report.
    /// </summary>
    public class DetalleFilaReporteNcmMasUsados
    {
        public string Marca { get; set; }
        public string Modelo { get; set; }
    }

    public class FilaReporteNcmMasUsados
    {
        public string Ncm { get; set; }
        public decimal Cif { get; set; }
        public decimal DerImpoExtrazona { get; set; }
        public decimal DerImpoIntrazona { get; set; }
        public decimal Kilos { get; set; }
        public List<DetalleFilaReporteNcmMasUsados> Subitems { get; set; }
    }
}
