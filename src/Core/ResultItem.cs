namespace Welririx.Core
{
    /// <summary>
    /// One message of a Result: its code, severity and text.
    /// </summary>
    public sealed class ResultItem
    {
        /// <summary>
        /// Initializes a new instance of the ResultItem class.
        /// </summary>
        public ResultItem(long code, ResultSeverity severity, string message)
        {
            Code = code;
            Severity = severity;
            Message = message;
        }

        /// <summary>
        /// The message's code.
        /// </summary>
        public long Code { get; }

        /// <summary>
        /// The message's severity.
        /// </summary>
        public ResultSeverity Severity { get; }

        /// <summary>
        /// The message's text.
        /// </summary>
        public string Message { get; }
    }
}
