namespace Welririx.Core.Data.Paging
{
    using System.Data;

    /// <summary>
    /// The data set that a report fills with its rows.
    /// </summary>
    public class DataSetPager : DataSet
    {
    }
}
