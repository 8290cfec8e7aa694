namespace Privenex.Consulta_Operaciones.Entities
{
    /// <summary>
    /// Base of the editable entities; the grid sets UpdatedValue when a row is edited, and the
    /// edited rows are shown in bold and saved.
    /// </summary>
    public class ClaseBase
    {
        public bool UpdatedValue { get; set; }
    }
}
