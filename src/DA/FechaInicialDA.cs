using System.Collections.Generic;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.DA
{
    /// <summary>
    /// The presets of the "Fecha inicial" combo; the Id is what Form1_Load switches on.
    /// </summary>
    public static class FechaInicialDA
    {
        public static List<FechaInicial> selectAll()
        {
            List<FechaInicial> lista = new List<FechaInicial>();
            string[] textos = { "Mes", "Semana", "Año", "Tres meses" };
            for (int i = 0; i < textos.Length; i++)
            {
                FechaInicial fechaInicial = new FechaInicial();
                fechaInicial.Id = i;
                fechaInicial.Texto = textos[i];
                lista.Add(fechaInicial);
            }
            return lista;
        }
    }
}
