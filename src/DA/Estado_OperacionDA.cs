using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.Entities;
using Privenex.Util.Log;
namespace Privenex.Consulta_Operaciones.DA
{
    //TAREA 1494 19/06/2013 Esta clase DA simulan un parámetro grabado de tipo Estado_Operacion para la consulta 
    //sql_Carpetas_Egreso_Parametrizable.sql ya que no existe en la base de datos
    public  static class Estado_OperacionDA
    {
        public static List<Estado_Operacion> selectAll()
        {
            List<Estado_Operacion> estadosLists = new List<Estado_Operacion>();
            Estado_Operacion estadoTodos = new Estado_Operacion();
            estadoTodos.Id = 0;
            estadoTodos.Texto = "Todos";
            estadosLists.Add(estadoTodos);

            Estado_Operacion estadoDefinitivo = new Estado_Operacion();
            estadoDefinitivo.Id = 1;
            estadoDefinitivo.Texto = "Unicamente con Despacho Definitivo";
            estadosLists.Add(estadoDefinitivo);

            return estadosLists;
        }
    }
}
