/*
 * Finds two backup folder paths, and the database version decides where they are configured. Below
 * version 3.0 they come from an INI file under the common application-data folder; from 3.0 on
 * they come from the appSettings of a service executable's configuration. A missing second setting
 * becomes an empty string, but a missing first setting throws to the caller. Each call queries the
 * database again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Privenex.EnviarPdf;
using System.Configuration;

namespace Privenex.Consulta_Operaciones
{
    public class RETHelper
    {
        /// <summary>
        /// Reads the first row of the VersionBD procedure and parses its Version column. An empty
        /// result makes the column access throw. The string must have at least major and minor
        /// parts, such as "2.9", or the Version constructor throws.
        /// </summary>
        private static Version ObtenerVersionBD()
        {
            using (var con = new SqlConnection(Configuracion.Connection))
            using (var com = new SqlCommand("VersionBD", con))
            {
                con.Open();
                com.CommandType = CommandType.StoredProcedure;
                using (var dr = com.ExecuteReader())
                {
                    dr.Read();
                    string version =  Convert.ToString(dr["Version"]);
                    return new Version(version);
                }
            }

        }

        public static void ObtenerPathRets(out string pathRets1, out string pathRets2)
        {
            Version v = new Version(3, 0);
            // Versions compare part by part: "2.9" is below 3.0 and takes the INI branch, while
            // "3.0" or "3.1.2" take the config branch.
            if (ObtenerVersionBD() < v)
            {
                string pathConfigIni = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Velvanor\SIM-UP\Config.ini");
                var iniSimup = new IniFile(pathConfigIni);
                pathRets1 = iniSimup.Read("RUTA_BACKUP", "Opciones");
                pathRets2 = iniSimup.Read("RUTA_BACKUP2", "Opciones");
            }
            else 
            {
                string pathConfigExe = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Velvanor\ProcesoRETServidor\ProcesoRETServicio.exe");
                // OpenExeConfiguration opens the file named by this path plus ".config" and does
                // not run the executable.
                var config = ConfigurationManager.OpenExeConfiguration(pathConfigExe);
                pathRets1 = config.AppSettings.Settings["RutaCarpetaBackup"].Value;
                try
                {
                    // A missing key gives a null setting, so .Value throws and the catch turns
                    // that into an empty path.
                    pathRets2 = config.AppSettings.Settings["RutaCarpetaBackup2"].Value;
                }
                catch (Exception e) 
                {
                    pathRets2 = "";
                }
            }
        }
    }
}
