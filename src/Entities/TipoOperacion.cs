/*
 * Operation type made of an id and a text. ToString returns the text, so a list control bound to
 * these items shows the text.
 */
using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    public class TipoOperacion
    {
        private int id;
        private String Descripcion;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public String Texto
        {
            get { return Descripcion; }
            set { Descripcion = value; }
        }

        /// <summary>
        /// Returns null when Texto was never set.
        /// </summary>
        public override string ToString()
        {
            return Descripcion;
        }
    }
}
