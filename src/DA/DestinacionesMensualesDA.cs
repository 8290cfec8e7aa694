/*
 * Runs sp_gf_Destinaciones_Mes_Sel for one CUIT_DESPACHANTE value, month and year, and maps each
 * returned row of DESTINACION and CANTIDAD through loadDestinacionMensual. The connection string
 * comes from Configuracion.Connection, so Configuracion.Conectar has to run first. A failure shows
 * a message box, is logged and yields null. A query with no rows yields an empty list, so callers
 * must handle both results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Privenex.Consulta_Operaciones.Entities;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.Consulta_Operaciones.DA
{
    public static class DestinacionesMensualesDA
    {
        public static List<DestinacionesMensuales> getDestinacionesMensuales(string cuit_despachante, int mes, int anio)
        {
            SqlDataReader dr = null;
            try
            {
                // A new connection is opened for each call and closed by the using block on every
                // exit, including the return and an exception.
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cnn.Open();

                        List<DestinacionesMensuales> DestinacionesMensualesList = new List<DestinacionesMensuales>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_gf_Destinaciones_Mes_Sel";
                        // Allows 90 seconds for the procedure before SqlCommand throws a timeout,
                        // which the catch turns into null.
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@CUIT_DESPACHANTE", cuit_despachante);
                        cmd.Parameters.AddWithValue("@MES", mes);
                        cmd.Parameters.AddWithValue("@ANIO", anio);

                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            DestinacionesMensuales destMensual = loadDestinacionMensual(dr);
                            DestinacionesMensualesList.Add(destMensual);
                        }

                        return DestinacionesMensualesList;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills only non-null columns, so a DBNull leaves that property at the value a new object
        /// starts with. Both columns must exist in the result, or the indexer throws
        /// IndexOutOfRangeException and the caller returns null. CANTIDAD goes through
        /// Convert.ToInt16, so a count above 32767 throws OverflowException and the whole list
        /// becomes null.
        /// </summary>
        public static DestinacionesMensuales loadDestinacionMensual(SqlDataReader dr)
        {
            DestinacionesMensuales DestinacionesMensual = new DestinacionesMensuales();
            if (!Convert.IsDBNull(dr["DESTINACION"]))
            {
                DestinacionesMensual.DESTINACION = dr["DESTINACION"].ToString();
            }
            if (!Convert.IsDBNull(dr["CANTIDAD"]))
            {
                DestinacionesMensual.CANTIDAD = Convert.ToInt16(dr["CANTIDAD"]);
            }

            return DestinacionesMensual;
        }

    }
}
