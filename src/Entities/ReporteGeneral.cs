/*
 * Plain data holder for one row of the general report. The date properties are nullable and stay
 * null until a caller assigns them. FechaAlta is the only property with a non-null default.
 */
using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    public  class ReporteGeneral
    {
        #region Propiedades
        /// <summary>
        /// Defaults to the local date and time at which the instance is created, not to a value
        /// read from storage.
        /// </summary>
        private DateTime _FechaAlta = DateTime.Now;   
        public DateTime FechaAlta
        {
            get { return _FechaAlta; }
            set { _FechaAlta = value; }
        }
        /// <summary>
        /// A null here and in the other nullable date fields means no date has been recorded for
        /// that step.
        /// </summary>
        private DateTime? _FechaSolicitudFondos = null;
        private string _Carpeta;
        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }
        private string _Cliente;
        public string Cliente
        {
            get { return _Cliente; }
            set { _Cliente = value; }
        }
        
        private DateTime? _FechaRecepcionFondos = null;
        private DateTime? _FechaOficializacion = null;

        /// <summary>
        /// Uses the backing field declared near the end of the region. Field order inside a C#
        /// class does not affect this.
        /// </summary>
        public DateTime? FechaOficializacionDJAI
        {
            get { return _FechaOficializacionDJAI; }
            set { _FechaOficializacionDJAI = value; }
        }
       
        
        public DateTime? FechaSolicitudFondos
        {
            get { return _FechaSolicitudFondos; }
            set { _FechaSolicitudFondos = value; }
        }

        public DateTime? FechaRecepcionFondos
        {
            get { return _FechaRecepcionFondos; }
            set { _FechaRecepcionFondos = value; }
        }
        public DateTime? FechaOficializacion
        {
            get { return _FechaOficializacion; }
            set { _FechaOficializacion = value; }
        }
        private string _Despacho;
        public string Despacho
        {
            get { return _Despacho; }
            set { _Despacho = value; }
        }
        private DateTime? _FechaLiberacion = null;

        public DateTime? FechaLiberacion
        {
            get { return _FechaLiberacion; }
            set { _FechaLiberacion = value; }
        }
        /// <summary>
        /// Auto-property without an explicit backing field, unlike the other properties of this
        /// class.
        /// </summary>
        public string TipoImpoExpo { get; set; }
        private DateTime? _FechaFactura = null;
        public DateTime? FechaFactura
        {
            get { return _FechaFactura; }
            set { _FechaFactura = value; }
        }
        private DateTime? _FechaCobroFactura = null;

        public DateTime? FechaCobroFactura
        {
            get { return _FechaCobroFactura; }
            set { _FechaCobroFactura = value; }
        }
        private string _Observaciones;
        public string Observaciones
        {
            get { return _Observaciones; }
            set { _Observaciones = value; }
        }
        private DateTime? _FechaOficializacionDJAI = null;
        #endregion

        /// <summary>
        /// Has no default, so it is null until assigned.
        /// </summary>
        private string _Tipo_Dest;

        public string Tipo_Dest
        {
            get { return _Tipo_Dest; }
            set { _Tipo_Dest = value; }
        }

    }
}
