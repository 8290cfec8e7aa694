/*
 * Looks up one named parameter through a stored procedure and returns its Valor as a string. It
 * returns null when no row comes back, when Valor is NULL, or when any exception is logged and
 * shown in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.Consulta_Operaciones.DA
{
    public static class ParametrosDA
    {
        /// <summary>
        /// Value of the named parameter of the PARAMETROS table; null when it is missing or on error.
        /// </summary>
        public static string GetValor(string nombre)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_PARAMETROSLoadByPrimaryKey";
                        // Ten seconds suits a single-row lookup by key.
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@Nombre", nombre);
                        // The reader is disposed before the command and the connection, so the
                        // early returns inside still release everything.
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            // Only the first row is read; any further rows are ignored.
                            if (dr.Read() && !Convert.IsDBNull(dr["Valor"])) return dr["Valor"].ToString();
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ParametrosDA->GetValor");
                return null;
            }
        }
    }
}
