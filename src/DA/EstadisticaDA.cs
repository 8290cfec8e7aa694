/*
 * Builds the most-used NCM report in two phases on one connection. A first procedure returns one
 * summary row per POSICION_ARANCELARIA, then a second procedure is called once per row to attach
 * its Marca and Modelo subitems. All summary rows are read into the list, and that reader is
 * disposed before the subitem queries start, because a connection without multiple active result
 * sets allows only one open reader. Any exception is logged and shown in a message box, and the
 * method returns null, discarding rows already built.
 */
using System;
using System.Globalization;
using System.Data.SqlClient;
using System.Collections.Generic;
using Privenex.Util.Log;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.DA
{
    public class EstadisticaDA
    {
        public static List<FilaReporteNcmMasUsados> ReporteNcmMasUsados(DateTime Desde, DateTime Hasta, TipoBienUso Tipo, String Cliente)
        {
            try
            {
                using (var conn = new SqlConnection(Configuracion.Connection))
                {
                    conn.Open();
                    var filas = new List<FilaReporteNcmMasUsados>();
                    using (var cmd = new SqlCommand("ReporteNcmMasUsados", conn))
                    {
                        // Allows five minutes for the summary query; the subitem commands below
                        // keep the SqlCommand default of 30 seconds.
                        cmd.CommandTimeout = 300;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Desde", Desde);
                        cmd.Parameters.AddWithValue("@Hasta", Hasta);
                        cmd.Parameters.AddWithValue("@TipoBienUso", Tipo);
                        // A null client is sent as an empty string, and the same substitution is
                        // repeated for every subitem call so both procedures see identical
                        // filters.
                        cmd.Parameters.AddWithValue("@Cliente", Cliente ?? "");
                        using (var dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                var fila = new FilaReporteNcmMasUsados();
                                fila.Ncm = Convert.ToString(dr["POSICION_ARANCELARIA"]);
                                fila.Cif = Convert.ToDecimal(dr["CIF"]);
                                // If these two columns arrive as text, they are parsed with the
                                // invariant culture, while Cif and Kilos use the current culture.
                                // A DBNull in any of the four throws and ends the whole report.
                                fila.DerImpoExtrazona = Convert.ToDecimal(dr["DerImpoExtrazona"], CultureInfo.InvariantCulture);
                                fila.DerImpoIntrazona = Convert.ToDecimal(dr["DerImpoIntrazona"], CultureInfo.InvariantCulture);
                                fila.Kilos = Convert.ToDecimal(dr["Kilos"]);
                                filas.Add(fila);
                            }
                        }
                    }
                    // Each summary row costs one extra round trip: for example, 3 NCM rows mean 4
                    // procedure calls in total.
                    foreach (var fila in filas)
                    {
                        using (var cmd = new SqlCommand("ReporteNcmMasUsadosSubitems", conn))
                        {
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Desde", Desde);
                            cmd.Parameters.AddWithValue("@Hasta", Hasta);
                            cmd.Parameters.AddWithValue("@TipoBienUso", Tipo);
                            cmd.Parameters.AddWithValue("@Cliente", Cliente ?? "");
                            cmd.Parameters.AddWithValue("@Ncm", fila.Ncm);
                            fila.Subitems = new List<DetalleFilaReporteNcmMasUsados>();
                            using (var dr = cmd.ExecuteReader())
                                while (dr.Read())
                                {
                                    var detalle = new DetalleFilaReporteNcmMasUsados();
                                    detalle.Marca = Convert.ToString(dr["Marca"]);
                                    detalle.Modelo = Convert.ToString(dr["Modelo"]);
                                    fila.Subitems.Add(detalle);
                                }
                        }
                    }
                    return filas;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "EstadisticaDA->ReporteNcmMasUsados");
                return null;
            }
        }
    }
}
