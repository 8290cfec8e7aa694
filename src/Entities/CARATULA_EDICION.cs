/*
 * Plain data object: each of its five public properties reads and writes its own private field
 * directly, with no validation or side effects.
 */
using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    public class CARATULA_EDICION
    {

        private string _DESPACHO;
        /// <summary>
        /// Unset ints read as 0, so a missing ID cannot be told apart from zero.
        /// </summary>
        private int _ID_ESTADO_DESPACHO;
        private int _ID_RESPONSABLE;
        private string _Cop_Notas;
        /// <summary>
        /// Nullable, so FechaReady stays null until a date is assigned.
        /// </summary>
        private DateTime? _FechaReady = null;

        public string DESPACHO
        {
            get { return _DESPACHO; }
            set { _DESPACHO = value; }
        }

        public int ID_ESTADO_DESPACHO
        {
            get { return _ID_ESTADO_DESPACHO; }
            set { _ID_ESTADO_DESPACHO = value; }
        }

        public int ID_RESPONSABLE
        {
            get { return _ID_RESPONSABLE; }
            set { _ID_RESPONSABLE = value; }
        }

        public String Cop_Notas
        {
            get { return _Cop_Notas; }
            set { _Cop_Notas = value; }
        }

        public DateTime? FechaReady
        {
            get { return _FechaReady; }
            set { _FechaReady = value; }
        }

    }
}
