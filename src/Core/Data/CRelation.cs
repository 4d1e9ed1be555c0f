namespace Welririx.Core.Data
{
    /// <summary>
    /// A foreign key relation from a column of one table to the key of another.
    /// </summary>
    public class CRelation
    {
        /// <summary>
        /// The relation's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The product family and table the relation starts from.
        /// </summary>
        public string FromProdFamAndTable { get; set; }

        /// <summary>
        /// The column that holds the other table's key.
        /// </summary>
        public string FromKey { get; set; }

        /// <summary>
        /// The product family and table the relation points at.
        /// </summary>
        public string ToProdFamAndTable { get; set; }

        /// <summary>
        /// The key column pointed at.
        /// </summary>
        public string ToKey { get; set; }

        /// <summary>
        /// The relation's common ID.
        /// </summary>
        public string CommonID { get; set; }
    }
}
