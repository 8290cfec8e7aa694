/*
 * Reads and deletes dispatch status movement rows and runs two date-range reports against SQL
 * Server. Each method uses one stored procedure on a connection it opens and disposes itself. Row
 * queries stream a SqlDataReader and turn each row into a Movimientos_Estados_Despachos through
 * loadMovimientos_Estados_Despachos, so the column names there must match what those procedures
 * return. The report methods fill an untyped DataTable instead. Calls share nothing but the
 * connection string in Configuracion.Connection, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Consulta_Operaciones.Entities;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.Consulta_Operaciones.DA
{
    /// <summary>
    /// Data access for dispatch status movements. Each method opens its own connection and calls a
    /// stored procedure. On failure it logs the error, shows a message box and returns a sentinel
    /// value instead of throwing, so callers must check for null, -1 or false.
    /// </summary>
    public static class Movimientos_Estados_DespachosDA
    {
        public static List<Movimientos_Estados_Despachos> selectBy(Int32 id1, Int32 id2)
        {

            return null;
        }

        /// <summary>
        /// Fills a DataTable with whatever columns the report procedure returns for the date range.
        /// The column set is defined by the procedure, not here.
        /// </summary>
        public static System.Data.DataTable selectReporte(DateTime DesdeFecha, DateTime HastaFecha )
        {
            System.Data.DataTable tabla = new System.Data.DataTable();
            System.Data.SqlClient.SqlDataAdapter adpt = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Rep_InformeDesoachosIncompletos";
                        // CommandTimeout is in seconds; 90 allows a longer run than the 10 seconds
                        // used for single-row lookups.
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@FechaDesde", DesdeFecha);
                        cmd.Parameters.AddWithValue("@FechaHasta", HastaFecha);

                        // The adapter receives an already open connection, so Fill leaves it open,
                        // and the using block closes it.
                        adpt = new System.Data.SqlClient.SqlDataAdapter(cmd);
                        adpt.Fill(tabla);

                        // The DataTable keeps its rows in memory, so it stays usable after the
                        // using blocks dispose the command and connection on return.
                        return tabla;
                    }

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteGeneralDA->SelectBy");
                return null;
            }

        }
        /// <summary>
        /// Same flow as selectReporte, but against a different report procedure with a 900-second
        /// (15-minute) timeout, ten times the other report's limit.
        /// </summary>
        public static System.Data.DataTable selectReporteEtapasOperaciones(DateTime DesdeFecha, DateTime HastaFecha)
        {
            System.Data.DataTable tabla = new System.Data.DataTable();
            System.Data.SqlClient.SqlDataAdapter adpt = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Rep_InformeEtapasOperaciones";
                        cmd.CommandTimeout = 900;
                        cmd.Parameters.AddWithValue("@FechaDesde", DesdeFecha);
                        cmd.Parameters.AddWithValue("@FechaHasta", HastaFecha);

                        adpt = new System.Data.SqlClient.SqlDataAdapter(cmd);
                        adpt.Fill(tabla);

                        return tabla;
                    }

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteGeneralDA->SelectBy");
                return null;
            }

        }

        /// <summary>
        /// Sends all twelve values as procedure parameters. How each one filters is decided by the
        /// procedure. A null string argument leaves the parameter Value as null, which SqlClient
        /// does not send, so the procedure's default for that parameter applies.
        /// </summary>
        public static List<Movimientos_Estados_Despachos> selectBy(
                   Decimal generadorid, Decimal creadopor, DateTime creadoel, Decimal modificadopor, DateTime modificadoel, String idn_despacho, Decimal id_estado, DateTime fecha, String descripcion, String fechamovestado, String canal, String manifiesto)
        {
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection conn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        List<Movimientos_Estados_Despachos> lista = new List<Movimientos_Estados_Despachos>();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Movimientos_Estados_DespachosLoadDynamically";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", idn_despacho);
                        cmd.Parameters.AddWithValue("@Id_Estado", id_estado);
                        cmd.Parameters.AddWithValue("@Fecha", fecha);
                        cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                        cmd.Parameters.AddWithValue("@FechaMovEstado", fechamovestado);
                        cmd.Parameters.AddWithValue("@Canal", canal);
                        cmd.Parameters.AddWithValue("@Manifiesto", manifiesto);

                        // Each row is mapped by loadMovimientos_Estados_Despachos. No matching
                        // rows yields an empty list, which callers can tell apart from the null
                        // returned on error.
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Movimientos_Estados_Despachos item = loadMovimientos_Estados_Despachos(dr);
                            lista.Add(item);
                        }
                        return lista;
                    }

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Movimientos_Estados_DespachosDA->SelectBy");
                return null;
            }
            finally
            {
                // This runs after the using blocks have already disposed the command and
                // connection, so it only closes the reader object.
                if (dr != null) dr.Close();
            }
        }
                
        /// <summary>
        /// Loads the whole table into one in-memory list, which is why the timeout is 300 seconds
        /// instead of 10.
        /// </summary>
        public static List<Movimientos_Estados_Despachos> selectAll()
        {
            SqlDataReader dr = null;

            try
            {
                using (SqlConnection conn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        List<Movimientos_Estados_Despachos> lista = new List<Movimientos_Estados_Despachos>();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Movimientos_Estados_DespachosLoadAll";
                        cmd.CommandTimeout = 300;

                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Movimientos_Estados_Despachos item = loadMovimientos_Estados_Despachos(dr);
                            lista.Add(item);
                        }
                        return lista;
                    }

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Movimientos_Estados_DespachosDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Returns the row count reported by ExecuteNonQuery, for example 1 when one row is deleted
        /// and 0 when none match. If the procedure sets NOCOUNT ON, the count comes back as -1, the
        /// same value as the error path.
        /// </summary>
        public static Int32 DeleteById(Decimal generadorid)
        {

            try
            {

                using (SqlConnection conn = new SqlConnection(Configuracion.Connection))
                {

                    using (SqlCommand cmd = new SqlCommand())
                    {

                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Movimientos_Estados_DespachosDelete";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);
                        return cmd.ExecuteNonQuery();
                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Movimientos_Estados_DespachosDA->Movimientos_Estados_DespachosDeleteById");
                return -1;
            }
        }

        
        /// <summary>
        /// Only the first row is read. A missing row and a failure both return null, so null does
        /// not say which happened.
        /// </summary>
        public static Movimientos_Estados_Despachos selectById(decimal generadorid)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Movimientos_Estados_DespachosLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {

                            return loadMovimientos_Estados_Despachos(dr);
                        }
                        return null;
                    }

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Movimientos_Estados_DespachosDA->Movimientos_Estados_Despachos");
                return null;
            }
            finally
            {
                if (dr != null) dr.Close();
            }

        }

        /// <summary>
        /// Reuses the primary-key load procedure and only checks whether a first row exists. A
        /// failure also returns false.
        /// </summary>
        public static bool existById(decimal generadorid)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Movimientos_Estados_DespachosLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;

                        cmd.Parameters.AddWithValue("@Generadorid", generadorid);

                        dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            return true;
                        }
                        return false;
                    }

                }

            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Movimientos_Estados_DespachosDA->Movimientos_Estados_Despachos");
                return false;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        /// <summary>
        /// Maps only IDN_DESPACHO and Fecha; every other property keeps the entity's default. This
        /// lets it read result sets that lack the other columns, which would make the full mapper's
        /// indexer throw.
        /// </summary>
        public static Movimientos_Estados_Despachos loadMovimientos_Despachos_Incompletos(SqlDataReader dr)
        {
            Movimientos_Estados_Despachos obj_Movimientos_Estados_Despachos = new Movimientos_Estados_Despachos();
            if (!Convert.IsDBNull(dr["IDN_DESPACHO"])) obj_Movimientos_Estados_Despachos.IDN_DESPACHO = dr["IDN_DESPACHO"].ToString();
            if (!Convert.IsDBNull(dr["Fecha"])) obj_Movimientos_Estados_Despachos.Fecha = Convert.ToDateTime(dr["Fecha"]);

            return obj_Movimientos_Estados_Despachos;
        }
        /// <summary>
        /// Each column is copied only when it is not DBNull. For example, a NULL Creadopor leaves
        /// that property at its initial value. A column name the result set lacks makes the reader
        /// indexer throw IndexOutOfRangeException, which the calling method catches and turns into
        /// its null return. FechaMovEstado is kept as text via ToString rather than converted to a
        /// date.
        /// </summary>
        public static Movimientos_Estados_Despachos loadMovimientos_Estados_Despachos(SqlDataReader dr)
        {
            Movimientos_Estados_Despachos obj_Movimientos_Estados_Despachos = new Movimientos_Estados_Despachos();
            if (!Convert.IsDBNull(dr["Generadorid"])) obj_Movimientos_Estados_Despachos.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
            if (!Convert.IsDBNull(dr["Creadopor"])) obj_Movimientos_Estados_Despachos.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
            if (!Convert.IsDBNull(dr["Creadoel"])) obj_Movimientos_Estados_Despachos.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
            if (!Convert.IsDBNull(dr["Modificadopor"])) obj_Movimientos_Estados_Despachos.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
            if (!Convert.IsDBNull(dr["Modificadoel"])) obj_Movimientos_Estados_Despachos.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
            if (!Convert.IsDBNull(dr["IDN_DESPACHO"])) obj_Movimientos_Estados_Despachos.IDN_DESPACHO = dr["IDN_DESPACHO"].ToString();
            if (!Convert.IsDBNull(dr["Id_Estado"])) obj_Movimientos_Estados_Despachos.Id_Estado = Convert.ToDecimal(dr["Id_Estado"]);
            if (!Convert.IsDBNull(dr["Fecha"])) obj_Movimientos_Estados_Despachos.Fecha = Convert.ToDateTime(dr["Fecha"]);
            if (!Convert.IsDBNull(dr["Descripcion"])) obj_Movimientos_Estados_Despachos.Descripcion = dr["Descripcion"].ToString();
            if (!Convert.IsDBNull(dr["FechaMovEstado"])) obj_Movimientos_Estados_Despachos.FechaMovEstado = dr["FechaMovEstado"].ToString();
            if (!Convert.IsDBNull(dr["Canal"])) obj_Movimientos_Estados_Despachos.Canal = dr["Canal"].ToString();
            if (!Convert.IsDBNull(dr["Manifiesto"])) obj_Movimientos_Estados_Despachos.Manifiesto = dr["Manifiesto"].ToString();

            return obj_Movimientos_Estados_Despachos;
        }

    }
}
