// Stand-in for SQL Server: listens on a loopback address and speaks enough TDS 7.4 (unencrypted)
// for System.Data.SqlClient: PRELOGIN, LOGIN7, SQL batches, RPC requests and attention. Every
// request is run on PostgreSQL by Sesion. Settings come from appsettings.json next to the program
// ({"Escucha":"127.0.0.1:14330","PostgreSql":"Host=..."}), overridable with --Escucha and --PostgreSql.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace SqlServerStandIn
{
    static class Program
    {
        static string cadenaPg;

        static async Task<int> Main(string[] args)
        {
            // Statements are split here and use $n parameters: Npgsql must not rewrite SQL.
            AppContext.SetSwitch("Npgsql.EnableSqlRewriting", false);

            string escucha = "127.0.0.1:14330";
            string ruta = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
            if (!File.Exists(ruta)) ruta = "appsettings.json";
            if (File.Exists(ruta))
            {
                using var doc = JsonDocument.Parse(File.ReadAllText(ruta), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
                if (doc.RootElement.TryGetProperty("Escucha", out var e)) escucha = e.GetString();
                if (doc.RootElement.TryGetProperty("PostgreSql", out var p)) cadenaPg = p.GetString();
            }
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i], valor = null;
                int igual = a.IndexOf('=');
                if (igual > 0) { valor = a.Substring(igual + 1); a = a.Substring(0, igual); }
                else if (i + 1 < args.Length) valor = args[++i];
                switch (a.TrimStart('-', '/').ToLowerInvariant())
                {
                    case "escucha": escucha = valor; break;
                    case "postgresql": cadenaPg = valor; break;
                    default: Console.Error.WriteLine($"Argumento desconocido: {a}"); return 2;
                }
            }

            int dp = escucha.LastIndexOf(':');
            var ip = IPAddress.Parse(escucha.Substring(0, dp).Trim('[', ']'));
            if (!IPAddress.IsLoopback(ip)) { Console.Error.WriteLine($"Solo se escucha en loopback, no en {ip}"); return 2; }
            var servidor = new TcpListener(ip, int.Parse(escucha.Substring(dp + 1)));
            servidor.Start();
            Console.WriteLine($"SQL Server (stand-in) escuchando en {servidor.LocalEndpoint}, PostgreSQL: {new Npgsql.NpgsqlConnectionStringBuilder(cadenaPg) { Password = null }}");
            while (true)
            {
                var tcp = await servidor.AcceptTcpClientAsync();
                _ = Task.Run(() => Atender(tcp));
            }
        }

        /// <summary>One client connection, from PRELOGIN to close.</summary>
        static async Task Atender(TcpClient tcp)
        {
            Sesion sesion = null;
            try
            {
                tcp.NoDelay = true;
                var con = new Conexion(tcp.GetStream());
                var m = await con.Leer();
                if (m?.Tipo != 0x12) return;
                await con.Enviar(Prelogin());
                m = await con.Leer();
                if (m?.Tipo != 0x10) return;

                // LOGIN7: only the packet size and the database are used; no authentication.
                var d = m.Datos;
                con.TamPaquete = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
                int ibDb = BitConverter.ToUInt16(d, 68), cchDb = BitConverter.ToUInt16(d, 70);
                // When LOGIN7 names no database, this stub falls back to one fixed name, whereas
                // SQL Server uses the login's default database.
                string db = cchDb > 0 ? Encoding.Unicode.GetString(d, ibDb, cchDb * 2) : "VELVANOR";

                var r = new Respuesta();
                try { sesion = new Sesion(cadenaPg); }
                catch (Exception e)
                {
                    r.Error("No se pudo abrir PostgreSQL: " + e.Message, null);
                    r.Done(Respuesta.TokDone, Respuesta.DoneError, 0, 0);
                    await con.Enviar(r.Bytes());
                    return;
                }
                r.EnvChange(1, db, "master");
                r.EnvChangeCollation();
                r.LoginAck();
                r.EnvChange(4, con.TamPaquete.ToString(), "4096");
                r.Done(Respuesta.TokDone, 0, 0, 0);
                await con.Enviar(r.Bytes());

                Task<Mensaje> pendiente = null;
                while (true)
                {
                    m = await (pendiente ?? con.Leer());
                    pendiente = null;
                    if (m == null) return;
                    if (m.Tipo == 0x06) { await con.Enviar(DoneAtencion()); continue; }

                    var s = sesion; var pedido = m;
                    var trabajo = Task.Run(() => pedido.Tipo switch
                    {
                        0x01 => s.Lote(pedido.Datos),
                        0x03 => s.Rpc(pedido.Datos),
                        _ => NoSoportado(pedido.Tipo),
                    });
                    // While it runs, keep reading: an attention cancels it.
                    pendiente = con.Leer();
                    if (await Task.WhenAny(trabajo, pendiente) == pendiente)
                    {
                        var sig = await pendiente;
                        if (sig == null || sig.Tipo == 0x06)
                        {
                            sesion.Cancelar();
                            try { await trabajo; } catch { }
                            if (sig == null) return;
                            pendiente = null;
                            await con.Enviar(DoneAtencion());
                            continue;
                        }
                    }
                    await con.Enviar(await trabajo);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine("Conexión: " + e); }
            finally
            {
                sesion?.Dispose();
                tcp.Dispose();
            }
        }

        static byte[] NoSoportado(byte tipo)
        {
            var r = new Respuesta();
            r.Error($"Tipo de mensaje TDS {tipo} no soportado", null);
            r.Done(Respuesta.TokDone, Respuesta.DoneError, 0, 0);
            return r.Bytes();
        }

        static byte[] DoneAtencion()
        {
            var r = new Respuesta();
            r.Done(Respuesta.TokDone, Respuesta.DoneAttn, 0, 0);
            return r.Bytes();
        }

        /// <summary>PRELOGIN answer: version 16.0, ENCRYPT_NOT_SUP, no instance, no MARS.</summary>
        static byte[] Prelogin()
        {
            var opciones = new (byte, byte[])[]
            {
                (0, new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, new byte[0]),
                (4, new byte[] { 0 }),
            };
            var ms = new MemoryStream();
            int pos = opciones.Length * 5 + 1;
            foreach (var (tok, dato) in opciones)
            {
                ms.WriteByte(tok);
                ms.WriteByte((byte)(pos >> 8)); ms.WriteByte((byte)pos);
                ms.WriteByte((byte)(dato.Length >> 8)); ms.WriteByte((byte)dato.Length);
                pos += dato.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var (_, dato) in opciones) ms.Write(dato);
            return ms.ToArray();
        }
    }

    class Mensaje
    {
        public byte Tipo;
        public byte[] Datos;
    }

    /// <summary>TDS packets on the socket: a message is one or more packets up to EOM.</summary>
    class Conexion
    {
        readonly Stream s;
        public int TamPaquete = 4096;
        byte idPaquete;
        public Conexion(Stream s) { this.s = s; }

        public async Task<Mensaje> Leer()
        {
            var datos = new MemoryStream();
            var cab = new byte[8];
            while (true)
            {
                if (!await LeerTodo(cab)) return null;
                int largo = cab[2] << 8 | cab[3];
                var cuerpo = new byte[largo - 8];
                if (!await LeerTodo(cuerpo)) return null;
                datos.Write(cuerpo);
                if ((cab[1] & 0x01) != 0) return new Mensaje { Tipo = cab[0], Datos = datos.ToArray() };
            }
        }

        async Task<bool> LeerTodo(byte[] b)
        {
            try { await s.ReadExactlyAsync(b); return true; }
            catch (EndOfStreamException) { return false; }
            catch (IOException) { return false; }
        }

        /// <summary>Sends a response (packet type 4) split to the negotiated packet size.</summary>
        public async Task Enviar(byte[] datos)
        {
            int max = TamPaquete - 8, pos = 0;
            do
            {
                int n = Math.Min(max, datos.Length - pos);
                var p = new byte[n + 8];
                p[0] = 4;
                p[1] = (byte)(pos + n == datos.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                // Bytes 4 and 5 carry the server process ID, which is fixed at 51 here for every
                // connection; SQL Server gives each session its own ID.
                p[4] = 0; p[5] = 51;
                p[6] = ++idPaquete;
                Array.Copy(datos, pos, p, 8, n);
                await s.WriteAsync(p);
                pos += n;
            } while (pos < datos.Length);
        }
    }
}
