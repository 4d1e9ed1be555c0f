namespace Welririx.Core.Business
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Runtime.Serialization;
    using Welririx.Core.Data;

    /// <summary>
    /// A business object kept in a database table: loads, saves, links its children and serializes.
    /// </summary>
    [Serializable]
    public abstract class Component : IComponent, ISerializable, INotifyPropertyChanged
    {
        private const long ChildCreatedCode = 30;
        private const long NotInDatabaseCode = 2030;
        private const long MissingLocalStringCode = 2034;

        private static readonly ResourceManager s_Strings = new ResourceManager("Welririx.Core.Strings", typeof(Component).Assembly);

        /// <summary>
        /// The name of the component's table.
        /// </summary>
        protected string m_sTableName;

        private readonly Dictionary<string, IComponent> m_Children = new Dictionary<string, IComponent>();
        private Component m_Parent;
        private SerializationInfo m_SerializationInfo;

        /// <summary>
        /// Initializes a new component.
        /// </summary>
        protected Component()
        {
        }

        /// <summary>
        /// Initializes a component from serialized values; SetDefaultValues puts them in place.
        /// </summary>
        protected Component(SerializationInfo info, StreamingContext context)
        {
            m_SerializationInfo = info;
        }

        /// <summary>
        /// Raised when a column's value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The key columns of the component's table.
        /// </summary>
        public List<DBRef> KeyColumns { get; } = new List<DBRef>();

        /// <summary>
        /// The columns that identify a record when no key is set.
        /// </summary>
        public List<DBRef> IDColumns { get; } = new List<DBRef>();

        /// <summary>
        /// The user the component works for.
        /// </summary>
        public UserInfo UserInfo { get; set; }

        /// <summary>
        /// True when the component holds its record's values.
        /// </summary>
        public bool IsLoaded { get; protected set; }

        /// <summary>
        /// True when the values are those of the record, as loaded or saved.
        /// </summary>
        public bool IsValid { get; protected set; }

        /// <summary>
        /// Where the component stands with its record.
        /// </summary>
        public ComponentProcessStatus ComponentStatus { get; protected set; }

        /// <summary>
        /// True when the component's record is in effect.
        /// </summary>
        public virtual bool IsEffective
        {
            get { return true; }
        }

        /// <summary>
        /// The licence the component's class needs.
        /// </summary>
        public abstract string SystemLicense { get; }

        /// <summary>
        /// The data store holding the component's values.
        /// </summary>
        public abstract IComponentData UnderlyingDataStore { get; }

        /// <summary>
        /// The value of the first key column, changed to the field's type when set.
        /// </summary>
        public object PrimaryKey
        {
            get { return GetDataValue(KeyColumn); }
            set { SetDataValue(KeyColumn, Convert.ChangeType(value, UnderlyingDataStore.GetColumnType(KeyColumn), CultureInfo.InvariantCulture)); }
        }

        private string KeyColumn
        {
            get { return KeyColumns[0].Column; }
        }

        /// <summary>
        /// True when the value is null or one of the NullDefault values.
        /// </summary>
        public static bool IsEmptyValue(object value)
        {
            return value == null || value.Equals(NullDefault.IntDefault) || value.Equals(NullDefault.DateTimeDefault);
        }

        /// <summary>
        /// Formats the local string of the key with the arguments; a missing key gives an error.
        /// </summary>
        public static Result LoadLocalString(ref string message, string key, params object[] args)
        {
            Result res = Result.Success;
            string text = s_Strings.GetString(key, CultureInfo.InvariantCulture);
            if (text == null)
            {
                message = key;
                res = new Result(MissingLocalStringCode, ResultSeverity.Error, "No local string " + key);
            }
            else
            {
                message = string.Format(CultureInfo.CurrentCulture, text, args);
            }
            return res;
        }

        /// <summary>
        /// The local string of the key formatted with the arguments; the key itself when it is missing.
        /// </summary>
        public static string LoadLocalString(string key, params object[] args)
        {
            string message = "";
            LoadLocalString(ref message, key, args);
            return message;
        }

        /// <summary>
        /// Loads the record by key, or by the ID columns when no key is set.
        /// </summary>
        public virtual Result Load()
        {
            return LoadWhere(IsNull(KeyColumn) ? IDColumns : KeyColumns);
        }

        /// <summary>
        /// Loads the record by key.
        /// </summary>
        public virtual Result LoadByKey()
        {
            return LoadWhere(KeyColumns);
        }

        /// <summary>
        /// Adds the record.
        /// </summary>
        public virtual Result Add()
        {
            return AddInternal();
        }

        /// <summary>
        /// Updates the record.
        /// </summary>
        public virtual Result Update()
        {
            return UpdateInternal();
        }

        /// <summary>
        /// Deletes the record.
        /// </summary>
        public virtual Result Delete()
        {
            return DeleteInternal();
        }

        /// <summary>
        /// Checks that the component's record is in the database.
        /// </summary>
        public Result CheckInDatabase()
        {
            Result res = Result.Success;
            DBParameterCollection parameters = new DBParameterCollection();
            IDataReader rdr;
            res = DataServices.ExecSQL(GetProvider(), "SELECT COUNT(*) FROM " + m_sTableName + " WHERE " + WhereClause(new[] { KeyColumn }, parameters), parameters, out rdr);
            if (res.IsSuccess)
            {
                using (rdr)
                {
                    rdr.Read();
                    if (Convert.ToInt64(rdr[0]) == 0)
                    {
                        res = NotInDatabase();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// The value of the data store's field of that column.
        /// </summary>
        public virtual object GetDataValue(string name)
        {
            object value = null;
            if (UnderlyingDataStore.GetColumnType(name) != null)
            {
                if (!IsKey(name) && CanAutoLoad(name))
                {
                    LoadByKey();
                }
                value = UnderlyingDataStore.GetValue(name);
            }
            return value;
        }

        /// <summary>
        /// Sets the data store's field of that column; a value of another type gives error 28011.
        /// </summary>
        public virtual Result SetDataValue(string name, object value)
        {
            Result res = Result.Success;
            IComponentData data = UnderlyingDataStore;
            Type type = data.GetColumnType(name);
            if (type != null && type.IsInstanceOfType(value))
            {
                if (!IsKey(name) && CanAutoLoad(name))
                {
                    LoadByKey();
                }
                if (!value.Equals(data.GetValue(name)))
                {
                    data.SetDirty(name);
                    data.SetValue(name, value);
                    if (IsKey(name))
                    {
                        IsValid = false;
                        IsLoaded = false;
                        NotifyParent();
                    }
                    InternalOnPropertyChanged(name.ToUpperInvariant(), value);
                }
                if (IsEmptyValue(value))
                {
                    data.SetNull(name);
                }
                else
                {
                    data.SetNotNull(name);
                }
            }
            else
            {
                res = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, type == null ? "column" : type.FullName, Convert.ToString(value)));
            }
            return res;
        }

        /// <summary>
        /// Sets the named property of the component.
        /// </summary>
        public void SetProperty(string name, object value)
        {
            GetType().GetProperty(name).SetValue(this, value);
        }

        /// <summary>
        /// The description of the component's table.
        /// </summary>
        public SchemaTable GetTheSchemaTable()
        {
            SchemaTable table;
            GetTheSchemaTable(out table);
            return table;
        }

        /// <summary>
        /// Ends the setting of the default values: puts in place the values the component was serialized with, if any.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            if (m_SerializationInfo != null)
            {
                foreach (SerializationEntry entry in m_SerializationInfo)
                {
                    UnderlyingDataStore.SetValue(entry.Name, entry.Value);
                }
                m_SerializationInfo = null;
                // The values came with the component: reading them must not reload the record.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Writes the values of the columns that are not null.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            IComponentData data = UnderlyingDataStore;
            foreach (string column in data.ColumnNames.Where(column => !data.IsNull(column)))
            {
                info.AddValue(column, data.GetValue(column));
            }
        }

        /// <summary>
        /// True when the component has a key and is not loaded yet.
        /// </summary>
        protected bool CanAutoLoad(string column)
        {
            return !IsLoaded && !IsNull(KeyColumn);
        }

        /// <summary>
        /// True when the column is null.
        /// </summary>
        protected bool IsNull(string column)
        {
            return UnderlyingDataStore.IsNull(column);
        }

        /// <summary>
        /// True when the column has changed since it was loaded or saved.
        /// </summary>
        protected bool IsDirty(string column)
        {
            return UnderlyingDataStore.IsDirty(column);
        }

        /// <summary>
        /// The user's database provider.
        /// </summary>
        protected CDBProvider GetProvider()
        {
            return UserInfo.GetProvider();
        }

        /// <summary>
        /// Begins a transaction, or a savepoint inside one.
        /// </summary>
        protected Result BeginTransaction(string savePoint)
        {
            return GetProvider().BeginTransaction(savePoint);
        }

        /// <summary>
        /// Commits the work since the savepoint.
        /// </summary>
        protected Result CommitTransaction(string savePoint)
        {
            return GetProvider().CommitTransaction(savePoint);
        }

        /// <summary>
        /// Rolls back the work since the savepoint.
        /// </summary>
        protected Result RollBackTransaction(string savePoint)
        {
            return GetProvider().RollBackTransaction(savePoint);
        }

        /// <summary>
        /// Checks that every required column has a value.
        /// </summary>
        protected virtual Result CheckAllRequired()
        {
            return Result.Success;
        }

        /// <summary>
        /// Checks that every linked record is in the database.
        /// </summary>
        protected virtual Result CheckChildrenInDatabase()
        {
            return Result.Success;
        }

        /// <summary>
        /// Inserts the columns that are not null and takes the new key.
        /// </summary>
        protected Result AddInternal()
        {
            Result res = Result.Success;
            res += CheckAllRequired();
            res += CheckChildrenInDatabase();
            if (res.IsSuccess)
            {
                IComponentData data = UnderlyingDataStore;
                DBParameterCollection parameters = new DBParameterCollection();
                List<string> columns = data.ColumnNames.Where(column => !data.IsNull(column)).ToList();
                columns.ForEach(column => parameters.Add(Parameter(column)));
                string sql = columns.Count == 0
                    ? "INSERT INTO " + m_sTableName + " DEFAULT VALUES"
                    : "INSERT INTO " + m_sTableName + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select(column => "@" + column)) + ")";
                IDataReader rdr;
                res = DataServices.ExecSQL(GetProvider(), sql + " RETURNING " + KeyColumn, parameters, out rdr);
                if (res.IsSuccess)
                {
                    using (rdr)
                    {
                        rdr.Read();
                        PrimaryKey = rdr[0];
                    }
                    Saved();
                }
            }
            return res;
        }

        /// <summary>
        /// Writes the changed columns of the record.
        /// </summary>
        protected Result UpdateInternal()
        {
            Result res = Result.Success;
            res += CheckAllRequired();
            res += CheckChildrenInDatabase();
            IComponentData data = UnderlyingDataStore;
            List<string> columns = data.ColumnNames.Where(column => data.IsDirty(column) && !IsKey(column)).ToList();
            if (res.IsSuccess && columns.Count > 0)
            {
                DBParameterCollection parameters = new DBParameterCollection();
                columns.ForEach(column => parameters.Add(Parameter(column)));
                string sql = "UPDATE " + m_sTableName + " SET " + string.Join(", ", columns.Select(column => column + " = @" + column))
                    + " WHERE " + WhereClause(new[] { KeyColumn }, parameters);
                IDataReader rdr;
                res = DataServices.ExecSQL(GetProvider(), sql, parameters, out rdr);
                if (res.IsSuccess)
                {
                    rdr.Dispose();
                    Saved();
                }
            }
            return res;
        }

        /// <summary>
        /// Deletes the record by key.
        /// </summary>
        protected Result DeleteInternal()
        {
            Result res = Result.Success;
            res += CheckAllRequired();
            res += CheckChildrenInDatabase();
            if (res.IsSuccess)
            {
                DBParameterCollection parameters = new DBParameterCollection();
                IDataReader rdr;
                res = DataServices.ExecSQL(GetProvider(), "DELETE FROM " + m_sTableName + " WHERE " + WhereClause(new[] { KeyColumn }, parameters), parameters, out rdr);
                if (res.IsSuccess)
                {
                    rdr.Dispose();
                    ComponentStatus = ComponentProcessStatus.Deleted;
                }
            }
            return res;
        }

        /// <summary>
        /// The child kept under the name; when there is none and create is set, a new one of
        /// the moniker, kept and answered with code 30.
        /// </summary>
        protected Result GetChild(string moniker, string name, ref IComponent child, bool create)
        {
            Result res = Result.Success;
            if (!m_Children.TryGetValue(name, out child) && create)
            {
                child = ServerApplication.NewComponent(moniker, UserInfo);
                SetChild(moniker, name, child);
                res = new Result(ChildCreatedCode, ResultSeverity.Information, "New " + moniker + " made for " + name);
            }
            return res;
        }

        /// <summary>
        /// Keeps the child under the name.
        /// </summary>
        protected void SetChild(string moniker, string name, IComponent child)
        {
            m_Children[name] = child;
            ((Component)child).m_Parent = this;
        }

        /// <summary>
        /// Drops the child kept under the name.
        /// </summary>
        protected void RemoveChild(string moniker, string name)
        {
            m_Children.Remove(name);
        }

        /// <summary>
        /// Tells the component that keeps this one that its key changed, so that the column
        /// holding the key follows it.
        /// </summary>
        protected void NotifyParent()
        {
            if (m_Parent != null)
            {
                string name = m_Parent.m_Children.Where(pair => pair.Value == this).Select(pair => pair.Key).FirstOrDefault();
                SchemaColumn column = m_Parent.GetTheSchemaTable().Columns.Values.FirstOrDefault(found => found.CommonID == name);
                if (name != null && column != null)
                {
                    m_Parent.SetDataValue(column.Name, PrimaryKey);
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the column, and drops the child whose key the column no longer holds.
        /// </summary>
        protected void InternalOnPropertyChanged(string name, object value)
        {
            SchemaColumn column;
            IComponent child;
            if (m_Children.Count > 0 && GetTheSchemaTable().Columns.TryGetValue(name, out column)
                && column.CommonID != null && m_Children.TryGetValue(column.CommonID, out child) && !child.PrimaryKey.Equals(value))
            {
                m_Children.Remove(column.CommonID);
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// The description of the component's table, from its name and key columns.
        /// </summary>
        protected virtual Result GetTheSchemaTable(out SchemaTable oTable)
        {
            Result res = Result.Success;
            oTable = new SchemaTable();
            oTable.Name = m_sTableName;
            oTable.PrimaryKeyColl.AddRange(KeyColumns.Select(key => key.Column));
            return res;
        }

        /// <summary>
        /// Adds the columns of the parent class's table; a Component adds none.
        /// </summary>
        protected Result AppendParentClassColumnsToSchema(ref SchemaTable oTable)
        {
            return Result.Success;
        }

        /// <summary>
        /// Copies the record's columns into the data store.
        /// </summary>
        protected static void ReadRecord(IComponentData data, IDataRecord record)
        {
            for (int i = 0; i < record.FieldCount; i++)
            {
                if (data.GetColumnType(record.GetName(i)) != null)
                {
                    data.SetValue(record.GetName(i), record.GetValue(i));
                }
            }
        }

        /// <summary>
        /// Marks the component as holding its record's values.
        /// </summary>
        internal void MarkLoaded()
        {
            UnderlyingDataStore.ClearDirty();
            m_Children.Clear();
            IsLoaded = true;
            IsValid = true;
            ComponentStatus = ComponentProcessStatus.Existing;
        }

        /// <summary>
        /// "column = @column" for each column, joined by AND, with their parameters.
        /// </summary>
        protected string WhereClause(IEnumerable<string> columns, DBParameterCollection parameters)
        {
            List<string> conditions = new List<string>();
            foreach (string column in columns)
            {
                parameters.Add(Parameter(column));
                conditions.Add(column + " = @" + column);
            }
            return string.Join(" AND ", conditions);
        }

        private DBParameter Parameter(string column)
        {
            object value = IsNull(column) ? DBNull.Value : UnderlyingDataStore.GetValue(column);
            DbType type = value is int ? DbType.Int32 : value is DateTime ? DbType.DateTime : DbType.String;
            return new DBParameter("@" + column, value, type);
        }

        private Result LoadWhere(List<DBRef> columns)
        {
            Result res = Result.Success;
            DBParameterCollection parameters = new DBParameterCollection();
            IDataReader rdr;
            res = DataServices.ExecSQL(GetProvider(), "SELECT * FROM " + m_sTableName + " WHERE " + WhereClause(columns.Select(column => column.Column), parameters), parameters, out rdr);
            if (res.IsSuccess)
            {
                using (rdr)
                {
                    if (rdr.Read())
                    {
                        ReadRecord(UnderlyingDataStore, rdr);
                        MarkLoaded();
                    }
                    else
                    {
                        res = NotInDatabase();
                    }
                }
            }
            return res;
        }

        private void Saved()
        {
            UnderlyingDataStore.ClearDirty();
            IsValid = true;
            ComponentStatus = ComponentProcessStatus.Existing;
        }

        private Result NotInDatabase()
        {
            return new Result(NotInDatabaseCode, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", m_sTableName));
        }

        private bool IsKey(string column)
        {
            return string.Equals(column, KeyColumn, StringComparison.OrdinalIgnoreCase);
        }
    }
}
