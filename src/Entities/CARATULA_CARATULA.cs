using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    /// <summary>
    /// One clearance of the operations list, with its editable data (state, responsible, ready
    /// date and notes). The property order is the column order of the grid.
    /// </summary>
    public class CARATULA_CARATULA : ClaseBase
    {
        public string DESPACHO { get; set; }
        public string DESTINACION { get; set; }
        public string NOMBRE_IMPO_EXPO { get; set; }
        public string CUIT_IMPO_EXPO { get; set; }
        public string IDENTIFICADOR_PROPIO { get; set; }
        public string IDENTIFICADOR_EXTERNO { get; set; }
        public string COD_ADUANA { get; set; }
        public string CUIT_DESPACHANTE { get; set; }
        public string COMPRADOR_VENDEDOR { get; set; }
        public string FACTURA_COMERCIAL { get; set; }
        public DateTime? FECHA_OFICIALIZACION { get; set; }
        public string HostNameUserName { get; set; }
        public int ID_ESTADO_DESPACHO { get; set; }
        public int ID_RESPONSABLE { get; set; }
        public DateTime? FechaReady { get; set; }
        public string OBSERVACIONES { get; set; }
        public string LoadComplete_Item { get; set; }
    }
}
