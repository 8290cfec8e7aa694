/*
 * Writes and reads per-user string settings under the registry path used by VB and VBA program
 * settings, and reads a machine-wide output folder with a fixed fallback. Each method opens its
 * key, performs one value access and closes the key.
 */
using System;
using System.Net.Sockets;
using System.Net.Mail;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace Privenex.Consulta_Operaciones
{
    class Registro
    {
        public static void SaveSetting(string appName, string section, string key, string setting)
        {
            // CreateSubKey opens the key or creates the whole path if it is missing, so saving
            // works on a first run.
            RegistryKey key2 = Registry.CurrentUser.CreateSubKey(@"Software\VB and VBA Program Settings\" + appName + @"\" + section);
            key2.SetValue(key, setting);
            key2.Close();
        }

        public static string GetSettingVB(string appName, string section, string key, string sDefault)
        {
            RegistryKey key2 = Registry.CurrentUser.OpenSubKey(@"Software\VB and VBA Program Settings\" + appName + @"\" + section);
            string str = sDefault;
            // If the section key does not exist, sDefault is returned unchanged.
            if (key2 != null)
            {
                // A missing value inside an existing key also yields sDefault, through the default
                // argument of GetValue.
                str = (string)key2.GetValue(key, sDefault);
                key2.Close();
            }
            return str;
        }
        public static string GetValorKitMariaOut()
        {
            String carpeta = null;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\SIF America\KITMaria");
            if (key != null)
            {
                carpeta = (String)key.GetValue("KITOUT");
                key.Close();
            }
            // This fallback covers both a missing KITMaria key and a key that lacks a KITOUT
            // value.
            if (carpeta == null)
            {
                carpeta = "c:\\SINTIA_UPDATE\\";
            }
            return carpeta;
        }


    }
}
