// Stand-in for the maker's GenerarTXTEspecial.exe, which the program starts from Documents\Privenex 2000\Sim-up\ with the despacho as argument (src/Form1.Botones.cs, gridControl1_KeyDown_1, F8).
// It only records what it was handed: the command line arguments, joined by one space, appended
// as one line to GenerarTXTEspecial.recibido.txt next to this exe; then it exits 0.
using System;
using System.IO;

namespace GenerarTXTEspecial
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
            string archivo = Path.Combine(carpeta, "GenerarTXTEspecial.recibido.txt");
            File.AppendAllText(archivo, string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
