/*
 * Runs one of two report stored procedures against the database at Configuracion.Connection and
 * returns the rows as a DataTable. Both methods take a client filter and a date range, open their
 * own connection, fill a new table through a SqlDataAdapter, and release the connection, command
 * and adapter through nested using blocks. No state is shared between calls. On any exception the
 * message is shown to the user, logged, and null is returned, so callers must check for null.
 */
using Privenex.Util.Log;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Privenex.Consulta_Operaciones.DA
{
    public static class ReporteImpDespachoDA
    {
        #region Métodos

        /// <summary>
        /// Returns the rows of sp_ReporteImpDespacho for the given client between FechaDesde and
        /// FechaHasta.
        /// </summary>
        public static DataTable GetConsulta(string Cliente, DateTime FechaDesde, DateTime FechaHasta)
        {
            try
            {
                using (SqlConnection _Connection = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand _Command = new SqlCommand("sp_ReporteImpDespacho", _Connection))
                    {
                        _Connection.Open();
                        _Command.CommandType = CommandType.StoredProcedure;

                        // A null client is sent as an empty string, never as a null parameter
                        // value.
                        _Command.Parameters.AddWithValue("@Cliente", Cliente == null ? "" : Cliente);
                        _Command.Parameters.AddWithValue("@Desde", FechaDesde);
                        _Command.Parameters.AddWithValue("@Hasta", FechaHasta);

                        using (SqlDataAdapter _Adapter = new SqlDataAdapter(_Command))
                        {
                            DataTable _Tabla = new DataTable();
                            // The adapter runs the procedure at this point; if it returns no rows,
                            // the result is an empty table, not null.
                            _Adapter.Fill(_Tabla);
                            return _Tabla;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                MyLog.getLog().Error("Error:" + ex.Message);
                // Null tells the caller the query failed, which is distinct from an empty table
                // meaning no matching rows.
                return null;
            }
        }

        /// <summary>
        /// Same steps as GetConsulta; the only difference is the procedure it calls,
        /// sp_ReporteImpSubitem.
        /// </summary>
        public static DataTable GetConsultaPorSubitem(string Cliente, DateTime FechaDesde, DateTime FechaHasta)
        {
            try
            {
                using (SqlConnection _Connection = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand _Command = new SqlCommand("sp_ReporteImpSubitem", _Connection))
                    {
                        _Connection.Open();
                        _Command.CommandType = CommandType.StoredProcedure;

                        _Command.Parameters.AddWithValue("@Cliente", Cliente == null ? "" : Cliente);
                        _Command.Parameters.AddWithValue("@Desde", FechaDesde);
                        _Command.Parameters.AddWithValue("@Hasta", FechaHasta);

                        using (SqlDataAdapter _Adapter = new SqlDataAdapter(_Command))
                        {
                            DataTable _Tabla = new DataTable();
                            _Adapter.Fill(_Tabla);
                            return _Tabla;
                        }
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

        #endregion

    }
}
