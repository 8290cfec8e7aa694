using System;
using System.IO;

namespace Privenex.EnviarPdf
{
    /// <summary>
    /// Reads keys of an INI file ([Seccion] and Clave=Valor lines).
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The value of the key in the section; empty when the file, section or key is missing.
        /// </summary>
        public string Read(string clave, string seccion)
        {
            if (!File.Exists(path)) return "";
            string actual = null;
            foreach (string linea in File.ReadAllLines(path))
            {
                string texto = linea.Trim();
                if (texto.StartsWith("[") && texto.EndsWith("]"))
                    actual = texto.Substring(1, texto.Length - 2);
                else if (string.Equals(actual, seccion, StringComparison.OrdinalIgnoreCase) && texto.Contains("="))
                {
                    int igual = texto.IndexOf('=');
                    if (string.Equals(texto.Substring(0, igual).Trim(), clave, StringComparison.OrdinalIgnoreCase))
                        return texto.Substring(igual + 1).Trim();
                }
            }
            return "";
        }
    }
}
