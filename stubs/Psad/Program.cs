// Stand-in for the customs PSAD web service that src/PsadWebService.cs calls: only the two
// endpoints that client posts to (DespachanteImpoExpoDisponibles.ashx and DespachosEndo.ashx),
// answering from the data file datos.json (users, brokers, importers, endorsed clearances).
//
// Usage: PsadStandIn [--url http://127.0.0.1:18080/psad/] [--datos ruta/datos.json]
// The data file is read again on every request, so a test may change it while the service runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;

namespace PsadStandIn
{
    public class Item
    {
        public string CUIT { get; set; }
        public string Nombre { get; set; }
    }

    public class Despacho
    {
        public string CuitDeclarante { get; set; }
        public string DescDeclarante { get; set; }
        public string CuitIE { get; set; }
        public string DescIE { get; set; }
        public string NroLegajo { get; set; }
        public string Codigo { get; set; }
        public decimal ImporteLiq { get; set; }
        public DateTime FechaOfic { get; set; }
        public DateTime FechaEndo { get; set; }
        public string Sigea { get; set; }
        public string OptoCambioVia { get; set; }
        public string Deposito { get; set; }
    }

    public class Datos
    {
        public List<UsuarioDatos> Usuarios { get; set; } = new List<UsuarioDatos>();
        public List<Item> Despachantes { get; set; } = new List<Item>();
        public List<Item> ImpoExpos { get; set; } = new List<Item>();
        public List<Despacho> Despachos { get; set; } = new List<Despacho>();
    }

    public class UsuarioDatos
    {
        public string Usuario { get; set; }
        public string Password { get; set; }
        public List<string> Despachantes { get; set; } = new List<string>();
        public List<string> ImpoExpos { get; set; } = new List<string>();
    }

    /// <summary>Body posted by the client; Desde/Hasta are kept as text (ISO 8601 from Newtonsoft).</summary>
    public class Pedido
    {
        public string Usuario { get; set; }
        public string Password { get; set; }
        public string Desde { get; set; }
        public string Hasta { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImportador { get; set; }
    }

    public class ErrorPedido : Exception
    {
        public ErrorPedido(int estado, string mensaje) : base(mensaje) { Estado = estado; }
        public int Estado { get; }
    }

    public static class Program
    {
        public const string UrlPorDefecto = "http://127.0.0.1:18080/psad/";

        static readonly JsonSerializerOptions opcionesLectura = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true
        };

        public static int Main(string[] args)
        {
            string url = UrlPorDefecto;
            string rutaDatos = Path.Combine(AppContext.BaseDirectory, "datos.json");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--url" && i + 1 < args.Length) url = args[++i];
                else if (args[i] == "--datos" && i + 1 < args.Length) rutaDatos = Path.GetFullPath(args[++i]);
                else
                {
                    Console.Error.WriteLine("Uso: PsadStandIn [--url " + UrlPorDefecto + "] [--datos datos.json]");
                    return 2;
                }
            }
            if (!url.EndsWith("/")) url += "/";
            if (!File.Exists(rutaDatos))
            {
                Console.Error.WriteLine("No se encuentra el archivo de datos: " + rutaDatos);
                return 2;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            string rutaBase = new Uri(url).AbsolutePath;
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; listener.Stop(); };
            Console.WriteLine("PSAD stand-in escuchando en " + url + " (datos: " + rutaDatos + ")");

            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (HttpListenerException) { break; }
                catch (ObjectDisposedException) { break; }
                Atender(ctx, rutaBase, rutaDatos);
            }
            return 0;
        }

        static void Atender(HttpListenerContext ctx, string rutaBase, string rutaDatos)
        {
            int estado = 200;
            string cuerpo;
            string tipo = "application/json; charset=utf-8";
            string ruta = ctx.Request.Url.AbsolutePath;
            string recurso = ruta.StartsWith(rutaBase, StringComparison.OrdinalIgnoreCase) ? ruta.Substring(rutaBase.Length) : ruta;
            try
            {
                if (!string.Equals(ctx.Request.HttpMethod, "POST", StringComparison.OrdinalIgnoreCase))
                    throw new ErrorPedido(405, "Solo se admite POST.");

                Pedido pedido;
                string texto;
                using (var lector = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    texto = lector.ReadToEnd();
                try { pedido = JsonSerializer.Deserialize<Pedido>(texto, opcionesLectura); }
                catch (JsonException ex) { throw new ErrorPedido(400, "JSON inválido: " + ex.Message); }
                if (pedido == null) throw new ErrorPedido(400, "Falta el cuerpo JSON.");

                Datos datos = JsonSerializer.Deserialize<Datos>(File.ReadAllText(rutaDatos), opcionesLectura);

                if (recurso.Equals("DespachanteImpoExpoDisponibles.ashx", StringComparison.OrdinalIgnoreCase))
                    cuerpo = JsonSerializer.Serialize(Disponibles(datos, Autenticar(datos, pedido)));
                else if (recurso.Equals("DespachosEndo.ashx", StringComparison.OrdinalIgnoreCase))
                    cuerpo = JsonSerializer.Serialize(DespachosEndo(datos, Autenticar(datos, pedido), pedido));
                else
                    throw new ErrorPedido(404, "Recurso desconocido: " + recurso);
            }
            catch (ErrorPedido ex)
            {
                estado = ex.Estado;
                cuerpo = ex.Message;
                tipo = "text/plain; charset=utf-8";
            }
            catch (Exception ex)
            {
                estado = 500;
                cuerpo = "Error interno: " + ex.Message;
                tipo = "text/plain; charset=utf-8";
            }

            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + ctx.Request.HttpMethod + " " + ruta + " -> " + estado);
            byte[] bytes = Encoding.UTF8.GetBytes(cuerpo);
            try
            {
                ctx.Response.StatusCode = estado;
                ctx.Response.ContentType = tipo;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("No se pudo enviar la respuesta: " + ex.Message);
            }
        }

        static UsuarioDatos Autenticar(Datos datos, Pedido pedido)
        {
            UsuarioDatos usuario = datos.Usuarios.FirstOrDefault(u =>
                string.Equals(u.Usuario, pedido.Usuario, StringComparison.OrdinalIgnoreCase) && u.Password == pedido.Password);
            if (usuario == null || string.IsNullOrEmpty(pedido.Password))
                throw new ErrorPedido(401, "Usuario o contraseña incorrectos.");
            return usuario;
        }

        static object Disponibles(Datos datos, UsuarioDatos usuario)
        {
            return new
            {
                Despachantes = datos.Despachantes.Where(d => usuario.Despachantes.Contains(d.CUIT)).ToList(),
                ImpoExpos = datos.ImpoExpos.Where(i => usuario.ImpoExpos.Contains(i.CUIT)).ToList()
            };
        }

        static List<Despacho> DespachosEndo(Datos datos, UsuarioDatos usuario, Pedido pedido)
        {
            DateTime desde = Dia(pedido.Desde, "Desde");
            DateTime hasta = Dia(pedido.Hasta, "Hasta");
            string cuitDespachante = string.IsNullOrWhiteSpace(pedido.CuitDespachante) ? null : pedido.CuitDespachante.Trim();
            string cuitImportador = string.IsNullOrWhiteSpace(pedido.CuitImportador) ? null : pedido.CuitImportador.Trim();

            return datos.Despachos
                .Where(d => usuario.Despachantes.Contains(d.CuitDeclarante) && usuario.ImpoExpos.Contains(d.CuitIE))
                .Where(d => d.FechaEndo.Date >= desde && d.FechaEndo.Date <= hasta)
                .Where(d => cuitDespachante == null || d.CuitDeclarante == cuitDespachante)
                .Where(d => cuitImportador == null || d.CuitIE == cuitImportador)
                .OrderBy(d => d.FechaEndo)
                .ToList();
        }

        /// <summary>The calendar day as written at the start of the ISO text ("yyyy-MM-dd..."),
        /// whatever time or offset follows, so whole days are compared as the client sent them.</summary>
        static DateTime Dia(string texto, string campo)
        {
            DateTime dia;
            if (texto == null || texto.Length < 10 ||
                !DateTime.TryParseExact(texto.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dia))
                throw new ErrorPedido(400, "Fecha inválida o ausente en " + campo + ": " + (texto ?? "null"));
            return dia;
        }
    }
}
