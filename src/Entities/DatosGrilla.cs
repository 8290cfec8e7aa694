namespace Privenex.Consulta_Operaciones.Entities
{
    /// <summary>
    /// Kept in the grid's Tag: the title of what the grid shows, which decides the loader and the
    /// row styles.
    /// </summary>
    public class DatosGrilla
    {
        public string Titulo { get; set; }
    }
}
