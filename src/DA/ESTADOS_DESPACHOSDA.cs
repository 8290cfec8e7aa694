/*
 * Wraps the ESTADOS_DESPACHOS stored procedures for insert, update, delete, lookup by key and list
 * queries, converting between ESTADOS_DESPACHOS objects and command parameters or reader rows.
 * Every read path passes each result row through loadESTADOS_DESPACHOS, so the column names it
 * expects must match what the load procedures return. No state is kept between calls: each method
 * builds its own connection and command, runs one procedure with a ten-second timeout, and
 * releases both before returning. insert writes the new key back into the object it is given,
 * while the other methods leave their arguments unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.Entities;
using System.Data;

namespace Privenex.Consulta_Operaciones.DA
{
    /// <summary>
    /// Data access for ESTADOS_DESPACHOS rows through stored procedures. Every method opens its own
    /// connection and, on any exception, shows a message box and returns -1, null or false instead
    /// of throwing, so callers must check the result.
    /// </summary>
    public static class ESTADOS_DESPACHOSDA
    {
        
        #region Inserts 
        public static int insert(ESTADOS_DESPACHOS estados_despachos)
        {

            try
            {
                using (SqlConnection con = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;


                        cmd.CommandText = "sp_ESTADOS_DESPACHOSInsert";
                        cmd.CommandTimeout = 10;
                        // Declared as Output so the procedure can hand back the key it generated;
                        // its Value is read only after ExecuteNonQuery has run.
                        SqlParameter generadorID =cmd.Parameters.Add("@generadorid", SqlDbType.Int);
                        generadorID.Direction = ParameterDirection.Output;


                         cmd.Parameters.AddWithValue("@Creadopor",estados_despachos.Creadopor);
                         cmd.Parameters.AddWithValue("@Creadoel",estados_despachos.Creadoel);
                         cmd.Parameters.AddWithValue("@Modificadopor",estados_despachos.Modificadopor);
                         cmd.Parameters.AddWithValue("@Modificadoel",estados_despachos.Modificadoel);
                         cmd.Parameters.AddWithValue("@Nombre",estados_despachos.Nombre);
                         cmd.Parameters.AddWithValue("@notas",estados_despachos.notas);
                         // ReturnValue captures the integer from the procedure's RETURN statement,
                         // which the check below uses as a status code.
                         SqlParameter retorno = cmd.Parameters.Add("@Return", SqlDbType.Int);
                    retorno.Direction = ParameterDirection.ReturnValue;


                         cmd.ExecuteNonQuery();

                         // Any status above zero counts as failure; zero or a negative status
                         // falls through to reading the key.
                         if (Convert.ToInt32(retorno.Value) > 0){
                            return -1;
                            }
                            // If the procedure leaves the output parameter NULL, Convert.ToInt32
                            // throws here and the catch turns that into -1.
                            estados_despachos.generadorid = Convert.ToInt32(generadorID.Value);
                            return estados_despachos.generadorid;


                    }
                }

            }
            catch (Exception ex)
            {
				MessageBox.Show(ex.Message,"ESTADOS_DESPACHOSDA->ESTADOS_DESPACHOSInsert");
                return -1;
            }
        }
        #endregion 


        #region Updates 
        /// <summary>
        /// Sends every field, with generadorid identifying the row, to the update procedure and
        /// returns the affected-row count that ExecuteNonQuery reports. The catch also returns -1,
        /// which is the same value ExecuteNonQuery gives when the procedure turns row counting off.
        /// </summary>
        public static int update(ESTADOS_DESPACHOS estados_despachos)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.CommandText = "sp_ESTADOS_DESPACHOSUpdate";
                        cmd.CommandTimeout = 10;
                         cmd.Parameters.AddWithValue("@generadorid",estados_despachos.generadorid);
                         cmd.Parameters.AddWithValue("@Creadopor",estados_despachos.Creadopor);
                         cmd.Parameters.AddWithValue("@Creadoel",estados_despachos.Creadoel);
                         cmd.Parameters.AddWithValue("@Modificadopor",estados_despachos.Modificadopor);
                         cmd.Parameters.AddWithValue("@Modificadoel",estados_despachos.Modificadoel);
                         cmd.Parameters.AddWithValue("@Nombre",estados_despachos.Nombre);
                         cmd.Parameters.AddWithValue("@notas",estados_despachos.notas);
                        return cmd.ExecuteNonQuery();
                        }
                }
            }
            catch (Exception ex)
            {
				MessageBox.Show(ex.Message,"ESTADOS_DESPACHOSDA->ESTADOS_DESPACHOSUpDate");
                return -1;
            }
        }

        #endregion 



        #region SelectBy 
        public static List<ESTADOS_DESPACHOS> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Passes all seven values to sp_ESTADOS_DESPACHOSLoadDynamically and maps each returned
        /// row with loadESTADOS_DESPACHOS. The result is an empty list when nothing comes back and
        /// null only when an exception was caught. DateTime arguments are sent as SQL datetime, so
        /// a value such as default(DateTime) falls outside that type's range and ends in the catch.
        /// </summary>
        public static List<ESTADOS_DESPACHOS> selectBy(int generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, string nombre, string notas)
        {
            // Declared outside the try so that the finally block can reach it; it stays null if
            // the exception happens before ExecuteReader.
            SqlDataReader dr = null;
            try
            {
                  using (SqlConnection con = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        List<ESTADOS_DESPACHOS> list = new List<ESTADOS_DESPACHOS>();

                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.CommandText = "sp_ESTADOS_DESPACHOSLoadDynamically";
                        cmd.CommandTimeout = 10;
                          cmd.Parameters.AddWithValue("@generadorid", generadorid);
                          cmd.Parameters.AddWithValue("@Creadopor", creadopor);
                          cmd.Parameters.AddWithValue("@Creadoel", creadoel);
                          cmd.Parameters.AddWithValue("@Modificadopor", modificadopor);
                          cmd.Parameters.AddWithValue("@Modificadoel", modificadoel);
                          cmd.Parameters.AddWithValue("@Nombre", nombre);
                          cmd.Parameters.AddWithValue("@notas", notas);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            ESTADOS_DESPACHOS estados_despachos = loadESTADOS_DESPACHOS(dr);
                            list.Add(estados_despachos);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
				MessageBox.Show(ex.Message,"ESTADOS_DESPACHOSDA->SelectBy");
                return null;
            }
            finally
            {
                // Runs on both the return path and the catch path, closing the reader whenever one
                // was opened.
                if (dr != null) dr.Close();
            }
        }
        #endregion


        #region SelectAll 
        /// <summary>
        /// Uses the same read loop as selectBy but sends no parameters, so every row the LoadAll
        /// procedure returns is mapped. An empty table gives an empty list and an error gives null.
        /// </summary>
        public static List<ESTADOS_DESPACHOS> selectAll()
        {
             SqlDataReader dr = null;
            try
            {
                  using (SqlConnection con = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        List<ESTADOS_DESPACHOS> list = new List<ESTADOS_DESPACHOS>();

                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.CommandText = "sp_ESTADOS_DESPACHOSLoadAll";
                        cmd.CommandTimeout = 10;
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            ESTADOS_DESPACHOS estados_despachos = loadESTADOS_DESPACHOS(dr);
                            list.Add(estados_despachos);
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
				MessageBox.Show(ex.Message,"ESTADOS_DESPACHOSDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null) dr.Close();
            }

        }
        #endregion 



        #region Deletes 
        /// <summary>
        /// Deletes by key and returns the affected-row count from ExecuteNonQuery, or -1 after
        /// showing the error.
        /// </summary>
        public static int DeleteById(int generadorid)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_ESTADOS_DESPACHOSDelete"; 
                        cmd.CommandTimeout=10;
                        cmd.Parameters.AddWithValue("@generadorid",generadorid);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
				MessageBox.Show(ex.Message,"ESTADOS_DESPACHOSDA->ESTADOS_DESPACHOSDeleteById");
                return -1;
            }
        }

        #endregion 



        #region SelectByPrimaryKey 
        /// <summary>
        /// Maps only the first row the primary-key procedure returns and ignores any further rows.
        /// Null is returned both when no row matches and when an exception was caught, so a null
        /// result alone does not show that the key is absent.
        /// </summary>
        public static ESTADOS_DESPACHOS selectById(int generadorid)
        {
             SqlDataReader dr = null;
            try
            {
                  using (SqlConnection con = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();

                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.CommandText = "sp_ESTADOS_DESPACHOSLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@generadorid",generadorid);

                        dr = cmd.ExecuteReader();
                        if(dr.Read())
                        {
                             return loadESTADOS_DESPACHOS(dr);
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
				MessageBox.Show(ex.Message,"ESTADOS_DESPACHOSDA->ESTADOS_DESPACHOS");
                return null;
            }
            finally
            {
                if (dr != null) dr.Close();
            }

        }




        /// <summary>
        /// Runs the same primary-key procedure as selectById but only checks whether a first row
        /// exists, without mapping it. False is returned both for a missing key and after a caught
        /// exception.
        /// </summary>
        public static bool existById(int generadorid)
        {
            SqlDataReader dr = null;
            try
            {
                  using (SqlConnection con = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        con.Open();

                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.CommandText = "sp_ESTADOS_DESPACHOSLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@generadorid", generadorid);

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
                MessageBox.Show(ex.Message, "ESTADOS_DESPACHOSDA->ESTADOS_DESPACHOS");
                return false;
            }
            finally
            {
                if (dr != null) dr.Close();
            }

        }
        #endregion 


        #region load Function 
        /// <summary>
        /// Builds one entity from the reader's current row, so the caller must already have called
        /// Read and received true. Each of the seven columns is looked up by name, so a result set
        /// missing any of them throws IndexOutOfRangeException. A DBNull column is skipped, leaving
        /// that property at whatever the ESTADOS_DESPACHOS constructor set.
        /// </summary>
        public static ESTADOS_DESPACHOS loadESTADOS_DESPACHOS(SqlDataReader dr)
        {
            ESTADOS_DESPACHOS estados_despachos = new ESTADOS_DESPACHOS();
            if(!Convert.IsDBNull(dr["generadorid"])) estados_despachos.generadorid=Convert.ToInt32(dr["generadorid"]);
              // Creadopor and Modificadopor are read as decimal, matching the decimal parameters
              // selectBy takes for them.
              if(!Convert.IsDBNull(dr["Creadopor"]))estados_despachos.Creadopor= Convert.ToDecimal(dr["Creadopor"]);
              if(!Convert.IsDBNull(dr["Creadoel"]))estados_despachos.Creadoel= Convert.ToDateTime(dr["Creadoel"]);
              if(!Convert.IsDBNull(dr["Modificadopor"]))estados_despachos.Modificadopor= Convert.ToDecimal(dr["Modificadopor"]);
              if(!Convert.IsDBNull(dr["Modificadoel"]))estados_despachos.Modificadoel= Convert.ToDateTime(dr["Modificadoel"]);
              if(!Convert.IsDBNull(dr["Nombre"]))estados_despachos.Nombre= dr["Nombre"].ToString();
              if(!Convert.IsDBNull(dr["notas"]))estados_despachos.notas= dr["notas"].ToString();
            return estados_despachos;
        }
        #endregion 
    }
}
