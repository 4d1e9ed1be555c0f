namespace Welririx.Core
{
    using System;

    /// <summary>
    /// One message of a Result: its code, severity and text.
    /// </summary>
    public sealed class ResultItem
    {
        /// <summary>
        /// Initializes a new instance of the ResultItem class.
        /// </summary>
        public ResultItem(long code, ResultSeverity severity, string message, Exception exception)
        {
            Code = code;
            Severity = severity;
            Message = message;
            Exception = exception;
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

        /// <summary>
        /// The exception that caused the message, if any.
        /// </summary>
        public Exception Exception { get; }
    }
}
