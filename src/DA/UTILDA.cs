/*
 * Runs a server-side backup procedure and returns the location it reports through an output
 * parameter. Errors are only logged, so the caller's only signal is a null result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privenex.Util.Log;

namespace Privenex.Consulta_Operaciones.DA
{
    public static class UTILDA
    {
        /// <summary>
        /// Backs the database up on its server; returns the location there, or null on failure.
        /// </summary>
        public static string BackupDB()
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
                        cmd.CommandText = "sp_BackupDB";
                        // Ten minutes, because a full backup can take far longer than a normal
                        // query.
                        cmd.CommandTimeout = 600;
                        // An output nvarchar needs a declared size. A location longer than 500
                        // characters comes back truncated.
                        SqlParameter ubicacion = cmd.Parameters.Add("@Ubicacion", SqlDbType.NVarChar, 500);
                        ubicacion.Direction = ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                        // A procedure that never sets @Ubicacion yields DBNull, which is returned
                        // as null just like a failure.
                        return Convert.IsDBNull(ubicacion.Value) ? null : ubicacion.Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                // No message box here, unlike the other data-access methods; the caller decides
                // what to show.
                return null;
            }
        }
    }
}
