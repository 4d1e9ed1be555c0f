namespace Welririx.Core
{
    /// <summary>
    /// How serious one message of a Result is.
    /// </summary>
    public enum ResultSeverity
    {
        Success,
        Information,
        Warning,
        Error
    }
}
