/*
 * Fetches a ranking from sp_rep_Importadores_Exportadores_Agrupados_Sel for one cuit_despachante
 * and ranking option, and maps each row into an ImportadoresExportadoresAgrupados object through
 * loadImportadorExportadorAgrupado. An empty result gives an empty list. On an exception, the
 * error is shown to the user and then logged, and the method returns null.
 */
using System;
using System.Collections.Generic;
using Privenex.Consulta_Operaciones.Entities;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.Consulta_Operaciones.DA
{
    public static class ImportadoresExportadoresAgrupadosDA
    {
        public static List<ImportadoresExportadoresAgrupados> getDatosImportadoresExportadoresAgrupados(string cuit_despachante, int opcion_ranking)
        {
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection con = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        List<ImportadoresExportadoresAgrupados> list = new List<ImportadoresExportadoresAgrupados>();

                        cmd.Connection = con;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;

                        cmd.CommandText = "sp_rep_Importadores_Exportadores_Agrupados_Sel";
                        // Uses a ninety-second timeout, much longer than the ten seconds used by
                        // the ESTADOS_DESPACHOS calls.
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@CUIT_DESPACHANTE", cuit_despachante);
                        cmd.Parameters.AddWithValue("@OPCION_RANKING", opcion_ranking);

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            ImportadoresExportadoresAgrupados importadorExportadorAgrupado = loadImportadorExportadorAgrupado(dr);
                            list.Add(importadorExportadorAgrupado);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                // MessageBox.Show blocks until the user dismisses it, so the log entry is written
                // only after that.
                MessageBox.Show(ex.Message);
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Maps the reader's current row, which Read must already have positioned. A DBNull column
        /// leaves the matching property at the value the ImportadoresExportadoresAgrupados
        /// constructor set, and CANTIDAD must convert to a 32-bit integer.
        /// </summary>
        public static ImportadoresExportadoresAgrupados loadImportadorExportadorAgrupado(SqlDataReader dr)
        {
            ImportadoresExportadoresAgrupados importadorExportador = new ImportadoresExportadoresAgrupados();

            if (!Convert.IsDBNull(dr["CUIT_IMPO_EXPO"])) importadorExportador.CUIT_IMPO_EXPO = dr["CUIT_IMPO_EXPO"].ToString();
            if (!Convert.IsDBNull(dr["NOMBRE_IMPO_EXPO"])) importadorExportador.NOMBRE_IMPO_EXPO = dr["NOMBRE_IMPO_EXPO"].ToString();
            if (!Convert.IsDBNull(dr["CANTIDAD"])) importadorExportador.CANTIDAD = Convert.ToInt32(dr["CANTIDAD"]);
            
            return importadorExportador;
        }
    }
}
