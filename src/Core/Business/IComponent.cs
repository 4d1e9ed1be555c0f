namespace Welririx.Core.Business
{
    using System.Collections.Generic;
    using Welririx.Core.Data;

    /// <summary>
    /// A business object kept in a database table.
    /// </summary>
    public interface IComponent
    {
        /// <summary>
        /// The key columns of the component's table.
        /// </summary>
        List<DBRef> KeyColumns { get; }

        /// <summary>
        /// The user the component works for.
        /// </summary>
        UserInfo UserInfo { get; set; }

        /// <summary>
        /// The value of the first key column.
        /// </summary>
        object PrimaryKey { get; set; }

        /// <summary>
        /// True when the component holds its record's values.
        /// </summary>
        bool IsLoaded { get; }

        /// <summary>
        /// True when the component's record is in effect.
        /// </summary>
        bool IsEffective { get; }

        /// <summary>
        /// Loads the component's record.
        /// </summary>
        Result Load();

        /// <summary>
        /// Checks that the component's record is in the database.
        /// </summary>
        Result CheckInDatabase();

        /// <summary>
        /// The description of the component's table.
        /// </summary>
        SchemaTable GetTheSchemaTable();
    }
}
