namespace Welririx.Core.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// The description of a table: its names, keys and columns.
    /// </summary>
    public class SchemaTable
    {
        /// <summary>
        /// The table's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The table's owner.
        /// </summary>
        public string Owner { get; set; }

        /// <summary>
        /// The table's common ID.
        /// </summary>
        public string CommonID { get; set; }

        /// <summary>
        /// The product family of the table.
        /// </summary>
        public string ProductFamily { get; set; }

        /// <summary>
        /// True when the table has a null record, key 1.
        /// </summary>
        public bool HasNullRec { get; set; }

        /// <summary>
        /// The moniker of the component of the table.
        /// </summary>
        public string Moniker { get; set; }

        /// <summary>
        /// The kind of data the table holds.
        /// </summary>
        public TableType TableType { get; set; }

        /// <summary>
        /// The columns by name.
        /// </summary>
        public Dictionary<string, SchemaColumn> Columns { get; } = new Dictionary<string, SchemaColumn>();

        /// <summary>
        /// The primary key's columns.
        /// </summary>
        public List<string> PrimaryKeyColl { get; } = new List<string>();

        /// <summary>
        /// The unique constraints.
        /// </summary>
        public List<string> UniqueConstraintColl { get; } = new List<string>();
    }
}
