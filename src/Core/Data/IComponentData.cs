namespace Welririx.Core.Data
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The values of a component, by column, with their null and dirty flags.
    /// </summary>
    public interface IComponentData
    {
        /// <summary>
        /// The names of the columns.
        /// </summary>
        IEnumerable<string> ColumnNames { get; }

        /// <summary>
        /// The type of the column's field; null when there is no such column.
        /// </summary>
        Type GetColumnType(string name);

        /// <summary>
        /// The column's value.
        /// </summary>
        object GetValue(string name);

        /// <summary>
        /// Stores the value, changed to the field's type; null or DBNull makes the column null.
        /// </summary>
        void SetValue(string name, object value);

        /// <summary>
        /// True when the column is null.
        /// </summary>
        bool IsNull(string name);

        /// <summary>
        /// True when the column has changed since it was loaded or saved.
        /// </summary>
        bool IsDirty(string name);

        /// <summary>
        /// Marks the column null.
        /// </summary>
        void SetNull(string name);

        /// <summary>
        /// Marks the column as holding a value.
        /// </summary>
        void SetNotNull(string name);

        /// <summary>
        /// Marks the column changed.
        /// </summary>
        void SetDirty(string name);

        /// <summary>
        /// Marks every column unchanged.
        /// </summary>
        void ClearDirty();

        /// <summary>
        /// Copies the values and flags into another data store of the same type.
        /// </summary>
        void CopyTo(IComponentData to);
    }
}
