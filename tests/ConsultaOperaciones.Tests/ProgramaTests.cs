using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones;
using Xunit;

namespace ConsultaOperaciones.Tests
{
    public class ProgramaTests
    {
        /// <summary>
        /// Runs Program.Main in its own application domain (its Application.Exit must not end the
        /// tests' windows) and answers the message box it shows.
        /// </summary>
        public class Sonda : MarshalByRefObject
        {
            public string Iniciar(string[] args)
            {
                string texto = null;
                var hilo = new Thread(() =>
                {
                    var temporizador = new System.Windows.Forms.Timer { Interval = 200 };
                    temporizador.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            texto = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                            f.Close();
                        }
                    };
                    temporizador.Start();
                    typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args });
                });
                hilo.SetApartmentState(ApartmentState.STA);
                hilo.Start();
                hilo.Join(60000);
                return texto;
            }
        }

        private static string Iniciar()
        {
            var dominio = AppDomain.CreateDomain("licencia", null, AppDomain.CurrentDomain.SetupInformation);
            var sonda = (Sonda)dominio.CreateInstanceAndUnwrap(typeof(Sonda).Assembly.FullName, typeof(Sonda).FullName);
            string mensaje = sonda.Iniciar(new[] { "1", "prueba" });
            AppDomain.Unload(dominio);
            return mensaje;
        }

        [Fact]
        public void SinLicenciaAvisaYTermina()
        {
            Assert.Equal("Error en licencia, por favor ejecute el aplicativo de activacion de licencia.", Iniciar());
        }

        [Fact]
        public void UnaSegundaInstanciaNoArranca()
        {
            using (var instancia = new Mutex(true, "ConsultaOperaciones"))
            {
                Assert.Equal("La aplicacion ya esta iniciada", Iniciar());
                instancia.ReleaseMutex();
            }
        }
    }
}
