using System.Configuration;

namespace Privenex.DamNet
{
    public enum Tipos
    {
        NET
    }

    public class DatosConexionNet
    {
        public Tipos Tipo { get; set; }
        public string ConnectionStringNet { get; set; }
    }

    /// <summary>
    /// Connection data of each entity, from the connectionStrings section of App.config.
    /// </summary>
    public class DamNetMain
    {
        /// <summary>
        /// Returns null when the entity has no connection string.
        /// </summary>
        public DatosConexionNet getDatosConexion(string entidad)
        {
            ConnectionStringSettings cadena = ConfigurationManager.ConnectionStrings[entidad];
            if (cadena == null) return null;
            DatosConexionNet datos = new DatosConexionNet();
            datos.Tipo = Tipos.NET;
            datos.ConnectionStringNet = cadena.ConnectionString;
            return datos;
        }
    }
}
