namespace Welririx.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The outcome of an operation: a list of messages that never changes once made.
    /// </summary>
    public sealed class Result
    {
        private readonly ResultItem[] m_Items;

        /// <summary>
        /// The outcome with nothing to report; adding to it gives a new Result.
        /// </summary>
        public static readonly Result Success = new Result(new[] { new ResultItem(0, ResultSeverity.Success, "") });

        private Result(ResultItem[] items)
        {
            m_Items = items;
        }

        /// <summary>
        /// Initializes a Result holding one message.
        /// </summary>
        public Result(long code, ResultSeverity severity, string message)
            : this(new[] { new ResultItem(code, severity, message) })
        {
        }

        /// <summary>
        /// Initializes a Result holding one message taken from an exception.
        /// </summary>
        public Result(long code, ResultSeverity severity, Exception exception)
            : this(new[] { new ResultItem(code, severity, exception.Message) })
        {
        }

        /// <summary>
        /// True when no message of the Result is an error.
        /// </summary>
        public bool IsSuccess
        {
            get { return m_Items.All(item => item.Severity != ResultSeverity.Error); }
        }

        /// <summary>
        /// The number of messages.
        /// </summary>
        public int Count
        {
            get { return m_Items.Length; }
        }

        /// <summary>
        /// The message at the given position.
        /// </summary>
        public ResultItem this[int index]
        {
            get { return m_Items[index]; }
        }

        /// <summary>
        /// Gives a new Result with the messages of both; success messages are dropped beside others.
        /// </summary>
        public Result Add(Result other)
        {
            List<ResultItem> items = m_Items.Concat(other.m_Items).Where(item => item.Severity != ResultSeverity.Success).ToList();
            return items.Count == 0 ? Success : new Result(items.ToArray());
        }

        /// <summary>
        /// Gives a new Result with the messages of both.
        /// </summary>
        public static Result operator +(Result left, Result right)
        {
            return left.Add(right);
        }

        /// <summary>
        /// The messages, a line each.
        /// </summary>
        public override string ToString()
        {
            return string.Join(Environment.NewLine, m_Items.Select(item => item.Severity + " " + item.Code + ": " + item.Message));
        }
    }
}
