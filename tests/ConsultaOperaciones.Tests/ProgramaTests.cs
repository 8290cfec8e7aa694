/*
 * Checks the program's start-up guards in a separate application domain for each case.
 * EnOtroDominio builds the domain from the current setup, optionally pointing it at a temporary
 * configuration file. It then passes a Sonda created inside that domain to the test's step and
 * unloads the domain when the step returns. The step's result is the text of the message box the
 * program showed, which each test compares with the expected warning.
 */
using System;
using System.IO;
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
        /// Runs Program.Main, or the connection to the history database, in its own application
        /// domain (its Application.Exit must not end the tests' windows) and answers the message
        /// box it shows.
        /// </summary>
        public class Sonda : MarshalByRefObject
        {
            public string Iniciar(string[] args)
            {
                // Form1 is used only to find the application's assembly, whose entry point is
                // invoked with the given arguments.
                return Responder(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            }

            public string Conectar()
            {
                // Only the connection named HISTORIAL is opened, so the configuration file given
                // to the domain decides what Configuracion.Conectar finds.
                return Responder(() => Configuracion.Conectar("HISTORIAL"));
            }

            private static string Responder(Action paso)
            {
                string texto = null;
                // Windows Forms needs an STA thread, and the timer created on it ticks only while
                // that thread pumps messages, as a modal message box does.
                var hilo = new Thread(() =>
                {
                    var temporizador = new System.Windows.Forms.Timer { Interval = 200 };
                    temporizador.Tick += (s, e) =>
                    {
                        // The open forms are copied to a list first because closing a form removes
                        // it from Application.OpenForms during the loop; with several forms, the
                        // last one read sets the text.
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            texto = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                            f.Close();
                        }
                    };
                    temporizador.Start();
                    paso();
                });
                hilo.SetApartmentState(ApartmentState.STA);
                hilo.Start();
                // Waits at most 60 seconds; the result stays null if no form was open on any tick.
                hilo.Join(60000);
                return texto;
            }
        }

        private static string Iniciar()
        {
            return EnOtroDominio(null, sonda => sonda.Iniciar(new[] { "1", "prueba" }));
        }

        /// <summary>Runs a step in a new application domain, with another configuration file if given.</summary>
        private static string EnOtroDominio(string configuracion, Func<Sonda, string> paso)
        {
            var setup = AppDomain.CurrentDomain.SetupInformation;
            if (configuracion != null) setup.ConfigurationFile = configuracion;
            // Apart from the configuration file, the new domain keeps the current domain's setup,
            // so it loads the same assemblies from the same base directory.
            var dominio = AppDomain.CreateDomain("licencia", null, setup);
            // Sonda derives from MarshalByRefObject, so the unwrapped object is a proxy and its
            // calls run inside the new domain.
            var sonda = (Sonda)dominio.CreateInstanceAndUnwrap(typeof(Sonda).Assembly.FullName, typeof(Sonda).FullName);
            string mensaje = paso(sonda);
            // Unloading drops the program's static state, so each call begins in a fresh domain.
            AppDomain.Unload(dominio);
            return mensaje;
        }

        [Fact]
        public void SinLicenciaAvisaYTermina()
        {
            Assert.Equal("Error en licencia, por favor ejecute el aplicativo de activacion de licencia.", Iniciar());
        }

        /// <summary>No connection settings for the history database, or an empty connection string, are told as such.</summary>
        [Fact]
        public void SinCadenaDeConexionAvisa()
        {
            string archivo = Path.Combine(Path.GetTempPath(), "ConsultaOperaciones-sin-conexion.config");
            // A missing HISTORIAL entry and an entry with an empty connection string must both
            // give the same message.
            foreach (string cadena in new[] { "", "<add name=\"HISTORIAL\" connectionString=\"\" />" })
            {
                File.WriteAllText(archivo, "<configuration><connectionStrings>" + cadena + "</connectionStrings></configuration>");
                Assert.Equal("Error Conectando con la Base de Datos \n La cadena de conexión HISTORIAL no puede estar vacía",
                    EnOtroDominio(archivo, sonda => sonda.Conectar()));
            }
            File.Delete(archivo);
        }

        [Fact]
        public void UnaSegundaInstanciaNoArranca()
        {
            // The test owns the mutex named ConsultaOperaciones while Main runs, and expects Main
            // to report that an instance is already started.
            using (var instancia = new Mutex(true, "ConsultaOperaciones"))
            {
                Assert.Equal("La aplicacion ya esta iniciada", Iniciar());
                // This thread owns the mutex, so it releases it before the using block disposes
                // it.
                instancia.ReleaseMutex();
            }
        }
    }
}
