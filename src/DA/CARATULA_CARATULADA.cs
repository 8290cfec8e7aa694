/*
 * Runs a stored procedure that returns clearances between two dates, narrowed by up to eight
 * optional text filters. SelectBy sends each filter as a parameter, with null turned into DBNull,
 * and reads the result set row by row. loadCARATULA_CARATULA maps each row onto a
 * CARATULA_CARATULA, so the list keeps the procedure's row order. Any exception is logged and
 * shown in a message box, and SelectBy then returns null instead of a list. Callers must therefore
 * tell a null result (an error) apart from an empty list (no matches).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.Entities;
using Privenex.Util.Log;

namespace Privenex.Consulta_Operaciones.DA
{
    /// <summary>
    /// The operations list: clearances officialised in a date range, with the side panel filters
    /// (a null filter is not applied). Returns null on error.
    /// </summary>
    public static class CARATULA_CARATULADA
    {
        public static List<CARATULA_CARATULA> SelectBy(DateTime Fecha_Desde, DateTime Fecha_Hasta, string DESPACHO, string DESTINACION,
            string CUIT_DESPACHANTE, string COD_ADUANA, string IDENTIFICADOR_PROPIO, string FACTURACOMERCIAL, string COMPRADOR_VENDEDOR, string NOMBRE_IMPO_EXPO)
        {
            // Declared outside the try so that the finally block can close the reader even when
            // reading a row throws.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();
                        List<CARATULA_CARATULA> list = new List<CARATULA_CARATULA>();
                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_CARATULA_CARATULALoadDynamically";
                        // Ninety seconds, three times the 30-second default of SqlCommand, gives a
                        // wide date range more time to finish.
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@FechaDesde", Fecha_Desde);
                        cmd.Parameters.AddWithValue("@FechaHasta", Fecha_Hasta);
                        // The (object) cast lets ?? mix a string with DBNull.Value. A parameter
                        // whose Value is plain null is not sent at all, and the procedure would
                        // then fail for a missing argument.
                        cmd.Parameters.AddWithValue("@DESPACHO", (object)DESPACHO ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@DESTINACION", (object)DESTINACION ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@CUIT_DESPACHANTE", (object)CUIT_DESPACHANTE ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@COD_ADUANA", (object)COD_ADUANA ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@IDENTIFICADOR_PROPIO", (object)IDENTIFICADOR_PROPIO ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@FACTURACOMERCIAL", (object)FACTURACOMERCIAL ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@COMPRADOR_VENDEDOR", (object)COMPRADOR_VENDEDOR ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@NOMBRE_IMPO_EXPO", (object)NOMBRE_IMPO_EXPO ?? DBNull.Value);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            list.Add(loadCARATULA_CARATULA(dr));
                        }
                        // With no matching rows this returns an empty list, not null.
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "CARATULA_CARATULADA->SelectBy");
                // Null is returned only on failure, after the error has been logged and shown.
                return null;
            }
            finally
            {
                // On the success path the using blocks have already disposed the connection, so
                // this only closes the reader object.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Reads each column by name. A column missing from the result set makes the indexer throw,
        /// and SelectBy's catch turns that into a null list. A NULL column leaves its property at
        /// the default: null for strings and the nullable dates, 0 for ID_ESTADO_DESPACHO and
        /// ID_RESPONSABLE.
        /// </summary>
        public static CARATULA_CARATULA loadCARATULA_CARATULA(SqlDataReader dr)
        {
            CARATULA_CARATULA caratula = new CARATULA_CARATULA();
            if (!Convert.IsDBNull(dr["DESPACHO"])) caratula.DESPACHO = dr["DESPACHO"].ToString();
            if (!Convert.IsDBNull(dr["DESTINACION"])) caratula.DESTINACION = dr["DESTINACION"].ToString();
            if (!Convert.IsDBNull(dr["NOMBRE_IMPO_EXPO"])) caratula.NOMBRE_IMPO_EXPO = dr["NOMBRE_IMPO_EXPO"].ToString();
            if (!Convert.IsDBNull(dr["CUIT_IMPO_EXPO"])) caratula.CUIT_IMPO_EXPO = dr["CUIT_IMPO_EXPO"].ToString();
            if (!Convert.IsDBNull(dr["IDENTIFICADOR_PROPIO"])) caratula.IDENTIFICADOR_PROPIO = dr["IDENTIFICADOR_PROPIO"].ToString();
            if (!Convert.IsDBNull(dr["IDENTIFICADOR_EXTERNO"])) caratula.IDENTIFICADOR_EXTERNO = dr["IDENTIFICADOR_EXTERNO"].ToString();
            if (!Convert.IsDBNull(dr["COD_ADUANA"])) caratula.COD_ADUANA = dr["COD_ADUANA"].ToString();
            if (!Convert.IsDBNull(dr["CUIT_DESPACHANTE"])) caratula.CUIT_DESPACHANTE = dr["CUIT_DESPACHANTE"].ToString();
            if (!Convert.IsDBNull(dr["COMPRADOR_VENDEDOR"])) caratula.COMPRADOR_VENDEDOR = dr["COMPRADOR_VENDEDOR"].ToString();
            if (!Convert.IsDBNull(dr["FACTURA_COMERCIAL"])) caratula.FACTURA_COMERCIAL = dr["FACTURA_COMERCIAL"].ToString();
            // The property is nullable, so a NULL date stays null rather than becoming
            // DateTime.MinValue.
            if (!Convert.IsDBNull(dr["FECHA_OFICIALIZACION"])) caratula.FECHA_OFICIALIZACION = Convert.ToDateTime(dr["FECHA_OFICIALIZACION"]);
            if (!Convert.IsDBNull(dr["HostNameUserName"])) caratula.HostNameUserName = dr["HostNameUserName"].ToString();
            // Convert.ToInt32 also accepts smallint or decimal columns and rounds half to even, so
            // a decimal 2.5 becomes 2.
            if (!Convert.IsDBNull(dr["ID_ESTADO_DESPACHO"])) caratula.ID_ESTADO_DESPACHO = Convert.ToInt32(dr["ID_ESTADO_DESPACHO"]);
            if (!Convert.IsDBNull(dr["ID_RESPONSABLE"])) caratula.ID_RESPONSABLE = Convert.ToInt32(dr["ID_RESPONSABLE"]);
            if (!Convert.IsDBNull(dr["FechaReady"])) caratula.FechaReady = Convert.ToDateTime(dr["FechaReady"]);
            if (!Convert.IsDBNull(dr["OBSERVACIONES"])) caratula.OBSERVACIONES = dr["OBSERVACIONES"].ToString();
            // Read as text whatever its SQL type; a bit column, for example, becomes "True" or
            // "False".
            if (!Convert.IsDBNull(dr["LoadComplete_Item"])) caratula.LoadComplete_Item = dr["LoadComplete_Item"].ToString();
            return caratula;
        }
    }
}
