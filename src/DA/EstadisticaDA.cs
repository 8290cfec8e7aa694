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
        /// <summary>
        /// Loads the NCM ranking, then runs one extra query per row on the same connection to
        /// attach brands and models.
        /// </summary>
        public static List<FilaReporteNcmMasUsados> ReporteNcmMasUsados(DateTime Desde, DateTime Hasta, TipoBienUso Tipo, String Cliente)
        {
            try
            {
                using (var conn = new SqlConnection(Configuracion.Connection))
                {
                    conn.Open();
                    var ret = new List<FilaReporteNcmMasUsados>();
                    using (var cmd = new SqlCommand("ReporteNcmMasUsados", conn))
                    {
                        // The five-minute timeout applies only to the ranking query; each sub-item
                        // query keeps the default timeout.
                        cmd.CommandTimeout = 300;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Desde", Desde);
                        cmd.Parameters.AddWithValue("@Hasta", Hasta);
                        cmd.Parameters.AddWithValue("@TipoBienUso", Tipo);
                        // A null client is sent as an empty string, since AddWithValue with null
                        // would leave the parameter without a value.
                        cmd.Parameters.AddWithValue("@Cliente", Cliente ?? "");
                        using (var r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                var e = new FilaReporteNcmMasUsados();
                                e.Ncm = Convert.ToString(r["POSICION_ARANCELARIA"]);
                                e.Cif = Convert.ToDecimal(r["CIF"]);
                                // Only the duty columns are converted with InvariantCulture. If
                                // they arrive as strings, this keeps a '.' decimal separator
                                // independent of the machine's locale.
                                e.DerImpoExtrazona = Convert.ToDecimal(r["DerImpoExtrazona"], CultureInfo.InvariantCulture);
                                e.DerImpoIntrazona = Convert.ToDecimal(r["DerImpoIntrazona"], CultureInfo.InvariantCulture);
                                e.Kilos = Convert.ToDecimal(r["Kilos"]);
                                ret.Add(e);
                            }
                        }
                    }
                    // Runs only after the first reader is disposed, because without MARS one
                    // connection cannot keep two open readers.
                    foreach (var e in ret)
                    {
                        // The sub-item filters must match the ranking query's filters, plus the
                        // row's NCM, so the details agree with the ranked totals.
                        using (var cmd = new SqlCommand("ReporteNcmMasUsadosSubitems", conn))
                        {
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Desde", Desde);
                            cmd.Parameters.AddWithValue("@Hasta", Hasta);
                            cmd.Parameters.AddWithValue("@TipoBienUso", Tipo);
                            cmd.Parameters.AddWithValue("@Cliente", Cliente ?? "");
                            cmd.Parameters.AddWithValue("@Ncm", e.Ncm);
                            e.Subitems = new List<DetalleFilaReporteNcmMasUsados>();
                            using (var r = cmd.ExecuteReader())
                                while (r.Read())
                                {
                                    var s = new DetalleFilaReporteNcmMasUsados();
                                    s.Marca = Convert.ToString(r["Marca"]);
                                    s.Modelo = Convert.ToString(r["Modelo"]);
                                    e.Subitems.Add(s);
                                }
                        }
                    }
                    return ret;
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
