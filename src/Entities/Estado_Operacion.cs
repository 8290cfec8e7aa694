/*
 * Pairs a numeric operation-state id with a description, and uses that description as the object's
 * text form.
 */
using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    public class Estado_Operacion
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

        public override string ToString()
        {
            // Returns null until Texto is assigned, because the field starts unset.
            return Descripcion;
        }
    }
}
