/*
 * Holds an integer id paired with a description string, exposed as Id and Texto properties, with
 * the description also serving as the object's string form.
 */
using System;
using System.Data.SqlClient;



namespace Privenex.Consulta_Operaciones.Entities
{
   public class FechaInicial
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
       /// Returns the raw description field, so this yields null until Texto has been assigned.
       /// </summary>
       public override string ToString()
       {
          return  Descripcion;
       }
    }


}
