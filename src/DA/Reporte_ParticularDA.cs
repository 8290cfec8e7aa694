/*
 * Runs one stored procedure over a date range and an optional CUIT filter and turns each returned
 * row into a Reporte_Particular. selectReporte owns the connection, command and reader, and hands
 * the reader to loadReporte_Particular once per row. On any error it shows the message in a box
 * and returns null instead of a list. The connection and command are disposed by their using
 * blocks, and the reader is closed in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.DA
{
    public static class Reporte_ParticularDA
    {
        public static List<Reporte_Particular> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Returns an empty list when the procedure yields no rows and null only after an
        /// exception, so callers must treat null and empty differently.
        /// </summary>
        public static List<Reporte_Particular> selectReporte(DateTime DesdeFecha, DateTime HastaFecha, string CuitImpoExpo)
        {
            // The reader is declared outside the try so that finally can close it even when Read
            // or the row mapping throws.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Configuracion.Connection))
                using (SqlCommand cmd = new SqlCommand())
                {
                    conn.Open();
                    var list = new List<Reporte_Particular>();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "sp_Reporte_ParticularLoadReporte";
                    // Allows the procedure up to 300 seconds, which is ten times the ADO.NET
                    // default of 30, before the call fails with a timeout.
                    cmd.CommandTimeout = 300;
                    cmd.Parameters.AddWithValue("@Fecha_Oficializacion_Desde", DesdeFecha);
                    cmd.Parameters.AddWithValue("@Fecha_Oficializacion_Hasta", HastaFecha);
                    // A null CUIT is sent as an empty string because a parameter whose value is
                    // null is not passed to the procedure at all.
                    cmd.Parameters.AddWithValue("@CuitImpoExpo", CuitImpoExpo ?? "");

                    // Rows are mapped in the order the procedure returns them, and that order is
                    // kept in the list.
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        Reporte_Particular reporte_Particular = loadReporte_Particular(dr);
                        list.Add(reporte_Particular);
                    }
                    return list;
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user here, so callers only see the null result and not
                // the exception.
                MessageBox.Show(ex.Message, "Reporte_ParticularDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Reads the reader's current row only and does not advance it. Every named column must
        /// exist in the result set, or the indexer throws. A DBNull column leaves the matching
        /// property at its default value.
        /// </summary>
        public static Reporte_Particular loadReporte_Particular(SqlDataReader dr)
        {
            Reporte_Particular reporte_Particular = new Reporte_Particular();

            // Most columns are copied as text through ToString. Only the date, ID and FOB amount
            // are converted to typed values.
            if (!Convert.IsDBNull(dr["DESPACHO"])) { reporte_Particular.DESPACHO = dr["DESPACHO"].ToString(); }
            if (!Convert.IsDBNull(dr["DESTINACION"])) { reporte_Particular.DESTINACION = dr["DESTINACION"].ToString(); }
            
            if (!Convert.IsDBNull(dr["COD_ADUANA"])) { reporte_Particular.COD_ADUANA = dr["COD_ADUANA"].ToString(); }
            if (!Convert.IsDBNull(dr["CUIT_DESPACHANTE"])) { reporte_Particular.CUIT_DESPACHANTE = dr["CUIT_DESPACHANTE"].ToString(); }
            if (!Convert.IsDBNull(dr["COMPRADOR_VENDEDOR"])) { reporte_Particular.COMPRADOR_VENDEDOR = dr["COMPRADOR_VENDEDOR"].ToString(); }
            if (!Convert.IsDBNull(dr["TIPO_IMPO_EXPO"])) { reporte_Particular.TIPO_IMPO_EXPO = dr["TIPO_IMPO_EXPO"].ToString(); }
            if (!Convert.IsDBNull(dr["FECHA_OFICIALIZACION"])) { reporte_Particular.FECHA_OFICIALIZACION = Convert.ToDateTime(dr["FECHA_OFICIALIZACION"]); }

            if (!Convert.IsDBNull(dr["IDENTIFICADOR_PROPIO"])) { reporte_Particular.IDENTIFICADOR_PROPIO = dr["IDENTIFICADOR_PROPIO"].ToString(); }
            if (!Convert.IsDBNull(dr["FACTURA_COMERCIAL"])) { reporte_Particular.FACTURA_COMERCIAL = dr["FACTURA_COMERCIAL"].ToString(); }
            if (!Convert.IsDBNull(dr["POSICION_ARANCELARIA"])) { reporte_Particular.POSICION_ARANCELARIA = dr["POSICION_ARANCELARIA"].ToString(); }
            if (!Convert.IsDBNull(dr["SUFIJOS_DE_VALOR"])) { reporte_Particular.SUFIJOS_DE_VALOR = dr["SUFIJOS_DE_VALOR"].ToString(); }
            if (!Convert.IsDBNull(dr["MARCA"])) { reporte_Particular.MARCA = dr["MARCA"].ToString(); }
            if (!Convert.IsDBNull(dr["MODELO"])) { reporte_Particular.MODELO = dr["MODELO"].ToString(); }

            // The declared quantity is kept as a string, so any numeric formatting comes from the
            // database value itself.
            if (!Convert.IsDBNull(dr["CANTIDAD_DECLARADA"])) { reporte_Particular.CANTIDAD_DECLARADA = dr["CANTIDAD_DECLARADA"].ToString(); }
            if (!Convert.IsDBNull(dr["PAIS_ORIGEN"])) { reporte_Particular.PAIS_ORIGEN = dr["PAIS_ORIGEN"].ToString(); }

            // Convert.ToInt32 throws if the column holds a value that does not fit an Int32.
            if (!Convert.IsDBNull(dr["ID"])) { reporte_Particular.ID = Convert.ToInt32(dr["ID"]); }

            if (!Convert.IsDBNull(dr["MONTO_FOB_SUBITEM"])) { reporte_Particular.MONTO_FOB_SUBITEM = Convert.ToDecimal(dr["MONTO_FOB_SUBITEM"]); }
            return reporte_Particular;
        }

    }
}
