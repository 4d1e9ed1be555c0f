namespace Welririx.Core.Data
{
    /// <summary>
    /// The database platforms a provider can stand on.
    /// </summary>
    public enum PlatformVendor
    {
        Oracle,
        SQLite
    }
}
