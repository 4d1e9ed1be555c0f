namespace Welririx.Core
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Converts values read from the database.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// The value as an int; null and DBNull give NullDefault.IntDefault.
        /// </summary>
        public static int CastToInt(object value)
        {
            int res = NullDefault.IntDefault;
            if (value != null && !(value is DBNull))
            {
                res = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
            return res;
        }
    }
}
