/*
 * Posts JSON requests carrying the constructor's user and password to two handlers under a base
 * address, then deserializes the JSON replies with Newtonsoft.Json. PostJson builds and sends each
 * request. The public methods only shape the payload, choose the handler path and map the reply.
 * Nothing changes after construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Util.Log;
using Newtonsoft.Json;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones
{
    public class PsadWebService
    {
        private readonly string usuario;
        private readonly string password;
        private readonly string urlWebService;

        public PsadWebService(string usuario, string password)
        {
            this.usuario = usuario;
            this.password = password;
            // The base address is read once here, so an instance does not see later changes to
            // that parameter.
            this.urlWebService = ParametrosDA.GetValor("UrlWebServicePsad");
        }

        private HttpWebResponse PostJson(Uri url, string json)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.ContentType = "application/json";
            // The length is counted in UTF-8 bytes. The StreamWriter below writes UTF-8 without a
            // byte order mark by default, so the bytes sent match this count.
            webRequest.ContentLength = Encoding.UTF8.GetByteCount(json);
            webRequest.AllowAutoRedirect = true;

            using (StreamWriter sw = new StreamWriter(webRequest.GetRequestStream()))
            {
                sw.Write(json);
            }
            // GetResponse throws WebException for error status codes, so callers get an exception
            // rather than an empty result.
            return (HttpWebResponse)webRequest.GetResponse();
        }

        #region Consultas
        public void DespachantesImpoExpoDisponible(out List<Item> despachantes, out List<Item> impoExpos)
        {
            // Relative resolution keeps the last path segment of the base only when the base ends
            // in a slash. A base path ending in "/api/" keeps "api", while one ending in "/api"
            // replaces it with the handler name.
            Uri address = new Uri(new Uri(urlWebService), "DespachanteImpoExpoDisponibles.ashx");
            string json = JsonConvert.SerializeObject(new
            {
                Usuario = usuario,
                Password = password
            });

            HttpWebResponse response = this.PostJson(address, json);
            // Get the response stream
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // The reply must be a JSON object with Despachantes and ImpoExpos arrays. Missing
                // keys leave the corresponding out list null.
                ModeloConsultaDespachantesImpoExpo modelo = JsonConvert.DeserializeObject<ModeloConsultaDespachantesImpoExpo>(reader.ReadToEnd());
                despachantes = modelo.Despachantes;
                impoExpos = modelo.ImpoExpos;                
            }
        }

        public List<DespachoPsad> BusquedaDespachosEndo(DateTime desde, DateTime hasta, string cuitDespachante, string cuitImportador)
        {
            Uri address = new Uri(new Uri(urlWebService), "DespachosEndo.ashx");
            string json = JsonConvert.SerializeObject(new
            {
                Usuario = usuario,
                Password = password,
                Desde = desde,
                Hasta = hasta,
                CuitDespachante = cuitDespachante,
                CuitImportador = cuitImportador
            });
            // Get the response stream
            HttpWebResponse response = this.PostJson(address, json);
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return JsonConvert.DeserializeObject<List<DespachoPsad>>(reader.ReadToEnd());

        }
        #endregion


        #region ModelosConsulta
        private class ModeloConsultaDespachantesImpoExpo
        {
            public List<Item> Despachantes { get; set; }
            public List<Item> ImpoExpos { get; set; }
        }
        /// <summary>
        /// One entry in the lists returned by DespachantesImpoExpoDisponible, filled from the JSON
        /// keys CUIT and Nombre.
        /// </summary>
        public class Item
        {
            public string CUIT { get; set; }
            public string Nombre { get; set; }
        }
        #endregion
    }
}
