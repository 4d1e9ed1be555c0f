namespace Welririx.Core.Reporting
{
    using Welririx.Core.Business;

    /// <summary>
    /// The key of an ad hoc report.
    /// </summary>
    public interface IAdhocReportBase : IComponent
    {
        /// <summary>
        /// The report's key.
        /// </summary>
        int ReportKey { get; set; }
    }
}
