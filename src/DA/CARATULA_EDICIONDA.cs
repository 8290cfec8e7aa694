/*
 * Static data-access helpers that read and update CARATULA_EDICION rows through stored procedures.
 * Each method that queries opens its own connection from Configuracion.Connection, runs one
 * procedure with a 10-second timeout, and lets the using blocks close the connection on exit.
 * Readers are turned into entities row by row by loadCARATULA_EDICION. The update and the querying
 * methods catch every exception, show it in a MessageBox and return a sentinel instead: -1 from
 * update, null from the queries. Callers must check for those values. The two-int selectBy
 * overload returns null without touching the database.
 */
using Privenex.Consulta_Operaciones.Entities;
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using Privenex.Util;
namespace Privenex.Consulta_Operaciones.DA
{
    public static class CARATULA_EDICIONDA
    {

        /// <summary>
        /// Sends the entity's fields to sp_CARATULA_EDICIONUpdate and returns ExecuteNonQuery's
        /// count of affected rows, so 0 means no row matched DESPACHO.
        /// </summary>
        public static int update(CARATULA_EDICION caratula_edicion)
        {

            try

            {

                // The connection and command are disposed when control leaves these blocks,
                // including through the return inside them.
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))

                    using (SqlCommand cmd = new SqlCommand())

                    {

                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.CommandText = "sp_CARATULA_EDICIONUpdate";


                        // Ten seconds; a slower procedure raises a timeout that ends in the catch
                        // and returns -1.
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@DESPACHO", caratula_edicion.DESPACHO);  
cmd.Parameters.AddWithValue("@ID_ESTADO_DESPACHO", caratula_edicion.ID_ESTADO_DESPACHO);  
cmd.Parameters.AddWithValue("@ID_RESPONSABLE", caratula_edicion.ID_RESPONSABLE);  
cmd.Parameters.AddWithValue("@Cop_Notas", caratula_edicion.Cop_Notas);  
// @FechaReady is added only when FechaReady has a value; when it is null the parameter is omitted
// entirely. The procedure then uses its own default, and fails with a missing-parameter error if
// it declares none.
if (caratula_edicion.FechaReady!=null) { cmd.Parameters.AddWithValue("@FechaReady", caratula_edicion.FechaReady.Value); }           return cmd.ExecuteNonQuery();

                    }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CARATULA_EDICIONDA->CARATULA_EDICIONUpDate");
                // -1 keeps a failure distinct from a successful call that affected 0 rows.
                return -1;

            }

        }



        /// <summary>
        /// Returns null without querying, so any caller must handle null here as well as in the
        /// other selectBy.
        /// </summary>
        public static List<CARATULA_EDICION> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Passes all four filters to sp_CARATULA_EDICIONLoadDynamically and returns one entity per
        /// row: an empty list when nothing matches, and null after an error.
        /// </summary>
        public static List<CARATULA_EDICION> selectBy(string despacho,int id_estado_despacho,int id_responsable,string cop_notas)
        {

            // Declared outside the try so the finally can close the reader; it runs after the
            // using blocks have already disposed the connection.
            SqlDataReader dr = null;

            try
            {


                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))


                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cnn.Open();

                        List<CARATULA_EDICION> list = new List<CARATULA_EDICION>();


                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.CommandText = "sp_CARATULA_EDICIONLoadDynamically";

                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@DESPACHO", despacho);cmd.Parameters.AddWithValue("@ID_ESTADO_DESPACHO", id_estado_despacho);cmd.Parameters.AddWithValue("@ID_RESPONSABLE", id_responsable);cmd.Parameters.AddWithValue("@Cop_Notas", cop_notas);

                        dr = cmd.ExecuteReader();


                        // Each Read advances one row, and that row is mapped before the next Read;
                        // a result with no rows leaves the list empty.
                        while (dr.Read())
                        {
                            CARATULA_EDICION caratula_edicion = loadCARATULA_EDICION(dr);
                            list.Add(caratula_edicion);

                        }
                        return list;
                    }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CARATULA_EDICIONDA->SelectBy");
                return null;

            }

            finally
            {
                if (dr != null) dr.Close();

            }

        }

        /// <summary>
        /// Same flow as the filtering selectBy, but the procedure takes no parameters.
        /// </summary>
        public static List<CARATULA_EDICION> selectAll()
        {

            SqlDataReader dr = null;

            try
            {

                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))


                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cnn.Open();

                        List<CARATULA_EDICION> list = new List<CARATULA_EDICION>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.CommandText = "sp_CARATULA_EDICIONLoadAll";

                        cmd.CommandTimeout = 10;


                        dr = cmd.ExecuteReader();


                        while (dr.Read())
                        {
                            CARATULA_EDICION caratula_edicion = loadCARATULA_EDICION(dr);
                            list.Add(caratula_edicion);

                        }
                        return list;
                    }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CARATULA_EDICIONDA->SelectAll");
                return null;

            }

            finally
            {
                if (dr != null) dr.Close();

            }
        }

        /// <summary>
        /// Only the first row returned by sp_CARATULA_EDICIONLoadByPrimaryKey is read. Null comes
        /// back both when no row matches and after an error, so callers cannot tell the two apart.
        /// </summary>
        public static CARATULA_EDICION selectById(string despacho)
        {

            SqlDataReader dr = null;

            try
            {

                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))

                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cnn.Open();


                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.CommandText = "sp_CARATULA_EDICIONLoadByPrimaryKey";

                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@DESPACHO", despacho);

                        dr = cmd.ExecuteReader();

                        if (dr.Read())
                        {
                            return loadCARATULA_EDICION(dr);

                        }
                        else
                        {
                            return null;
                        }

                    }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CARATULA_EDICIONDA->CARATULA_EDICION");
                return null;

            }

            finally
            {
                if (dr != null) dr.Close();

            }

        }

        /// <summary>
        /// Maps the reader's current row, so Read must have returned true first. Any DBNull column
        /// leaves that property at its default; for example, a NULL FechaReady stays null. Each of
        /// the five column names must be present in the result set, or the indexer throws.
        /// </summary>
        public static CARATULA_EDICION loadCARATULA_EDICION(SqlDataReader dr)
        {
            CARATULA_EDICION caratula_edicion = new CARATULA_EDICION();

            if (!Convert.IsDBNull(dr["DESPACHO"])) { caratula_edicion.DESPACHO =  dr["DESPACHO"].ToString(); }
                if (!Convert.IsDBNull(dr["ID_ESTADO_DESPACHO"])) { caratula_edicion.ID_ESTADO_DESPACHO = Convert.ToInt32(dr["ID_ESTADO_DESPACHO"]); }
                if (!Convert.IsDBNull(dr["ID_RESPONSABLE"])) { caratula_edicion.ID_RESPONSABLE = Convert.ToInt32(dr["ID_RESPONSABLE"]); }
                if (!Convert.IsDBNull(dr["Cop_Notas"])) { caratula_edicion.Cop_Notas =  dr["Cop_Notas"].ToString(); }
                if (!Convert.IsDBNull(dr["FechaReady"])) { caratula_edicion.FechaReady = Convert.ToDateTime(dr["FechaReady"]); }
            return caratula_edicion;
        }
    }
}
