
/*
 * Holds four values in plain get/set properties with no checks or logic, so whatever a caller
 * assigns is returned unchanged; the class has no access modifier, which makes it internal to its
 * assembly.
 */
namespace Privenex.Consulta_Operaciones.Entities
{
    class DetalleCaratula : ClaseBase
    {
        #region Propiedades
        private string _idndespacho;
        private decimal _ID_ESTADO_DESPACHO;
        private decimal _ID_RESPONSABLE;
        private string _Cop_Notas;


        public string Idndespacho
        {
            get { return _idndespacho; }
            set { _idndespacho = value; }
        }
        public decimal ID_ESTADO_DESPACHO
        {
            get { return _ID_ESTADO_DESPACHO; }
            set { _ID_ESTADO_DESPACHO = value; }
        }
        public decimal ID_RESPONSABLE
        {
            get { return _ID_RESPONSABLE; }
            set { _ID_RESPONSABLE = value; }
        }
        public string Cop_Notas
        {
            get { return _Cop_Notas; }
            set { _Cop_Notas = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Sets nothing, so the two strings start as null and the two decimals as 0 until assigned.
        /// </summary>
        public DetalleCaratula()
        {

        }
        #endregion

        #region Métodos
        #endregion

    }
}
