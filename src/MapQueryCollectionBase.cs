using System;
using System.CodeDom.Compiler;
using System.Data.SqlTypes;
using System.Xml.Schema;
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Data;
using Welririx.Core.Business;
using System.Runtime.Serialization;
namespace Welririx.GIS
{
    /// <summary>
    /// MapQueryCollectionBase : ComponentCollection
    /// </summary>
    [GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0","8.4.0.0")]
    public class MapQueryCollectionBase : ComponentCollection, IMapQueryCollectionBase
    {
        private MapQueryBase.MapQueryBaseData _mapQueryBaseData = new MapQueryBase.MapQueryBaseData();

        public MapQueryCollectionBase(): base()
        {
            m_sTableName = "MapQuery";
            KeyColumns.Add(new DBRef(m_sTableName, "MAPQUERYKEY"));
            IDColumns.Add(new DBRef(m_sTableName, "NAME"));
            SetDefaultValues();
        }

        protected override String ChildMoniker
        {
            get
            {
                return "Welririx.GIS.MapQuery";
            }
        }




        #region Properties
        #region AccessItem
        public virtual int AccessItem
        {
            get
			{
                if(CanAutoLoad("ACCESSID"))
                    LoadByKey();
                return _mapQueryBaseData.ACCESSID;
			}
            set
            {
                if(CanAutoLoad("ACCESSID"))
                    LoadByKey();
					bool syncData = false;
                if(_mapQueryBaseData.ACCESSID != value)
                {
                    _mapQueryBaseData.SetDirty("ACCESSID");
					syncData = true;
                }
                if(IsEmptyValue(value))
                {
                    _mapQueryBaseData.SetNull("ACCESSID");
                    _mapQueryBaseData.ACCESSID = NullDefault.IntDefault;
                }
                else
                {
                    _mapQueryBaseData.SetNotNull("ACCESSID");
                    _mapQueryBaseData.ACCESSID = value;
                }
				
				if (syncData)
				{
					//Internal sync
					InternalOnPropertyChanged("ACCESSID", _mapQueryBaseData.ACCESSID);
                }
            }
        }
        #endregion //AccessItem
        #region AdHocReport
        public virtual int AdHocReport
        {
            get
			{
                if(CanAutoLoad("ADHOCREPORTKEY"))
                    LoadByKey();
                return _mapQueryBaseData.ADHOCREPORTKEY;
			}
            set
            {
                if(CanAutoLoad("ADHOCREPORTKEY"))
                    LoadByKey();
					bool syncData = false;
                if(_mapQueryBaseData.ADHOCREPORTKEY != value)
                {
                    _mapQueryBaseData.SetDirty("ADHOCREPORTKEY");
					syncData = true;
                }
                if(IsEmptyValue(value))
                {
                    _mapQueryBaseData.SetNull("ADHOCREPORTKEY");
                    _mapQueryBaseData.ADHOCREPORTKEY = NullDefault.IntDefault;
                }
                else
                {
                    _mapQueryBaseData.SetNotNull("ADHOCREPORTKEY");
                    _mapQueryBaseData.ADHOCREPORTKEY = value;
                }
				
				if (syncData)
				{
					//Internal sync
					InternalOnPropertyChanged("ADHOCREPORTKEY", _mapQueryBaseData.ADHOCREPORTKEY);
                }
            }
        }
        #endregion //AdHocReport

        #region AdHocReportFilter
        public virtual int AdHocReportFilter
        {
            get
			{
                if(CanAutoLoad("REPORTFILTERKEY"))
                    LoadByKey();
                return _mapQueryBaseData.REPORTFILTERKEY;
			}
            set
            {
                if(CanAutoLoad("REPORTFILTERKEY"))
                    LoadByKey();
					bool syncData = false;
                if (_mapQueryBaseData.REPORTFILTERKEY != value)
                {
                    _mapQueryBaseData.SetDirty("REPORTFILTERKEY");
					syncData = true;
                }
                if(IsEmptyValue(value))
                {
                    _mapQueryBaseData.SetNull("REPORTFILTERKEY");
                    _mapQueryBaseData.REPORTFILTERKEY = NullDefault.IntDefault;
                }
                else
                {
                    _mapQueryBaseData.SetNotNull("REPORTFILTERKEY");
                    _mapQueryBaseData.REPORTFILTERKEY = value;
                }
				
				if (syncData)
				{
					//Internal sync
					InternalOnPropertyChanged("REPORTFILTERKEY", _mapQueryBaseData.REPORTFILTERKEY);
                }
            }
        }
        #endregion //AdHocReportFilter

        #region MapQueryKey
        public virtual int MapQueryKey
        {
            get
			{
                return _mapQueryBaseData.MAPQUERYKEY;
			}
            set
            {
                bool notify = false;
				bool syncData = false;
                if (_mapQueryBaseData.MAPQUERYKEY != value)
                {
                    _mapQueryBaseData.SetDirty("MAPQUERYKEY");
					syncData = true;
					IsValid = false;
                    IsLoaded = false;
                    notify = true;
                }
                if(IsEmptyValue(value))
                {
                    _mapQueryBaseData.SetNull("MAPQUERYKEY");
                    _mapQueryBaseData.MAPQUERYKEY = NullDefault.IntDefault;
                }
                else
                {
                    _mapQueryBaseData.SetNotNull("MAPQUERYKEY");
                    _mapQueryBaseData.MAPQUERYKEY = value;
                }
                if (notify)
                {
                    NotifyParent();
                }
				if (syncData)
				{
					//Internal sync
					InternalOnPropertyChanged("MAPQUERYKEY", _mapQueryBaseData.MAPQUERYKEY);
                }
            }
        }
        #endregion //MapQueryKey
    #region SystemLicense

        public override string SystemLicense
        {
            get
            {
                return "";
            }
        }
        #endregion // SystemLicense

        #region UnderlyingDataStore

        [ClientVisibility(ClientVisibility.VisibilityLevel.Hidden)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return _mapQueryBaseData;
            }
        }
        #endregion // UnderlyingDataStore

        #endregion //Properties
        #region GetDataValue
        public override object GetDataValue(string name)
		{
			object value = null;
			
			switch (name.ToUpper())
			{
			case "ACCESSID":
				if(CanAutoLoad(name))
					LoadByKey();
                value = _mapQueryBaseData.ACCESSID;
			break;
			case "ADHOCREPORTKEY":
				if(CanAutoLoad(name))
					LoadByKey();
                value = _mapQueryBaseData.ADHOCREPORTKEY;
			break;
			case "MAPQUERYKEY":
                value = _mapQueryBaseData.MAPQUERYKEY;
			break;
			case "REPORTFILTERKEY":
				if(CanAutoLoad(name))
					LoadByKey();
                value = _mapQueryBaseData.REPORTFILTERKEY;
			break;
			default:
				value = base.GetDataValue(name);
				break;
			}
			return value;
		}//end GetDataValue
        #endregion // GetDataValue

        #region GetSchemaTable

		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			return MapQueryBase.GetSchemaTable(out oTable);
		}//end GetSchemaTable
        #endregion // GetSchemaTable
        #region GetTheSchemaTable
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			return GetSchemaTable(out oTable);
		}//end GetSchemaTable
        #endregion // GetTheSchemaTable
        #region SetDataValue
        public override Result SetDataValue(string name, object value)
		{
			Result res = Result.Success;
			switch (name.ToUpper())
			{
			case "ACCESSID":
				if(CanAutoLoad(name))
					LoadByKey();
				if(value is int)
				{
					if((int)value != _mapQueryBaseData.ACCESSID)
					{
                        _mapQueryBaseData.SetDirty("ACCESSID");
                        _mapQueryBaseData.ACCESSID = (int)value;
						InternalOnPropertyChanged("ACCESSID", _mapQueryBaseData.ACCESSID);
                    }
					if(IsEmptyValue(value))
                        _mapQueryBaseData.SetNull("ACCESSID");
					else
						_mapQueryBaseData.SetNotNull("ACCESSID");
				}
				else
				{
					res = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32",Convert.ToString(value)));
				}
            break;
			case "ADHOCREPORTKEY":
				if(CanAutoLoad(name))
					LoadByKey();
				if(value is int)
				{
					if((int)value != _mapQueryBaseData.ADHOCREPORTKEY)
					{
                        _mapQueryBaseData.SetDirty("ADHOCREPORTKEY");
                        _mapQueryBaseData.ADHOCREPORTKEY = (int)value;
						InternalOnPropertyChanged("ADHOCREPORTKEY", _mapQueryBaseData.ADHOCREPORTKEY);
                    }
					if(IsEmptyValue(value))
                        _mapQueryBaseData.SetNull("ADHOCREPORTKEY");
					else
						_mapQueryBaseData.SetNotNull("ADHOCREPORTKEY");
				}
				else
				{
					res = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32",Convert.ToString(value)));
				}
            break;
			case "MAPQUERYKEY":
				if(value is int)
				{
					if((int)value != _mapQueryBaseData.MAPQUERYKEY)
					{
                        _mapQueryBaseData.SetDirty("MAPQUERYKEY");
						IsValid = false;
                        IsLoaded = false;
                        _mapQueryBaseData.MAPQUERYKEY = (int)value;
                        NotifyParent();
						InternalOnPropertyChanged("MAPQUERYKEY", _mapQueryBaseData.MAPQUERYKEY);
                    }
					if(IsEmptyValue(value))
                        _mapQueryBaseData.SetNull("MAPQUERYKEY");
					else
						_mapQueryBaseData.SetNotNull("MAPQUERYKEY");
				}
				else
				{
					res = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32",Convert.ToString(value)));
				}
            break;
			case "REPORTFILTERKEY":
				if(CanAutoLoad(name))
					LoadByKey();
				if(value is int)
				{
					if((int)value != _mapQueryBaseData.REPORTFILTERKEY)
					{
                        _mapQueryBaseData.SetDirty("REPORTFILTERKEY");
                        _mapQueryBaseData.REPORTFILTERKEY = (int)value;
						InternalOnPropertyChanged("REPORTFILTERKEY", _mapQueryBaseData.REPORTFILTERKEY);
                    }
					if(IsEmptyValue(value))
                        _mapQueryBaseData.SetNull("REPORTFILTERKEY");
					else
						_mapQueryBaseData.SetNotNull("REPORTFILTERKEY");
				}
				else
				{
					res = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32",Convert.ToString(value)));
				}
            break;
			default:
				res = base.SetDataValue(name, value);
				break;
			}
			return res;
		}//end SetDataValue
        #endregion // SetDataValue

        #region SetDefaultValues
        public override void SetDefaultValues()
        {
            _mapQueryBaseData.ACCESSID = NullDefault.IntDefault;
            _mapQueryBaseData.ADDBY = NullDefault.StringDefault;
            _mapQueryBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _mapQueryBaseData.ADHOCREPORTKEY = NullDefault.IntDefault;
            _mapQueryBaseData.DATEFILTERFLAG = @"N";
            _mapQueryBaseData.DESCRIPTION = NullDefault.StringDefault;
            _mapQueryBaseData.MAPQUERYKEY = 1;
            _mapQueryBaseData.MAPSYMBOL = NullDefault.StringDefault;
            _mapQueryBaseData.MODBY = NullDefault.StringDefault;
            _mapQueryBaseData.MODDTTM = NullDefault.DateTimeDefault;
            _mapQueryBaseData.MONIKER = NullDefault.StringDefault;
            _mapQueryBaseData.NAME = @" ";
            _mapQueryBaseData.QUERYTYPE = (int)QueryType.SQL;
            _mapQueryBaseData.REPORTFILTERKEY = NullDefault.IntDefault;
            _mapQueryBaseData.SQLDATEFILTER = NullDefault.StringDefault;
            _mapQueryBaseData.SQLORDERBY = NullDefault.StringDefault;
            _mapQueryBaseData.SQLQUERY = NullDefault.StringDefault;
            _mapQueryBaseData.SYSTEMFLAG = @"N";
            _mapQueryBaseData.SYSTEMLICENSE = NullDefault.StringDefault;
            base.SetDefaultValues();
        }//end SetDefaultValues
        #endregion // SetDefaultValues
        #region Serialization
        //Serialization Constructor
        public MapQueryCollectionBase(SerializationInfo info, StreamingContext context): base(info, context)
        {
            m_sTableName = "MapQuery";
            KeyColumns.Add(new DBRef(m_sTableName, "MAPQUERYKEY"));
            IDColumns.Add(new DBRef(m_sTableName, "NAME"));
            SetDefaultValues();
        }
        #endregion // Serialization
    }//end MapQueryCollectionBase
}//end namespace Welririx.GIS
