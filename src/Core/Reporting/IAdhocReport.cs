namespace Welririx.Core.Reporting
{
    using System;
    using Welririx.Core.Data.Paging;

    /// <summary>
    /// An ad hoc report: lists the records of one component's table.
    /// </summary>
    public interface IAdhocReport : IAdhocReportBase
    {
        /// <summary>
        /// The moniker of the component the report lists.
        /// </summary>
        string TableMoniker { get; }

        /// <summary>
        /// Fills the pager with the report's rows.
        /// </summary>
        Result RunReport(ref DataSetPager pager);

        /// <summary>
        /// Fills the pager with the report's rows whose date, named by the filter, lies between the dates.
        /// </summary>
        Result RunReport(DateTime dateFrom, DateTime dateTo, int filterKey, ref DataSetPager pager);
    }
}
