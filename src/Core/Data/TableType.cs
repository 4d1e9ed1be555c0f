namespace Welririx.Core.Data
{
    /// <summary>
    /// The kind of data a table holds.
    /// </summary>
    public enum TableType
    {
        StaticData
    }
}
