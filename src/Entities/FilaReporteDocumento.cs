/*
 * Plain data holders for a document report: each FilaReporteDocumento carries item-level fields
 * and a list of SubitemReporteDocumento entries.
 */
using System;
using System.Collections.Generic;
namespace Privenex.Consulta_Operaciones.Entities
{
    public class SubitemReporteDocumento
    {
        public string NroSubitem { get; set; }
        /// <summary>
        /// Amounts, quantities and prices are kept as strings, so any formatting or parsing is left
        /// to the code that fills and reads them.
        /// </summary>
        public string MontoFob { get; set; }
        public string Cantidad { get; set; }
        public string PrecioUnitario { get; set; }
        public string Sufijos { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
    }
    public class FilaReporteDocumento
    {
        public string Despacho { get; set; }
        public string NroItem { get; set; }
        public DateTime FechaOficializacion { get; set; }
        public string NroDocumento { get; set; }
        /// <summary>
        /// Nullable, unlike FechaOficializacion, so a row can have no FechaVencimiento value.
        /// </summary>
        public DateTime? FechaVencimiento { get; set; }
        public string Ncm { get; set; }
        public string PaisOrigen { get; set; }
        public string UnidadVenta { get; set; }
        public List<SubitemReporteDocumento> Subitems { get; set; }
    }
}
