// Stand-in for the maker's RegenerarTxtMaria.exe, which the program starts with Process.Start("RegenerarTxtMaria.exe", despacho) (src/Form1.Botones.cs, PopupMenuRegenerarTransferenciaMaria).
// It only records what it was handed: the command line arguments, joined by one space, appended
// as one line to RegenerarTxtMaria.recibido.txt next to this exe; then it exits 0.
using System;
using System.IO;

namespace RegenerarTxtMaria
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Mono runs an exe whose path has Windows backslashes (as the program builds it) but
            // then reports that same text as the assembly location; on Unix the backslashes are
            // turned into slashes so the record lands next to the exe.
            string exe = typeof(Program).Assembly.Location;
            if (Path.DirectorySeparatorChar == '/') exe = exe.Replace('\\', '/');
            string carpeta = Path.GetDirectoryName(exe);
            string archivo = Path.Combine(carpeta, "RegenerarTxtMaria.recibido.txt");
            File.AppendAllText(archivo, string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
