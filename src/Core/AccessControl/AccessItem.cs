namespace Welririx.Core.AccessControl
{
    using System;
    using Welririx.Core.Business;
    using Welririx.Core.Data;

    /// <summary>
    /// An access item, kept in ACCESSITEMS.
    /// </summary>
    [Serializable]
    public class AccessItem : Component, IAccessItem
    {
        private readonly AccessItemData _accessItemData = new AccessItemData();

        /// <summary>
        /// The columns of ACCESSITEMS.
        /// </summary>
        public class AccessItemData : ComponentData<AccessItemData>
        {
            public int ACCESSID;

            /// <summary>
            /// Initializes a new instance of the AccessItemData class.
            /// </summary>
            public AccessItemData() : base(1) { }

            /// <summary>
            /// The position of the column; -1 when there is no such column.
            /// </summary>
            public override int GetColumnIndex(string name)
            {
                return name.ToUpper() == "ACCESSID" ? 0 : -1;
            }

            /// <summary>
            /// Copies all the fields from one data store to another.
            /// </summary>
            protected override void Copy(AccessItemData from, AccessItemData to)
            {
                to.ACCESSID = from.ACCESSID;
            }
        }

        /// <summary>
        /// Initializes a new instance of the AccessItem class.
        /// </summary>
        public AccessItem()
        {
            m_sTableName = "ACCESSITEMS";
            KeyColumns.Add(new DBRef(m_sTableName, "ACCESSID"));
        }

        /// <summary>
        /// The access item's key.
        /// </summary>
        public virtual int AccessId
        {
            get { return (int)GetDataValue("ACCESSID"); }
            set { SetDataValue("ACCESSID", value); }
        }

        /// <summary>
        /// Class system license value.
        /// </summary>
        public override string SystemLicense
        {
            get { return ""; }
        }

        /// <summary>
        /// Underlying data store object.
        /// </summary>
        public override IComponentData UnderlyingDataStore
        {
            get { return _accessItemData; }
        }
    }
}
