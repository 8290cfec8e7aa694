/*
 * Data access for a document report and for maintaining the TipoDocumento catalog in the VELVANOR
 * database. The catalog methods use inline parameterized SQL with fully qualified table names. The
 * report calls one stored procedure for item rows and then, on the same open connection, a second
 * procedure once per item to fill its subitems. Every method opens and disposes its own
 * connection, writes failures to MyLog, shows them in a MessageBox, and then returns null, false
 * or nothing instead of rethrowing. Insert and delete perform no checks of their own;
 * ExisteIdTipoDocumento and SePuedeEliminarIdTipoDocumento supply the answers a caller needs
 * first.
 */
using Privenex.Consulta_Operaciones.Entities;
using Privenex.Util.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Privenex.Consulta_Operaciones.DA
{
    public class ReporteDocumentosDA
    {
        /// <summary>
        /// Reads every document type. Convert.ToString turns a DBNull Nombre or CodigoMaria into an
        /// empty string, but a DBNull Id makes Convert.ToInt32 throw, and the method then returns
        /// null.
        /// </summary>
        public static List<TipoDocumento> TiposDocumentos()
        {
            try
            {
                // The three-part table name makes the query work whatever default database the
                // connection string selects.
                using (var con = new SqlConnection(Configuracion.Connection))
                using (var comm = new SqlCommand("SELECT Id,Nombre,CodigoMaria FROM VELVANOR.dbo.TipoDocumento", con))
                {
                    con.Open();
                    using (var dr = comm.ExecuteReader())
                    {
                        var Result = new List<TipoDocumento>();
                        while (dr.Read())
                        {
                            var item = new TipoDocumento();
                            item.Id = Convert.ToInt32(dr["Id"]);
                            item.Nombre = Convert.ToString(dr["Nombre"]);
                            item.CodigoMaria = Convert.ToString(dr["CodigoMaria"]);
                            Result.Add(item);
                        }
                        return Result;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteDocumentosDA->TiposDocumentos");
                return null;
            }
        }

        /// <summary>
        /// Builds the report in two passes over one connection: first all item rows for the type
        /// and number, then the subitems of each item. Returns null after any error, including one
        /// in a single subitem query.
        /// </summary>
        public static List<FilaReporteDocumento> ReporteDocumento(int TipoDocumentoId, string NumeroDocumento)
        {
            try
            {
                using (var con = new SqlConnection(Configuracion.Connection))
                {
                    con.Open();
                    var Result = new List<FilaReporteDocumento>();
                    // This first reader is fully read and disposed before any subitem command
                    // runs. Without MARS, a connection allows only one open reader at a time.
                    using (var comm = new SqlCommand("ReporteDocumentos", con))
                    {
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.Parameters.AddWithValue("@TipoDocumento", TipoDocumentoId);
                        // A null number is sent as an empty string, because a parameter whose
                        // value is null counts as not supplied and the procedure call would fail.
                        comm.Parameters.AddWithValue("@NroDocumento", (NumeroDocumento == null ? "" : NumeroDocumento));
                        using (var dr = comm.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                var item = new FilaReporteDocumento();
                                item.Despacho = Convert.ToString(dr["Despacho"]);
                                // No DBNull check here, so a row with no FechaOficializacion
                                // throws and the whole report returns null.
                                item.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);
                                item.NroDocumento = Convert.ToString(dr["NroDocumento"]);
                                // FechaVencimiento is optional, so a NULL becomes a null property
                                // instead of an exception.
                                if (Convert.IsDBNull(dr["FechaVencimiento"]))
                                {
                                    item.FechaVencimiento = null;
                                }
                                else
                                {
                                    item.FechaVencimiento = Convert.ToDateTime(dr["FechaVencimiento"]);
                                }
                                item.NroItem = Convert.ToString(dr["NroItem"]);
                                item.Ncm = Convert.ToString(dr["Ncm"]);
                                item.PaisOrigen = Convert.ToString(dr["PaisOrigen"]);
                                item.UnidadVenta = Convert.ToString(dr["UnidadVenta"]);
                                Result.Add(item);
                            }
                        }
                    }
                    // One procedure call per item row: a report with 50 items makes 51 round
                    // trips. Every item gets a non-null Subitems list, even when it has no
                    // subitems.
                    foreach (var item in Result)
                    {
                        item.Subitems = new List<SubitemReporteDocumento>();
                        using (var comm = new SqlCommand("ReporteDocumentosSubitems", con))
                        {
                            comm.CommandType = CommandType.StoredProcedure;
                            comm.Parameters.AddWithValue("@Despacho", item.Despacho);
                            comm.Parameters.AddWithValue("@NroItem", item.NroItem);
                            using (var dr = comm.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    var subitem = new SubitemReporteDocumento();
                                    subitem.NroSubitem = Convert.ToString(dr["NroSubitem"]);
                                    // Subitem values are kept as strings, so a DBNull becomes an
                                    // empty string rather than zero.
                                    subitem.MontoFob = Convert.ToString(dr["MontoFob"]);
                                    subitem.Cantidad =  Convert.ToString( dr["Cantidad"]);
                                    subitem.PrecioUnitario = Convert.ToString(dr["PrecioUnitario"]);
                                    subitem.Marca = Convert.ToString(dr["Marca"]);
                                    subitem.Modelo = Convert.ToString(dr["Modelo"]);
                                    subitem.Sufijos = Convert.ToString( dr["Sufijos"]);
                                    item.Subitems.Add(subitem);
                                }
                            }
                        }
                    }
                    return Result;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteDocumentosDA->ReporteDocumento");
                return null;
            }
        }

        /// <summary>
        /// True when at least one TipoDocumento row has this Id. An error also returns false, the
        /// same as "not found", so a caller that then inserts will fail on the insert.
        /// </summary>
        public static Boolean ExisteIdTipoDocumento(int id)
        {
            try 
            {
                using (var con = new SqlConnection(Configuracion.Connection))
                using (var comm = con.CreateCommand())
                {
                    con.Open();
                    comm.CommandText = "SELECT COUNT(*) FROM VELVANOR.dbo.TipoDocumento WHERE Id=@Id";
                    comm.Parameters.AddWithValue("@Id", id);
                    // COUNT(*) always returns exactly one row, so ExecuteScalar never yields null
                    // here.
                    return Convert.ToInt32( comm.ExecuteScalar()) > 0;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteDocumentosDA->ExisteIdDocumento");
                return false;
            }
        }

        /// <summary>
        /// True only when no Documentos row references the id. On error it returns false, so a
        /// failed check blocks deletion rather than allowing it.
        /// </summary>
        public static Boolean SePuedeEliminarIdTipoDocumento(int id)
        {
            try
            {
                using (var con = new SqlConnection(Configuracion.Connection))
                using (var comm = con.CreateCommand())
                {
                    con.Open();
                    comm.CommandText = "SELECT COUNT(*) FROM VELVANOR.dbo.Documentos WHERE TipoDocumentoId=@Id";
                    comm.Parameters.AddWithValue("@Id", id);
                    return Convert.ToInt32( comm.ExecuteScalar()) == 0;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteDocumentosDA->SePuedeEliminarIdTipoDocumento");
                return false;
            }
        }

        /// <summary>
        /// Inserts with a positional VALUES list and no column list, so the table must have exactly
        /// these three columns in the order Id, Nombre, CodigoMaria. A duplicate Id or any other
        /// failure is only shown and logged; the caller is not told.
        /// </summary>
        public static void InsertarTipoDocumento(TipoDocumento tipoDocumento)
        {
            try
            {
                using (var con = new SqlConnection(Configuracion.Connection))
                using (var comm = con.CreateCommand())
                {
                    con.Open();
                    comm.CommandText = "INSERT INTO VELVANOR.dbo.TipoDocumento VALUES (@Id,@Nombre,@CodigoMaria)";
                    comm.Parameters.AddWithValue("@Id", tipoDocumento.Id);
                    comm.Parameters.AddWithValue("@Nombre", tipoDocumento.Nombre);
                    comm.Parameters.AddWithValue("@CodigoMaria", tipoDocumento.CodigoMaria);
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteDocumentosDA->InsertarTipoDocumento");
            }
        }

        /// <summary>
        /// Updates by Id; when no row matches, nothing changes and nothing is reported.
        /// </summary>
        public static void EditarTipoDocumento(TipoDocumento tipoDocumento)
        {
            try
            {
                using (var con = new SqlConnection(Configuracion.Connection))
                using (var comm = con.CreateCommand())
                {
                    con.Open();
                    comm.CommandText = "UPDATE VELVANOR.dbo.TipoDocumento SET Nombre=@Nombre,CodigoMaria=@CodigoMaria WHERE Id=@Id";
                    comm.Parameters.AddWithValue("@Id", tipoDocumento.Id);
                    comm.Parameters.AddWithValue("@Nombre", tipoDocumento.Nombre);
                    comm.Parameters.AddWithValue("@CodigoMaria", tipoDocumento.CodigoMaria);
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteDocumentosDA->EditarTipoDocumento");
            }
        }

        /// <summary>
        /// Deletes by Id without consulting Documentos itself; call SePuedeEliminarIdTipoDocumento
        /// first, or any foreign key on Documentos will reject the delete and surface as an error
        /// message.
        /// </summary>
        public static void EliminarTipoDocumento(int id)
        {
            try
            {
                using (var con = new SqlConnection(Configuracion.Connection))
                using (var comm = con.CreateCommand())
                {
                    con.Open();
                    comm.CommandText = "DELETE FROM VELVANOR.dbo.TipoDocumento WHERE Id=@Id";
                    comm.Parameters.AddWithValue("@Id", id);
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "ReporteDocumentosDA->EliminarTipoDocumento");
            }
        }
    }
}
