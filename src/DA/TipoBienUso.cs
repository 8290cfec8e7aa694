/*
 * Defines three kinds of goods with fixed values 0, 1 and 2.
 */
namespace Privenex.Consulta_Operaciones.DA
{
    public enum TipoBienUso
    {
        BienUso = 0,
        Comercial = 1,
        Otros = 2,
    }
}
