/*
 * Starts the query application only when no other process holds the named mutex, then checks the
 * license through a COM object created from its ProgID. If the check passes and exactly two
 * arguments were given, it stores the user id and name in public static fields and runs Form1.
 */
using System;
using System.Windows.Forms;

namespace Privenex.Consulta_Operaciones
{
    static class Program
    {
        //Id DE LA EMPRESA
        public static int IdEmpresa = 1;
        //Id DEL Usuario
        public static int IdUsuario = 1;
        public static String NombreUsuario = "-";
        public static String NombreEmpresa = "-";
        
        [STAThread]
        static void Main(string[] args)
        {

            bool firstInstance;
            // Requesting initial ownership sets firstInstance to true only when this call created
            // the mutex, so a second launch gets false and shows the warning at the end.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, "ConsultaOperaciones", out firstInstance);

            if (firstInstance)
            {
                //VALIDO LA VIGENCIA DE LA LICENCIA
                try
                {
                    Boolean lv_Vigencia;
                    // If the ProgID is not registered this returns null, and CreateInstance then
                    // throws, which lands in the catch with the same message.
                    Type mitype = Type.GetTypeFromProgID("alphadll2.cls_main");
                    object o = Activator.CreateInstance(mitype);

                    object[] args1 = { "7" };
                    // The result is cast to Boolean, so a non-boolean return throws and is handled
                    // by the catch.
                    lv_Vigencia = (Boolean)mitype.InvokeMember("csys_validate",
                                       System.Reflection.BindingFlags.InvokeMethod, null, o, args1);
                    if (lv_Vigencia == false)
                    {
                        MessageBox.Show("Error en licencia, por favor ejecute el aplicativo de activacion de licencia.", "Consulta de Operaciones");
                        Application.Exit();
                        // No message loop is running yet, so this return is what ends Main.
                        return;
                    }
                } //cierro try
                catch (Exception)
                {
                    MessageBox.Show("Error en licencia, por favor ejecute el aplicativo de activacion de licencia.", "Consulta de Operaciones");
                    Application.Exit();
                    return;
                }//cierro catch



                if (args.Length == 2)
                {
                    System.Console.WriteLine(args.Length);
                    System.Windows.Forms.Application.EnableVisualStyles();
                    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                    // For example, arguments "15 admin" give IdUsuario 15 and NombreUsuario
                    // "admin"; a non-numeric first argument makes Convert.ToInt32 throw
                    // FormatException.
                    IdUsuario = Convert.ToInt32(args[0]);
                    NombreUsuario = args[1];
                    Application.Run(new Form1());
                    // This runs only after Run returns, when Form1 closes.
                    mutex.ReleaseMutex();
                }
                else
                {
                    MessageBox.Show("La aplicacion no recibio los parametros esperados", "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                MessageBox.Show("La aplicacion ya esta iniciada", "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
