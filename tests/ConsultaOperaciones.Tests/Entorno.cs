using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using Privenex.Consulta_Operaciones;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ConsultaOperaciones.Tests
{
    /// <summary>
    /// Test helpers: one UI thread for every window (as the program has), the sample data loaded
    /// through the SQL Server stand-in, answers to the dialogs the program opens, and access to
    /// Form1's controls by name.
    /// </summary>
    public static class Entorno
    {
        private static readonly object candado = new object();
        private static Form marshal;
        private static bool datosCargados;
        private static readonly List<Func<Form, bool>> respuestas = new List<Func<Form, bool>>();
        private static Exception errorRespuesta;

        /// <summary>Texts of the message boxes shown (and closed) since the last Ejecutar.</summary>
        public static readonly List<string> Mensajes = new List<string>();

        /// <summary>
        /// Runs the action on the UI thread; each form of type T opened meanwhile is handed to
        /// the answer given with Responder, and message boxes are closed and recorded.
        /// </summary>
        public static void Ejecutar(Action accion)
        {
            Preparar();
            Exception error = null;
            marshal.Invoke(new Action(() =>
            {
                Mensajes.Clear();
                Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
                var temporizador = new System.Windows.Forms.Timer { Interval = 150 };
                temporizador.Tick += (s, e) => Atender();
                temporizador.Start();
                try { accion(); }
                catch (Exception ex) { error = ex; }
                finally { temporizador.Stop(); respuestas.Clear(); }
            }));
            error = error ?? errorRespuesta;
            errorRespuesta = null;
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>When a form of type T opens during the next Ejecutar, run the answer on it.</summary>
        public static void Responder<T>(Action<T> respuesta) where T : Form
        {
            respuestas.Add(f =>
            {
                if (!(f is T) || !f.Visible) return false;
                Contestar(f, () => respuesta((T)f));
                return true;
            });
        }

        /// <summary>Answers the next common dialog (save file, browse folder) of the next Ejecutar.</summary>
        public static void ResponderDialogo(Action<Form> respuesta)
        {
            respuestas.Add(f =>
            {
                if (f.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm" || !f.Visible) return false;
                Contestar(f, () => respuesta(f));
                return true;
            });
        }

        /// <summary>
        /// Runs an answer in the form's own message loop, so the timer keeps closing the message
        /// boxes the answer may open; an error is rethrown by Ejecutar.
        /// </summary>
        private static void Contestar(Form f, Action respuesta)
        {
            f.BeginInvoke(new Action(() =>
            {
                try { respuesta(); }
                catch (Exception ex) { errorRespuesta = ex; }
            }));
        }

        private static void Atender()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    FieldInfo campo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Mensajes.Add(campo != null ? (string)campo.GetValue(f) : f.Text);
                    f.Close();
                    continue;
                }
                foreach (var respuesta in respuestas.ToList())
                {
                    if (respuesta(f)) { respuestas.Remove(respuesta); break; }
                }
            }
        }

        private static void Preparar()
        {
            lock (candado)
            {
                if (marshal != null) return;
                // The program is made for Argentina: its dates are written and read as dd/MM/yyyy.
                CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("es-AR");
                var listo = new ManualResetEvent(false);
                var hilo = new Thread(() =>
                {
                    marshal = new Form { ShowInTaskbar = false };
                    var h = marshal.Handle;
                    listo.Set();
                    Application.Run();
                });
                hilo.SetApartmentState(ApartmentState.STA);
                hilo.IsBackground = true;
                hilo.Start();
                listo.WaitOne();
                if (!datosCargados)
                {
                    Configuracion.Conectar("HISTORIAL");
                    CargarMuestras();
                    datosCargados = true;
                }
            }
        }

        /// <summary>Reloads the sample data (tests/data/muestras.sql) as one batch.</summary>
        public static void CargarMuestras()
        {
            string sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "muestras.sql"));
            using (var con = new SqlConnection(Configuracion.Connection))
            using (var cmd = new SqlCommand(sql, con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A single value through the stand-in, for checking what the program stored; the
        /// values are passed as the parameters @p0, @p1, ...</summary>
        public static object Consultar(string sql, params object[] valores)
        {
            Preparar();
            using (var con = new SqlConnection(Configuracion.Connection))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Creates and shows Form1 as Program does once past the licence check, with the stored
        /// period (preset "semana" keeps the stored Desde) starting at the sample data's first year.
        /// </summary>
        public static Form1 AbrirForm1()
        {
            ParametrosAlmacenados.FechaInicial = 1;
            ParametrosAlmacenados.Desde = "01/01/2025";
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Processes the window messages until the condition holds (at most the given time).</summary>
        public static bool Esperar(Func<bool> condicion, int milisegundos = 5000)
        {
            var limite = DateTime.Now.AddMilliseconds(milisegundos);
            while (!condicion() && DateTime.Now < limite)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condicion();
        }

        private const BindingFlags Todo = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>A field of the object (declared in its class or a base class), e.g. a control of Form1.</summary>
        public static T Campo<T>(object objeto, string nombre)
        {
            for (Type t = objeto.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo campo = t.GetField(nombre, Todo);
                if (campo != null) return (T)campo.GetValue(objeto);
            }
            throw new MissingFieldException(objeto.GetType().Name, nombre);
        }

        /// <summary>Calls a method of the object, e.g. a control's OnKeyPress as a key press does.</summary>
        public static object Llamar(object objeto, string metodo, params object[] argumentos)
        {
            for (Type t = objeto.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(Todo).FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length == argumentos.Length);
                if (m != null) return m.Invoke(objeto, argumentos);
            }
            throw new MissingMethodException(objeto.GetType().Name, metodo);
        }

        /// <summary>Raises an event of the object with every handler joined to it.</summary>
        public static void Disparar(object objeto, string evento, EventArgs argumentos)
        {
            var delegado = Campo<Delegate>(objeto, evento);
            if (delegado != null) delegado.DynamicInvoke(objeto, argumentos);
        }

        /// <summary>The row handle of the first row whose field holds the value; -1 if none.</summary>
        public static int Fila(GridView grilla, string campo, object valor)
        {
            for (int h = 0; h < grilla.DataRowCount; h++)
                if (Equals(grilla.GetRowCellValue(h, grilla.Columns[campo]), valor)) return h;
            return -1;
        }

        public static GridView Grilla(Form form)
        {
            return Campo<GridView>(form, "gridView1");
        }

        /// <summary>
        /// Clicks a ribbon button of the form as the user does: its link on the page shown, else
        /// its entry in the drop-down of the sub item that holds it.
        /// </summary>
        public static void Clic(Form form, string boton)
        {
            var item = Campo<BarItem>(form, boton);
            var pagina = Campo<RibbonControl>(form, "ribbonControl1").SelectedPage;
            var link = item.Links.FirstOrDefault(l => ((RibbonPageGroupItemLinkCollection)l.LinkedObject).PageGroup.Page == pagina)
                ?? new BarItemLink(item, item.SubItems.First().Links[0].LinkedObject);
            item.Pulsar(link);
            Application.DoEvents();
        }
    }
}
