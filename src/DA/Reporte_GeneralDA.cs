/*
 * Fetches the general report from sp_Rep_InformeGeneralCarpetas for a date range, a state id and a
 * TIPO_IMPO_EXPO value, and turns each row into a ReporteGeneral with loadReporteGeneral. It uses
 * the static Configuracion.Connection, so Configuracion.Conectar must have run first. An exception
 * is logged, shown in a message box titled ReporteGeneralDA->SelectBy and yields null. A query
 * with no rows yields an empty list.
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
    public static class Reporte_GeneralDA
    {
        /// <summary>
        /// IdEstado and TIPO_IMPO_EXPO are passed through unchanged. Any meaning given to
        /// particular values, such as 0, is decided by the procedure, not here.
        /// </summary>
        public static List<ReporteGeneral> selectReporte(DateTime DesdeFecha, DateTime HastaFecha, int IdEstado, string TIPO_IMPO_EXPO)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cnn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cnn.Open();

                        List<ReporteGeneral> ReporteGeneralList = new List<ReporteGeneral>();

                        cmd.Connection = cnn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Rep_InformeGeneralCarpetas";
                        cmd.CommandTimeout = 90;
                        // The dates are sent with their time of day unchanged. Nothing here trims
                        // them to whole days.
                        cmd.Parameters.AddWithValue("@FechaDesde", DesdeFecha);
                        cmd.Parameters.AddWithValue("@FechaHasta", HastaFecha);
                        cmd.Parameters.AddWithValue("@IdEstado", IdEstado);
                        cmd.Parameters.AddWithValue("@TIPO_IMPO_EXPO", TIPO_IMPO_EXPO);

                        dr = cmd.ExecuteReader();

                        // Rows are appended in the order the procedure returns them. A mapping
                        // error on any row discards the rows already read, and the method returns
                        // null.
                        while (dr.Read())
                        {
                            ReporteGeneral reporteGeneral = loadReporteGeneral(dr);
                            ReporteGeneralList.Add(reporteGeneral);
                        }

                        return ReporteGeneralList;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteGeneralDA->SelectBy");
                return null;
            }
            finally
            {
                // Runs on every path, after the using blocks have already disposed the command and
                // connection. dr is still null if the failure happened before ExecuteReader, hence
                // the check.
                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Copies the fourteen columns one by one and skips any that are DBNull, so those
        /// properties keep the value a new ReporteGeneral starts with. Every named column must be
        /// in the result set, or the reader's indexer throws IndexOutOfRangeException and
        /// selectReporte returns null. Date columns go through Convert.ToDateTime and text columns
        /// through ToString.
        /// </summary>
        public static ReporteGeneral loadReporteGeneral(SqlDataReader dr)
        {
            ReporteGeneral reporteGeneral = new ReporteGeneral();

            if (!Convert.IsDBNull(dr["FechaAlta"]))
            {
                reporteGeneral.FechaAlta = Convert.ToDateTime(dr["FechaAlta"]);
            }
            if (!Convert.IsDBNull(dr["Carpeta"]))
            {
                reporteGeneral.Carpeta = dr["Carpeta"].ToString();
            }

            if (!Convert.IsDBNull(dr["Cliente"]))
            {
                reporteGeneral.Cliente = dr["Cliente"].ToString();
            }
            if (!Convert.IsDBNull(dr["FechaSolicitudFondos"]))
            {
                reporteGeneral.FechaSolicitudFondos = Convert.ToDateTime(dr["FechaSolicitudFondos"]);
            }
            if (!Convert.IsDBNull(dr["FechaRecepcionFondos"]))
            {
                reporteGeneral.FechaRecepcionFondos = Convert.ToDateTime(dr["FechaRecepcionFondos"]);
            }
            if (!Convert.IsDBNull(dr["FechaOficializacion"]))
            {
                reporteGeneral.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
            }
            if (!Convert.IsDBNull(dr["TipoImpoExpo"]))
            {
                reporteGeneral.TipoImpoExpo = dr["TipoImpoExpo"].ToString();
            }
            if (!Convert.IsDBNull(dr["Despacho"]))
            {
                reporteGeneral.Despacho = dr["Despacho"].ToString();
            }
            if (!Convert.IsDBNull(dr["FechaLiberacion"]))
            {
                reporteGeneral.FechaLiberacion = Convert.ToDateTime(dr["FechaLiberacion"]);
            }
            if (!Convert.IsDBNull(dr["FechaFactura"]))
            {
                reporteGeneral.FechaFactura = Convert.ToDateTime(dr["FechaFactura"]);
            }
            if (!Convert.IsDBNull(dr["FechaCobroFactura"]))
            {
                reporteGeneral.FechaCobroFactura = Convert.ToDateTime(dr["FechaCobroFactura"]);
            }
            if (!Convert.IsDBNull(dr["Observaciones"]))
            {
                reporteGeneral.Observaciones = dr["Observaciones"].ToString();
            }
            if (!Convert.IsDBNull(dr["FechaOficializacionDJAI"]))
            {
                reporteGeneral.FechaOficializacionDJAI = Convert.ToDateTime(dr["FechaOficializacionDJAI"]);
            }
            if (!Convert.IsDBNull(dr["Tipo_Dest"]))
            {
                reporteGeneral.Tipo_Dest = dr["Tipo_Dest"].ToString();
            }

            return reporteGeneral;
        }

    }
}
