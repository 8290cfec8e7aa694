using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.DA
{
    /// <summary>
    /// This is a stateless static class. Each call opens and disposes its own connection from
    /// Configuracion.Connection, so nothing is shared between calls.
    /// </summary>
    public static class RESPONSABLESDA
    {
        #region External Methods
        #region Insert
        /// <summary>
        /// Metodo encargado de insertar un registro en la tabla RESPONSABLES de la base de datos
        /// </summary>
        /// <param name="responsables">Entidad con los datos a guardar</param>
        /// <returns>El identificador del registro insertado o -1 en caso de Error</returns>
        public static int insert(RESPONSABLES responsables)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        // The connection opens before the command is configured. Both are disposed
                        // by their using blocks whether the method returns normally or through the
                        // catch.
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_RESPONSABLESInsert";
                        // A 10 second timeout is used for every procedure in this class. A slower
                        // query ends up in the catch block and returns the error value.
                        cmd.CommandTimeout = 10;
                        // The procedure fills this output parameter with the generated key. Its
                        // value is read only after ExecuteNonQuery has finished.
                        SqlParameter generadorid = cmd.Parameters.Add("@generadorid", SqlDbType.Int);
                        generadorid.Direction = ParameterDirection.Output;
                        cmd.Parameters.AddWithValue("@Creadopor", responsables.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", responsables.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", responsables.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", responsables.Modificadoel);
                        cmd.Parameters.AddWithValue("@Nombre", responsables.Nombre);
                        cmd.Parameters.AddWithValue("@notas", responsables.notas);
                        // A ReturnValue parameter picks up the procedure's RETURN status. It is
                        // separate from the output key and from the row count.
                        SqlParameter retorno = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        retorno.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();
                        // A positive return value from the procedure means the insert failed, so
                        // -1 is returned and the output id is not read. Zero or a negative value
                        // counts as success.
                        if (Convert.ToInt32(retorno.Value) > 0)
                        {
                            return -1;
                        }
                        // The new key is written back into the entity the caller passed in, as
                        // well as being returned, so the caller's object carries its database id
                        // from here on.
                        responsables.generadorid = Convert.ToInt32(generadorid.Value);
                        return responsables.generadorid;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown in a message box instead of being rethrown, so this class must
                // run on a thread that can show UI. Callers only see the -1 or null return value.
                MessageBox.Show(e.Message, "RESPONSABLESDA->RESPONSABLESInsert");
                return -1;
            }
        }


        #endregion

        #region Update
        /// <summary>
        /// Metodo encargado de actualizar un registro en la tabla RESPONSABLES
        /// </summary>
        /// <param name="responsables">Entidad con los datos a actualizar</param>
        /// <returns>-1 en caso de Error</returns>
        public static int update(RESPONSABLES responsables)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_RESPONSABLESUpdate";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@generadorid", responsables.generadorid);
                        cmd.Parameters.AddWithValue("@Creadopor", responsables.Creadopor);
                        cmd.Parameters.AddWithValue("@Creadoel", responsables.Creadoel);
                        cmd.Parameters.AddWithValue("@Modificadopor", responsables.Modificadopor);
                        cmd.Parameters.AddWithValue("@Modificadoel", responsables.Modificadoel);
                        cmd.Parameters.AddWithValue("@Nombre", responsables.Nombre);
                        cmd.Parameters.AddWithValue("@notas", responsables.notas);

                        // This returns the affected row count. 0 means no row matched generadorid,
                        // which is different from the -1 used for an exception, so callers must
                        // handle the two cases separately.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "RESPONSABLESDA->RESPONSABLESUpDate");
                return -1;
            }
        }
        #endregion


        #region SelectBy
        /// <summary>
        /// Metodo encargado de leer una o varias RESPONSABLESs
        /// de la base de datos y lo retorna en un Listado de RESPONSABLESs.
        /// </summary>
        /// <param name="id1">Primer identificador de la RESPONSABLES a buscar</param>
        /// <param name="id2">Segundo identificador de la RESPONSABLES a buscar</param>
        /// <returns>El Listado de RESPONSABLESs con los datos obtenidos de la base de datos o null en caso de Error</returns>
        public static List<RESPONSABLES> selectBy(int id1, int id2)
        {
            return null;
        }
        /// <summary>
        /// Metodo encargado de leer una o varias RESPONSABLESs
        /// de la base de datos y lo retorna en un Listado de RESPONSABLESs.
        /// </summary>
        /// <param name="generadorid">Identificador de la RESPONSABLES a buscar</param>
        /// <param name="creadopor">Identificador de la RESPONSABLES a buscar</param>
        /// <param name="creadoel">Identificador de la RESPONSABLES a buscar</param>
        /// <param name="modificadopor">Identificador de la RESPONSABLES a buscar</param>
        /// <param name="modificadoel">Identificador de la RESPONSABLES a buscar</param>
        /// <param name="nombre">Identificador de la RESPONSABLES a buscar</param>
        /// <param name="notas">Identificador de la RESPONSABLES a buscar</param>
        /// <returns>El Listado de RESPONSABLESs con los datos obtenidos de la base de datos o null en caso de Error</returns>
        public static List<RESPONSABLES> selectBy(int generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, string nombre, string notas)
        {
            // The reader is declared outside the try so the finally block can close it even when
            // reading throws partway through the loop.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        // The list is created only after the connection opens. An error returns
                        // null rather than a partial list, while a query with no matches returns
                        // an empty list.
                        List<RESPONSABLES> RESPONSABLESCollection = new List<RESPONSABLES>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_RESPONSABLESLoadDynamically";
                        cmd.CommandTimeout = 10;
                        // Every filter value is always sent, including defaults such as 0,
                        // DateTime.MinValue or null strings. How each one narrows the result is
                        // decided inside sp_RESPONSABLESLoadDynamically.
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
                            RESPONSABLES responsables = loadRESPONSABLES(dr);
                            RESPONSABLESCollection.Add(responsables);
                        }
                        return RESPONSABLESCollection;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "RESPONSABLESDA->SelectBy");
                return null;
            }
            finally
            {
                // The reader can still be null if Open or ExecuteReader threw before it was
                // assigned, so this check guards the Close call.
                if (dr != null)
                    dr.Close();
            }
        }
        #endregion

        #region SelectAll
        /// <summary>
        /// Metodo encargado de leer todo las RESPONSABLESs
        /// de la base de datos y lo retorna en un Listado de RESPONSABLESs.
        /// </summary>
        /// <returns>El Listado de RESPONSABLESs con los datos obtenidos de la base de datos o null en caso de Error</returns>
        public static List<RESPONSABLES> selectAll()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<RESPONSABLES> RESPONSABLESCollection = new List<RESPONSABLES>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_RESPONSABLESLoadAll";
                        cmd.CommandTimeout = 10;

                        dr = cmd.ExecuteReader();

                        while (dr.Read())
                        {
                            RESPONSABLES responsables = loadRESPONSABLES(dr);
                            RESPONSABLESCollection.Add(responsables);
                        }
                        return RESPONSABLESCollection;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "RESPONSABLESDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }
        #endregion

        #region DeleteById
        /// <summary>
        /// Metodo encargado de eliminar un registro de la tabla RESPONSABLESs
        /// de la base de datos.
        /// </summary>
        /// <param name="generadorid">Identificador de la RESPONSABLES a eliminar</param>
        /// <returns>-1 en caso de Error</returns>
        public static int DeleteById(int generadorid)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_RESPONSABLESDelete";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@generadorid", generadorid);

                        // The affected row count is returned. 0 means nothing was deleted, for
                        // example when the id does not exist, and -1 means an exception was shown.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "RESPONSABLESDA->RESPONSABLESDeleteById");
                // -1 is kept apart from the row counts that ExecuteNonQuery can return, which are
                // 0 or more.
                return -1;
            }
        }
        #endregion

        #region SelectById
        /// <summary>
        /// Metodo encargado de consultar un registro de la tabla RESPONSABLESs
        /// de la base de datos.
        /// </summary>
        /// <param name="generadorid">Identificador de la RESPONSABLES a consultar</param>
        /// <returns>Entidad con los datos obtenidos de la base de datos o null en caso de Error</returns>
        public static RESPONSABLES selectById(int generadorid)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_RESPONSABLESLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@generadorid", generadorid);

                        dr = cmd.ExecuteReader();

                        // Only the first row is mapped, and any further rows are ignored. With no
                        // rows the method returns null, the same as on error, so null cannot be
                        // read as "not found" alone.
                        if (dr.Read())
                        {
                            return loadRESPONSABLES(dr);
                        }
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "RESPONSABLESDA->RESPONSABLES");
                return null;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }
        #endregion

        #region Exist
        /// <summary>
        /// Metodo encargado de consultar existencia de un registro de la tabla RESPONSABLESs
        /// de la base de datos.
        /// </summary>
        /// <param name="generadorid">Identificador de la RESPONSABLES a consultar</param>
        /// <returns>true si existe la entidad consultada o false en caso de error</returns>
        public static bool existById(int generadorid)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(Configuracion.Connection))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        // This reuses the same procedure as selectById, so both methods agree on
                        // what counts as a match for a given generadorid.
                        cmd.CommandText = "sp_RESPONSABLESLoadByPrimaryKey";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@generadorid", generadorid);

                        dr = cmd.ExecuteReader();

                        // Only the presence of a first row matters here. No columns are read and
                        // nothing is mapped.
                        if (dr.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "RESPONSABLESDA->RESPONSABLES");
                return false;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }
        #endregion

        # endregion

        #region Internal Methods
        /// <summary>
        /// Metodo encargado de mapear un objeto SqlDateReader a un objeto de la capa de Entidades el cual trae los datos de la tabla RESPONSABLESs
        /// </summary>
        /// <param name="dr">Resultado de la consulta a la tabla RESPONSABLESs </param>
        /// <returns>Entidad con los datos de la tabla RESPONSABLESs</returns>
        public static RESPONSABLES loadRESPONSABLES(SqlDataReader dr)
        {
            RESPONSABLES responsables = new RESPONSABLES();
            // Each column is copied only when it is not DBNull. A NULL column leaves the entity's
            // default value in place, so a NULL and a default value look the same once loaded.
            if (!Convert.IsDBNull(dr["generadorid"]))
                responsables.generadorid = Convert.ToInt32(dr["generadorid"]);
            if (!Convert.IsDBNull(dr["Creadopor"]))
                responsables.Creadopor = Convert.ToDecimal(dr["Creadopor"]);
            if (!Convert.IsDBNull(dr["Creadoel"]))
                responsables.Creadoel = Convert.ToDateTime(dr["Creadoel"]);
            if (!Convert.IsDBNull(dr["Modificadopor"]))
                responsables.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]);
            if (!Convert.IsDBNull(dr["Modificadoel"]))
                responsables.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]);
            // Text columns go through ToString(). With the DBNull check above, a NULL Nombre stays
            // at the entity default rather than becoming an empty string.
            if (!Convert.IsDBNull(dr["Nombre"]))
                responsables.Nombre = dr["Nombre"].ToString();
            if (!Convert.IsDBNull(dr["notas"]))
                responsables.notas = dr["notas"].ToString();
            return responsables;
        }

        #endregion

    }
}
