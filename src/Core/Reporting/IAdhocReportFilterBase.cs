namespace Welririx.Core.Reporting
{
    using Welririx.Core.Business;

    /// <summary>
    /// The key of an ad hoc report filter.
    /// </summary>
    public interface IAdhocReportFilterBase : IComponent
    {
        /// <summary>
        /// The filter's key.
        /// </summary>
        int ReportFilterKey { get; set; }
    }
}
