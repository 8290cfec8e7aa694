/*
 * Reads and writes Reportes_Personalizados records through stored procedures, and runs the queries
 * that produce report result tables. Each method opens its own connection from
 * Configuracion.Connection, sets up one stored-procedure call and disposes everything on exit. The
 * row-based selects map rows through loadReportes_Personalizados. The three DataTable methods
 * return whatever columns their procedure yields. On an exception, each method that queries shows
 * a message box and returns -1 for the int methods or null for the others, so an empty list or
 * table is distinct from a failure.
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
    public static class Reportes_PersonalizadosDA
    {
        /// <summary>
        /// Sends all nine properties of the record, generadorid included, to
        /// sp_Reportes_PersonalizadosInsert and returns the procedure's RETURN value. An exception
        /// is logged, shown and returned as -1.
        /// </summary>
        public static int insert(Reportes_Personalizados reportes_personalizados)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        // If Configuracion.Conectar never set Connection, Open throws here and the
                        // method returns -1 through the catch.
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Reportes_PersonalizadosInsert";
                        // A 15-second timeout, shorter than the 300 seconds the other record
                        // methods allow.
                        cmd.CommandTimeout = 15;
                        cmd.Parameters.AddWithValue("@generadorid", reportes_personalizados.generadorid);
                        cmd.Parameters.AddWithValue("@CreadoPor", reportes_personalizados.CreadoPor);
                        cmd.Parameters.AddWithValue("@Creadoel", reportes_personalizados.Creadoel);
                        cmd.Parameters.AddWithValue("@ModificadoPor", reportes_personalizados.ModificadoPor);
                        cmd.Parameters.AddWithValue("@ModificadoEl", reportes_personalizados.ModificadoEl);
                        cmd.Parameters.AddWithValue("@Nombre", reportes_personalizados.Nombre);
                        cmd.Parameters.AddWithValue("@Campos", reportes_personalizados.Campos);
                        cmd.Parameters.AddWithValue("@Notas", reportes_personalizados.Notas);
                        cmd.Parameters.AddWithValue("@FiltrosCampos", reportes_personalizados.FiltrosCampos);

                        
                        // Bound as ParameterDirection.ReturnValue, so it carries the procedure's
                        // RETURN status rather than an input value. Its name does not have to
                        // match anything declared in the procedure.
                        SqlParameter paramRet = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        paramRet.Direction = ParameterDirection.ReturnValue;

                        // Must run before paramRet.Value is read, because the return value is only
                        // filled in once execution completes.
                        cmd.ExecuteNonQuery();
                        if (Convert.ToInt32(paramRet.Value) > 0)
                        {
                            return Convert.ToInt32(paramRet.Value);
                        }
                        else
                        {
                            return Convert.ToInt32(paramRet.Value);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Reportes_PersonalizadosDA->Reportes_PersonalizadosInsert");

                return -1;
            }
        }

        /// <summary>
        /// Sends the same nine parameters as insert to sp_Reportes_PersonalizadosUpdate. Which row
        /// changes is decided by the procedure. Returns the affected-row count from
        /// ExecuteNonQuery, or -1 on an exception. ExecuteNonQuery also yields -1 when the
        /// procedure runs with NOCOUNT on, so -1 alone does not prove the catch ran.
        /// </summary>
        public static int update(Reportes_Personalizados reportes_personalizados)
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
                        cmd.CommandText =
                               "sp_Reportes_PersonalizadosUpdate";
                        cmd.CommandTimeout = 300;
                        cmd.Parameters.AddWithValue("@generadorid", reportes_personalizados.generadorid);
                        cmd.Parameters.AddWithValue("@CreadoPor", reportes_personalizados.CreadoPor);
                        cmd.Parameters.AddWithValue("@Creadoel", reportes_personalizados.Creadoel);
                        cmd.Parameters.AddWithValue("@ModificadoPor", reportes_personalizados.ModificadoPor);
                        cmd.Parameters.AddWithValue("@ModificadoEl", reportes_personalizados.ModificadoEl);
                        cmd.Parameters.AddWithValue("@Nombre", reportes_personalizados.Nombre);
                        cmd.Parameters.AddWithValue("@Campos", reportes_personalizados.Campos);
                        cmd.Parameters.AddWithValue("@Notas", reportes_personalizados.Notas);
                        cmd.Parameters.AddWithValue("@FiltrosCampos", reportes_personalizados.FiltrosCampos);

                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Reportes_PersonalizadosDA->Reportes_PersonalizadosUpDate");

                return -1;
            }
        }

        public static List<Reportes_Personalizados> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Passes all seven values to sp_Reportes_PersonalizadosLoadDynamically, and the procedure
        /// decides how they combine into a filter. Notas and FiltrosCampos are not inputs here, yet
        /// they are still read back for each row. The catch only shows the message box before
        /// returning null.
        /// </summary>
        public static List<Reportes_Personalizados> selectBy(
            decimal generadorid, 
            decimal creadopor, 
            DateTime creadoel, 
            decimal modificadopor, 
            DateTime modificadoel,
            string nombre, 
            string campos)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cnn.Open();

                        List<Reportes_Personalizados> ReportesPersonalizadosList = new List<Reportes_Personalizados>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText =
                               "sp_Reportes_PersonalizadosLoadDynamically";
                        cmd.CommandTimeout = 300;
                        cmd.Parameters.AddWithValue("@generadorid", generadorid);
                        cmd.Parameters.AddWithValue("@CreadoPor", creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                        cmd.Parameters.AddWithValue("@ModificadoPor", modificadopor);
                        cmd.Parameters.AddWithValue("@ModificadoEl", modificadoel);
                        cmd.Parameters.AddWithValue("@Nombre", nombre);
                        cmd.Parameters.AddWithValue("@Campos", campos);

                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            // The procedure must return all nine columns the loader reads, or the
                            // indexer throws and the method returns null.
                            Reportes_Personalizados reportes_personalizados = loadReportes_Personalizados(dr);
                            ReportesPersonalizadosList.Add(reportes_personalizados);
                        }

                        return ReportesPersonalizadosList;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_PersonalizadosDA->SelectBy");
                return null;
            }
            finally
            {
                // Runs after the using blocks have disposed the connection. dr stays null if the
                // failure came before ExecuteReader.
                if (dr != null)
                    dr.Close();
            }
        } 

        /// <summary>
        /// Loads every row sp_Reportes_PersonalizadosLoadAll returns, in the procedure's order, and
        /// maps each through loadReportes_Personalizados. No rows gives an empty list. An exception
        /// gives null after a message box.
        /// </summary>
        public static List<Reportes_Personalizados> selectAll()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cnn.Open();

                        List<Reportes_Personalizados> ReportesPersonalizadosList = new List<Reportes_Personalizados>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText =
                               "sp_Reportes_PersonalizadosLoadAll";
                        cmd.CommandTimeout = 300;

                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            Reportes_Personalizados reportes_personalizados = loadReportes_Personalizados(dr);
                            ReportesPersonalizadosList.Add(reportes_personalizados);
                        }

                        return ReportesPersonalizadosList;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_PersonalizadosDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        } 

        /// <summary>
        /// Calls sp_Reportes_PersonalizadosDelete with the given generadorid and returns the
        /// affected-row count from ExecuteNonQuery. The count is 0 when no row matched, if the
        /// procedure reports counts. A logged and displayed exception returns -1.
        /// </summary>
        public static int DeleteById(
            decimal generadorid)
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
                        cmd.CommandText = "sp_Reportes_PersonalizadosDelete";
                        cmd.CommandTimeout = 300;
                        cmd.Parameters.AddWithValue("@generadorid", generadorid);

                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Reportes_PersonalizadosDA->Reportes_PersonalizadosDeleteById");

                return -1;
            }
        }

        /// <summary>
        /// Reads at most the first row, and any further rows are ignored. Returns null both when no
        /// row matches and when an exception occurs, so callers cannot use null alone to decide
        /// which happened.
        /// </summary>
        public static Reportes_Personalizados selectById(decimal generadorid)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = 
                            "sp_Reportes_PersonalizadosLoadByPrimaryKey";
                        cmd.CommandTimeout = 300;
                        cmd.Parameters.AddWithValue("@generadorid", generadorid);

                        dr = cmd.ExecuteReader();

                        if (dr.Read())
                        {
                            return loadReportes_Personalizados(dr);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "Reportes_PersonalizadosDA->Reportes_Personalizados");
                return null;

            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Runs sp_Despachos_Reportes_Personalizados_N_Cargar for report IdReporte over a date
        /// range and returns its rows as a DataTable. The columns are whatever the procedure
        /// yields, not a fixed entity. An exception shows a message, is logged and yields null.
        /// </summary>
        public static DataTable getConsultaReportesPersonalizados(int IdReporte, DateTime Fecha_Desde, DateTime Fecha_Hasta)
        {
            DataTable dtbl = new DataTable();
            SqlDataAdapter sda_ = null;

            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Despachos_Reportes_Personalizados_N_Cargar";
                        // A timeout of 0 removes the time limit, so a slow report blocks the
                        // calling thread until the procedure finishes.
                        cmd.CommandTimeout = 0;

                        cmd.Parameters.AddWithValue("@IdReporte", IdReporte);
                        cmd.Parameters.AddWithValue("@FechaDesde", Fecha_Desde);
                        cmd.Parameters.AddWithValue("@FechaHasta", Fecha_Hasta);
                        
                        sda_ = new SqlDataAdapter(cmd);
                        // Fill leaves the already opened connection open, and the using block
                        // closes it after the table is filled.
                        sda_.Fill(dtbl);

                        return dtbl;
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

        public static DataTable getConsultaSpRep(string sp, DateTime Fecha_Desde, DateTime Fecha_Hasta)
        {
            DataTable dtbl = new DataTable();
            SqlDataAdapter sda_ = null;

            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = sp;
                        cmd.CommandTimeout = 0;

                        cmd.Parameters.AddWithValue("@FechaDesde", Fecha_Desde);
                        cmd.Parameters.AddWithValue("@FechaHasta", Fecha_Hasta);
                        
                        sda_ = new SqlDataAdapter(cmd);
                        sda_.Fill(dtbl);

                        return dtbl;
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

        public static DataTable getConsultaSpReSMPL(string sp, string generadorID)
        {
            DataTable dtbl = new DataTable();
            SqlDataAdapter sda_ = null;

            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cnn.Open();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = sp;
                        // 900 seconds gives this query up to 15 minutes before a timeout
                        // exception, which the catch turns into null.
                        cmd.CommandTimeout = 900;

                        cmd.Parameters.AddWithValue("@generadorid", generadorID);

                        sda_ = new SqlDataAdapter(cmd);
                        sda_.Fill(dtbl);

                        return dtbl;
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
        /// Maps one row into a Reportes_Personalizados and skips DBNull columns, so those
        /// properties keep their initial values. All nine named columns must be in the result. A
        /// missing one makes the indexer throw IndexOutOfRangeException, which the calling select
        /// catches and turns into null. generadorid, CreadoPor and ModificadoPor go through
        /// Convert.ToDecimal, and the two dates through Convert.ToDateTime.
        /// </summary>
        public static Reportes_Personalizados loadReportes_Personalizados(SqlDataReader dr)
        {
            Reportes_Personalizados reportes_personalizados = new Reportes_Personalizados();
            if (!Convert.IsDBNull(dr["generadorid"]))
            {
                reportes_personalizados.generadorid = Convert.ToDecimal(dr["generadorid"]);
            }
            if (!Convert.IsDBNull(dr["CreadoPor"]))
            {
                reportes_personalizados.CreadoPor = Convert.ToDecimal(dr["CreadoPor"]);
            }
            if (!Convert.IsDBNull(dr["Creadoel"]))
            {
                reportes_personalizados.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
            }
            if (!Convert.IsDBNull(dr["ModificadoPor"]))
            {
                reportes_personalizados.ModificadoPor = Convert.ToDecimal(dr["ModificadoPor"]);
            }
            if (!Convert.IsDBNull(dr["ModificadoEl"]))
            {
                reportes_personalizados.ModificadoEl = Convert.ToDateTime(dr["ModificadoEl"]);
            }
            if (!Convert.IsDBNull(dr["Nombre"]))
            {
                reportes_personalizados.Nombre = dr["Nombre"].ToString();
            }
            if (!Convert.IsDBNull(dr["Campos"]))
            {
                reportes_personalizados.Campos = dr["Campos"].ToString();
            }
            if (!Convert.IsDBNull(dr["Notas"]))
            {
                reportes_personalizados.Notas = dr["Notas"].ToString();
            }

            // FiltrosCampos is read last. Every procedure whose rows reach this loader has to
            // return it along with Notas, including LoadDynamically, which does not take them as
            // inputs.
            if (!Convert.IsDBNull(dr["FiltrosCampos"]))
            {
                reportes_personalizados.FiltrosCampos = dr["FiltrosCampos"].ToString();
            }

            return reportes_personalizados;
        }
    }
}
