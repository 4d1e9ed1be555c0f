namespace Welririx.Core
{
    using System;

    /// <summary>
    /// The values a field holds while it is null, apart from any real data.
    /// </summary>
    public static class NullDefault
    {
        /// <summary>
        /// The null integer.
        /// </summary>
        public const int IntDefault = int.MinValue;

        /// <summary>
        /// The null string.
        /// </summary>
        public const string StringDefault = null;

        /// <summary>
        /// The null date and time.
        /// </summary>
        public static readonly DateTime DateTimeDefault = DateTime.MinValue;
    }
}
