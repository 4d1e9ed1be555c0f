namespace Welririx.Core.Business
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.Serialization;
    using Welririx.Core.Data;

    /// <summary>
    /// The components of a table whose columns equal the values set on the collection.
    /// </summary>
    [Serializable]
    public abstract class ComponentCollection : Component, IEnumerable<IComponent>
    {
        private readonly List<IComponent> m_Items = new List<IComponent>();

        /// <summary>
        /// Initializes a new, empty collection.
        /// </summary>
        protected ComponentCollection()
        {
        }

        /// <summary>
        /// Initializes a collection from serialized values.
        /// </summary>
        protected ComponentCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The moniker of the components the collection holds.
        /// </summary>
        protected abstract string ChildMoniker { get; }

        /// <summary>
        /// The number of components loaded.
        /// </summary>
        public int Count
        {
            get { return m_Items.Count; }
        }

        /// <summary>
        /// Loads the records whose columns equal the values set on the collection, the null record left out.
        /// </summary>
        public override Result Load()
        {
            Result res = Result.Success;
            IComponentData data = UnderlyingDataStore;
            string key = KeyColumns[0].Column;
            DBParameterCollection parameters = new DBParameterCollection();
            string where = WhereClause(data.ColumnNames.Where(column => !data.IsNull(column)), parameters);
            string sql = "SELECT * FROM " + m_sTableName + " WHERE " + key + " > 1" + (where.Length > 0 ? " AND " + where : "") + " ORDER BY " + key;
            IDataReader rdr;
            res = DataServices.ExecSQL(GetProvider(), sql, parameters, out rdr);
            if (res.IsSuccess)
            {
                m_Items.Clear();
                using (rdr)
                {
                    while (rdr.Read())
                    {
                        Component child = (Component)ServerApplication.NewComponent(ChildMoniker, UserInfo);
                        IComponentData row = (IComponentData)Activator.CreateInstance(data.GetType());
                        ReadRecord(row, rdr);
                        row.CopyTo(child.UnderlyingDataStore);
                        child.MarkLoaded();
                        m_Items.Add(child);
                    }
                }
                MarkLoaded();
            }
            return res;
        }

        /// <summary>
        /// Loads the collection.
        /// </summary>
        public override Result LoadByKey()
        {
            return Load();
        }

        /// <summary>
        /// Goes through the components loaded.
        /// </summary>
        public IEnumerator<IComponent> GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
