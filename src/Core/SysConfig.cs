namespace Welririx.Core
{
    /// <summary>
    /// The system settings of the server application.
    /// </summary>
    public class SysConfig
    {
        /// <summary>
        /// The most records a lookup returns when it is not paged.
        /// </summary>
        public int MaximumUnPagedLookups { get; set; } = 1000;
    }
}
