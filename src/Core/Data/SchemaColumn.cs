namespace Welririx.Core.Data
{
    /// <summary>
    /// The description of a column of a table.
    /// </summary>
    public class SchemaColumn
    {
        /// <summary>
        /// The column's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The column's common ID; for a link, the name its component is kept under.
        /// </summary>
        public string CommonID { get; set; }

        /// <summary>
        /// The column's data type code (I, V, T, N).
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// The table the column belongs to.
        /// </summary>
        public SchemaTable ParentObject { get; set; }

        /// <summary>
        /// The column's length.
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// The column's place in searches.
        /// </summary>
        public int UseSearchOrder { get; set; }

        /// <summary>
        /// The column's place in search results.
        /// </summary>
        public int ShowSearchOrder { get; set; }

        /// <summary>
        /// The column's default value.
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// True when a check constraint restricts the column.
        /// </summary>
        public bool HasCheckConstraint { get; set; }

        /// <summary>
        /// The table the column's foreign key points at.
        /// </summary>
        public string FKey { get; set; }

        /// <summary>
        /// The component the column's foreign key points at.
        /// </summary>
        public string FKeyAsCommonID { get; set; }

        /// <summary>
        /// The column the foreign key points at.
        /// </summary>
        public string FKeyColName { get; set; }

        /// <summary>
        /// The column's key kind (PRIMARY, UNIQUE).
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The table the column is referenced from.
        /// </summary>
        public string RefTable { get; set; }
    }
}
