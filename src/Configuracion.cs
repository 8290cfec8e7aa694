/*
 * Looks up the connection data for the entity name through DamNetMain and stores its string in the
 * static Connection field, which every DA class here reads. Conectar must therefore run before any
 * query. An empty or missing result shows a message and ends the application thread.
 */
using System;
using System.Windows.Forms;
using Privenex.DamNet;


namespace Privenex.Consulta_Operaciones
{
    class Configuracion
    {
        public static string Connection;
        public static void Conectar(string Entidad)
        {
            DamNetMain Dam = new DamNetMain();
            DatosConexionNet datos;
            try
            {
                datos = Dam.getDatosConexion(Entidad);

                if (datos != null)
                {
                    // Only a NET entry sets Connection. Any other type leaves the earlier value in
                    // place, which is null on the first call.
                    if (datos.Tipo == Tipos.NET)
                    {
                        Connection = datos.ConnectionStringNet;
                    }
                }
                // This check runs after the type test, so a NET entry with an empty
                // ConnectionStringNet still shuts down even though Connection was just assigned.
                if (datos == null || String.IsNullOrEmpty(datos.ConnectionStringNet))
                {
                    MessageBox.Show("Error Conectando con la Base de Datos \n La cadena de conexión " + Entidad + " no puede estar vacía");
                    //Cerramos la aplicacion
                    Application.ExitThread();
                    return;
                }

            }
            catch (Exception e)
            {
                // The exception is only displayed. The application keeps running, and Connection
                // keeps whatever value it had before.
                MessageBox.Show("Error de Conexion" + "\n\n" + e.StackTrace + "\n" + e.Message);
            }
        }
    }
}
