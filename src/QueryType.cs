namespace Welririx.GIS
{
    /// <summary>
    /// How a map query finds its records.
    /// </summary>
    public enum QueryType
    {
        SQL = 1,
        AdHocReport = 2
    }
}
