/*
 * Runs sp_ReporteVEP for an optional client and a date range and returns the result as a
 * DataTable. After any error it shows the message, logs it and returns null.
 */
using Privenex.Consulta_Operaciones.Entities;
using Privenex.Util.Log;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Privenex.Consulta_Operaciones.DA
{
    public static class ReporteVepDA
    {
        public static DataTable GetConsultaVEP(string Cliente,DateTime FechaDesde, DateTime FechaHasta)
        {
            try
            {
                DataTable dt = new DataTable();
                using (var con = new SqlConnection(Configuracion.Connection))
                {
                    using (var comm = con.CreateCommand())
                    {
                        con.Open();
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_ReporteVEP";
                        // A null or empty client is sent as SQL NULL, so the procedure receives a
                        // single "no client" value for both cases.
                        if (String.IsNullOrEmpty(Cliente))
                        {
                            comm.Parameters.AddWithValue("@Cliente", DBNull.Value);
                        }
                        else
                        {
                            comm.Parameters.AddWithValue("@Cliente", Cliente);
                        }
                        comm.Parameters.AddWithValue("@FechaDesde", FechaDesde);
                        comm.Parameters.AddWithValue("@FechaHasta", FechaHasta);
                        // Fill loads the procedure's first result set into dt; the connection is
                        // already open, so Fill leaves it open and the using blocks close it.
                        using (var da = new SqlDataAdapter(comm))
                        {
                            da.Fill(dt);
                        }
                        return dt;
                    }
                }
            }
            catch (Exception ex) 
            {
                // MessageBox.Show is modal, so the log entry is written only after the user
                // dismisses the dialog.
                MessageBox.Show(ex.Message);
                MyLog.getLog().Error("Error:" + ex.Message);
                return null;
            }
        }
    }
}
