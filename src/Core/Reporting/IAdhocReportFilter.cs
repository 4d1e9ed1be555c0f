namespace Welririx.Core.Reporting
{
    /// <summary>
    /// An ad hoc report filter: the date column that a report's date range restricts.
    /// </summary>
    public interface IAdhocReportFilter : IAdhocReportFilterBase
    {
    }
}
