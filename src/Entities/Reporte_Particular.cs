/*
 * Holds one row of an operations report as a mutable record. Each value sits behind a plain
 * get/set property with no validation or derived values, so whatever a caller assigns is returned
 * unchanged. Most values are strings, while the date, the identifier and the FOB subitem amount
 * are typed.
 */
using System;

namespace Privenex.Consulta_Operaciones.Entities
{
    public class Reporte_Particular
    {
        private string _DESPACHO;
        private string _DESTINACION;
        private string _COD_ADUANA;
        private string _CUIT_DESPACHANTE;
        private string _COMPRADOR_VENDEDOR;
        private string _CUIT_IMPO_EXPO;
        private string _NOMBRE_IMPO_EXPO;
        /// <summary>
        /// Starts at midnight of the local current day when the object is built rather than at
        /// DateTime.MinValue, so an unset date still reads as a real calendar date.
        /// </summary>
        private DateTime _FECHA_OFICIALIZACION = DateTime.Today;
        private string _IDENTIFICADOR_PROPIO;
        private string _FACTURA_COMERCIAL;
        private string _POSICION_ARANCELARIA;
        private string _SUFIJOS_DE_VALOR;
        private string _MARCA;
        private string _MODELO;
        /// <summary>
        /// Kept as a string, so the quantity is stored exactly as given and any numeric parsing or
        /// arithmetic is left to the caller.
        /// </summary>
        private string _CANTIDAD_DECLARADA;
        private string _PAIS_ORIGEN;
        /// <summary>
        /// Defaults to 0 until assigned, and nothing here checks that values are unique.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Decimal keeps the amount exact without binary floating-point rounding, and it starts at
        /// 0.
        /// </summary>
        private decimal _MONTO_FOB_SUBITEM;
        public string DESPACHO
        {
            get { return _DESPACHO; }
            set { _DESPACHO = value; }
        }
        public string DESTINACION
        {
            get { return _DESTINACION; }
            set { _DESTINACION = value; }
        }
        public string COD_ADUANA
        {
            get { return _COD_ADUANA; }
            set { _COD_ADUANA = value; }
        }
        public string CUIT_DESPACHANTE
        {
            get { return _CUIT_DESPACHANTE; }
            set { _CUIT_DESPACHANTE = value; }
        }
        public string COMPRADOR_VENDEDOR
        {
            get { return _COMPRADOR_VENDEDOR; }
            set { _COMPRADOR_VENDEDOR = value; }
        }
        /// <summary>
        /// Unlike its neighbours, this is an auto-property with a compiler-generated backing field,
        /// and it starts as null.
        /// </summary>
        public string TIPO_IMPO_EXPO { get; set; }
        public DateTime FECHA_OFICIALIZACION
        {
            get { return _FECHA_OFICIALIZACION; }
            set { _FECHA_OFICIALIZACION = value; }
        }
        public string IDENTIFICADOR_PROPIO
        {
            get { return _IDENTIFICADOR_PROPIO; }
            set { _IDENTIFICADOR_PROPIO = value; }
        }
        public string FACTURA_COMERCIAL
        {
            get { return _FACTURA_COMERCIAL; }
            set { _FACTURA_COMERCIAL = value; }
        }
        public string POSICION_ARANCELARIA
        {
            get { return _POSICION_ARANCELARIA; }
            set { _POSICION_ARANCELARIA = value; }
        }
        /// <summary>
        /// The setter accepts any decimal, including negatives and zero, with no range check.
        /// </summary>
        public decimal MONTO_FOB_SUBITEM
        {
            get { return _MONTO_FOB_SUBITEM; }
            set { _MONTO_FOB_SUBITEM = value; }
        }
        public string SUFIJOS_DE_VALOR
        {
            get { return _SUFIJOS_DE_VALOR; }
            set { _SUFIJOS_DE_VALOR = value; }
        }
        public string MARCA
        {
            get { return _MARCA; }
            set { _MARCA = value; }
        }
        public string MODELO
        {
            get { return _MODELO; }
            set { _MODELO = value; }
        }
        public string CANTIDAD_DECLARADA
        {
            get { return _CANTIDAD_DECLARADA; }
            set { _CANTIDAD_DECLARADA = value; }
        }
        public string PAIS_ORIGEN
        {
            get { return _PAIS_ORIGEN; }
            set { _PAIS_ORIGEN = value; }
        }
        public int ID
        {
            get { return _ID;}
            set { _ID = value; }
        }
    }
}
