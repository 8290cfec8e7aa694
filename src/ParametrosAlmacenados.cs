/*
 * Exposes four stored parameters as static properties that read and write through Registro under
 * the section "Parametros", passing the running executable's file name as the application
 * argument. Nothing is cached: every get and set goes straight to Registro.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Privenex.Consulta_Operaciones
{
    class ParametrosAlmacenados
    {
        /// <summary>
        /// Recomputed on every access from the main module's path, keeping only the file name with
        /// its extension.
        /// </summary>
        private static string appName { get { return Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName); } }


        public static string UsuarioPsad
        {
            get { return Registro.GetSettingVB(appName, "Parametros", "UsuarioPsad", ""); }
            set { Registro.SaveSetting(appName, "Parametros", "UsuarioPsad", value); }
        }
        public static string PasswordPsad
        {
            get { return Registro.GetSettingVB(appName, "Parametros", "PasswordPsad", ""); }
            set { Registro.SaveSetting(appName, "Parametros", "PasswordPsad", value); }
        }
        public static String Desde
        {
            // When nothing is stored, the default is one month before the current moment,
            // formatted as a short date in the current culture.
            get { return Registro.GetSettingVB(appName, "Parametros", "Desde", DateTime.Now.AddMonths(-1).ToShortDateString()); }
            set { Registro.SaveSetting(appName, "Parametros", "Desde", value); }
        }
        public static int FechaInicial
        {
            // The stored string is converted with Convert.ToInt32 outside any try, so a
            // non-numeric value throws to the caller; an absent value gives 0.
            get { return Convert.ToInt32(Registro.GetSettingVB(appName, "Parametros", "FechaInicial", "0")); }
            set { Registro.SaveSetting(appName, "Parametros", "FechaInicial", value.ToString()); }
        }
    }
}
