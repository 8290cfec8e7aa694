// Stands in for DevExpress.XtraPrinting, written from the program's calls: the options of
// GridControl.ExportToXls, and the printing system component the form's designer declares.
namespace DevExpress.XtraPrinting
{
    /// <summary>Options of GridControl.ExportToXls.</summary>
    public class XlsExportOptions
    {
        /// <summary>Whether the sheet shows Excel's grid lines (off unless set).</summary>
        public bool ShowGridLines { get; set; }
    }

    /// <summary>Only declared by Form1's designer; nothing prints through it.</summary>
    public class PrintingSystem : System.ComponentModel.Component
    {
        public PrintingSystem() { }
        public PrintingSystem(System.ComponentModel.IContainer container) { if (container != null) container.Add(this); }
    }
}
