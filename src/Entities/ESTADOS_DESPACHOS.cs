/*
 * Stores seven values in plain get/set properties with no validation; beyond storage, both
 * DateTime fields are filled with the local clock when an instance is built.
 */
using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    public class ESTADOS_DESPACHOS : ClaseBase
    {
        #region Propiedades
        private int _generadorid;
        private decimal _Creadopor;
        /// <summary>
        /// Taken at construction, not at any later save; no setter refreshes it.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        private decimal _Modificadopor;
        /// <summary>
        /// Read separately from _Creadoel, so the two can differ by a tick; changing other
        /// properties never updates it.
        /// </summary>
        private DateTime _Modificadoel = DateTime.Now;
        private string _Nombre;
        private string _notas;


        public int generadorid
        {
            get { return _generadorid; }
            set { _generadorid = value; }
        }
        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }
        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }
        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }
        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
        public string notas
        {
            get { return _notas; }
            set { _notas = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Leaves the int and decimals at 0 and both strings null.
        /// </summary>
        public ESTADOS_DESPACHOS()
        {

        }
        #endregion

        #region Métodos
        #endregion

    }
}
