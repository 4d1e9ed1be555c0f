namespace Welririx.Core.Data
{
    using System.Data;

    /// <summary>
    /// A named value that SQL takes as a parameter.
    /// </summary>
    public class DBParameter
    {
        /// <summary>
        /// Initializes a new instance of the DBParameter class.
        /// </summary>
        public DBParameter(string name, object value, DbType dbType)
        {
            Name = name;
            Value = value;
            DbType = dbType;
        }

        /// <summary>
        /// The parameter's name, as the SQL names it (@NAME).
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The parameter's value.
        /// </summary>
        public object Value { get; }

        /// <summary>
        /// The parameter's database type.
        /// </summary>
        public DbType DbType { get; }
    }
}
