namespace Welririx.Core.Data
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The values of a component in the public fields of T, named as their columns.
    /// </summary>
    public abstract class ComponentData<T> : IComponentData where T : ComponentData<T>
    {
        private readonly bool[] m_Null;
        private readonly bool[] m_Dirty;

        /// <summary>
        /// Initializes a data store of the given number of columns, all null.
        /// </summary>
        protected ComponentData(int columnCount)
        {
            m_Null = Enumerable.Repeat(true, columnCount).ToArray();
            m_Dirty = new bool[columnCount];
        }

        /// <summary>
        /// The names of the columns.
        /// </summary>
        public IEnumerable<string> ColumnNames
        {
            get { return typeof(T).GetFields().Select(member => member.Name).Where(name => GetColumnIndex(name) >= 0); }
        }

        /// <summary>
        /// The position of the column; -1 when there is no such column.
        /// </summary>
        public abstract int GetColumnIndex(string name);

        /// <summary>
        /// Copies all the fields from one data store to another.
        /// </summary>
        protected abstract void Copy(T from, T to);

        /// <summary>
        /// The type of the column's field; null when there is no such column.
        /// </summary>
        public Type GetColumnType(string name)
        {
            return GetColumnIndex(name) < 0 ? null : Field(name).FieldType;
        }

        /// <summary>
        /// The column's value.
        /// </summary>
        public object GetValue(string name)
        {
            return Field(name).GetValue(this);
        }

        /// <summary>
        /// Stores the value, changed to the field's type; null or DBNull makes the column null.
        /// </summary>
        public void SetValue(string name, object value)
        {
            FieldInfo field = Field(name);
            if (value == null || value is DBNull)
            {
                field.SetValue(this, field.FieldType == typeof(int) ? NullDefault.IntDefault
                    : field.FieldType == typeof(DateTime) ? (object)NullDefault.DateTimeDefault : NullDefault.StringDefault);
                SetNull(name);
            }
            else
            {
                field.SetValue(this, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
                SetNotNull(name);
            }
        }

        /// <summary>
        /// True when the column is null.
        /// </summary>
        public bool IsNull(string name)
        {
            return m_Null[GetColumnIndex(name)];
        }

        /// <summary>
        /// True when the column has changed since it was loaded or saved.
        /// </summary>
        public bool IsDirty(string name)
        {
            return m_Dirty[GetColumnIndex(name)];
        }

        /// <summary>
        /// Marks the column null.
        /// </summary>
        public void SetNull(string name)
        {
            m_Null[GetColumnIndex(name)] = true;
        }

        /// <summary>
        /// Marks the column as holding a value.
        /// </summary>
        public void SetNotNull(string name)
        {
            m_Null[GetColumnIndex(name)] = false;
        }

        /// <summary>
        /// Marks the column changed.
        /// </summary>
        public void SetDirty(string name)
        {
            m_Dirty[GetColumnIndex(name)] = true;
        }

        /// <summary>
        /// Marks every column unchanged.
        /// </summary>
        public void ClearDirty()
        {
            Array.Clear(m_Dirty, 0, m_Dirty.Length);
        }

        /// <summary>
        /// Copies the values and flags into another data store of the same type.
        /// </summary>
        public void CopyTo(IComponentData to)
        {
            T target = (T)to;
            Copy((T)this, target);
            Array.Copy(m_Null, target.m_Null, m_Null.Length);
            Array.Copy(m_Dirty, target.m_Dirty, m_Dirty.Length);
        }

        private FieldInfo Field(string name)
        {
            return typeof(T).GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }
    }
}
