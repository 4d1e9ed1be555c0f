namespace Welririx.Core.Data
{
    /// <summary>
    /// A column of a table.
    /// </summary>
    public class DBRef
    {
        /// <summary>
        /// Initializes a new instance of the DBRef class.
        /// </summary>
        public DBRef(string table, string column)
        {
            Table = table;
            Column = column;
        }

        /// <summary>
        /// The table's name.
        /// </summary>
        public string Table { get; }

        /// <summary>
        /// The column's name.
        /// </summary>
        public string Column { get; }
    }
}
