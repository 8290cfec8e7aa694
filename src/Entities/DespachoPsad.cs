/*
 * Holds one record as plain settable properties; only CodigoDesc computes anything, turning the
 * Codigo text into a short label.
 */
using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    public class DespachoPsad
    {
        public string CuitDeclarante { get; set; }
        public string DescDeclarante { get; set; }
        public string CuitIE { get; set; }
        public string DescIE { get; set; }
        public string NroLegajo { get; set; }
        public string Codigo { get; set; }
        /// <summary>
        /// Read-only and recomputed from Codigo on every read, so it always follows the current
        /// Codigo value.
        /// </summary>
        public string CodigoDesc
        {
            get
            {
                // Matches exact strings only, so "0" or "000 " fall to the default; a null Codigo
                // also reaches the default and yields an empty string.
                switch (Codigo)
                {
                    case "000":
                        return "Leg. Completo";
                    case "001":
                        return "Doc. Adic.";
                    case "002":
                        return "Rect. B total";
                    case "003":
                        return "Rect. B parcial";
                    case "004":
                        return "Post-Libramiento";
                    case "101":
                        return "Man. de Carga - 101";
                    case "100":
                        return "Man. de Carga - 100";
                    default:
                        return "";
                }
            }
        }
        public decimal ImporteLiq { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime FechaOfic { get; set; }
        public DateTime FechaEndo { get; set; }
        public string Sigea { get; set; }
        public string OptoCambioVia { get; set; }
        public string Deposito { get; set; }
    }
}
