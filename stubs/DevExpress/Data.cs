// Stands in for DevExpress.Data (the summary types of the XtraGrid footer), written from the
// program's calls.
namespace DevExpress.Data
{
    /// <summary>What a column's footer summary computes over the rows the grid shows.</summary>
    public enum SummaryItemType { None, Sum, Min, Max, Count, Average, Custom }
}
