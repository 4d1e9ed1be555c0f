using System;
using System.CodeDom.Compiler;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.Core.AccessControl;
using Welririx.Core.Reporting;

using System.Runtime.Serialization;

namespace Welririx.GIS
{
	/// <summary>
	///Description: Object implementation to provide access to MapQuery
	/// </summary>
	[GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public abstract class MapQueryBase: Component, IMapQueryBase
	{
		
		#region Fields
		/// <summary>
		/// The MapQueryBaseData class containing the underlying objects.
		/// </summary>
		private MapQueryBaseData _mapQueryBaseData = new MapQueryBaseData();
		
		/// <summary>
		/// This static based schema cache for this class.
		/// </summary>
		protected static SchemaTable m_SchemaTable;

		/// <summary>
		/// Lock object guarding the creation of the schema cache.
		/// </summary>
		private static object m_SchemaTableSync = new object();
		#endregion
		
		#region Properties

		[GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public class MapQueryBaseData : ComponentData<MapQueryBaseData>
		{
			public int ACCESSID;
			public string ADDBY;
			public System.DateTime ADDDTTM;
			public int ADHOCREPORTKEY;
			public string DATEFILTERFLAG;
			public string DESCRIPTION;
			public int MAPQUERYKEY;
			public string MAPSYMBOL;
			public string MODBY;
			public System.DateTime MODDTTM;
			public string MONIKER;
			public string NAME;
			public int QUERYTYPE;
			public int REPORTFILTERKEY;
			public string SQLDATEFILTER;
			public string SQLORDERBY;
			public string SQLQUERY;
			public string SYSTEMFLAG;
			public string SYSTEMLICENSE;
			public MapQueryBaseData() : base(19) { }
			
			/// <summary>
			/// This method gets ordinal using the specified name.
			/// </summary>
			///
			/// <param name="name">
			/// The name.
			/// </param>
			///
			/// <returns>
			/// The int.
			/// </returns>
			public override int GetColumnIndex(string name)
			{
				int iReturn = -1;
				switch (name.ToUpper())
				{
				case "ACCESSID":
					iReturn = 0;
					break;
				case "ADDBY":
					iReturn = 1;
					break;
				case "ADDDTTM":
					iReturn = 2;
					break;
				case "ADHOCREPORTKEY":
					iReturn = 3;
					break;
				case "DATEFILTERFLAG":
					iReturn = 4;
					break;
				case "DESCRIPTION":
					iReturn = 5;
					break;
				case "MAPQUERYKEY":
					iReturn = 6;
					break;
				case "MAPSYMBOL":
					iReturn = 7;
					break;
				case "MODBY":
					iReturn = 8;
					break;
				case "MODDTTM":
					iReturn = 9;
					break;
				case "MONIKER":
					iReturn = 10;
					break;
				case "NAME":
					iReturn = 11;
					break;
				case "QUERYTYPE":
					iReturn = 12;
					break;
				case "REPORTFILTERKEY":
					iReturn = 13;
					break;
				case "SQLDATEFILTER":
					iReturn = 14;
					break;
				case "SQLORDERBY":
					iReturn = 15;
					break;
				case "SQLQUERY":
					iReturn = 16;
					break;
				case "SYSTEMFLAG":
					iReturn = 17;
					break;
				case "SYSTEMLICENSE":
					iReturn = 18;
					break;
				default:
					break;
				}
				return iReturn;
			}

			// Copies all the fields from one object to another.
			protected override void Copy(MapQueryBaseData from, MapQueryBaseData to)
			{
				to.ACCESSID = from.ACCESSID;
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.ADHOCREPORTKEY = from.ADHOCREPORTKEY;
				to.DATEFILTERFLAG = from.DATEFILTERFLAG;
				to.DESCRIPTION = from.DESCRIPTION;
				to.MAPQUERYKEY = from.MAPQUERYKEY;
				to.MAPSYMBOL = from.MAPSYMBOL;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
				to.MONIKER = from.MONIKER;
				to.NAME = from.NAME;
				to.QUERYTYPE = from.QUERYTYPE;
				to.REPORTFILTERKEY = from.REPORTFILTERKEY;
				to.SQLDATEFILTER = from.SQLDATEFILTER;
				to.SQLORDERBY = from.SQLORDERBY;
				to.SQLQUERY = from.SQLQUERY;
				to.SYSTEMFLAG = from.SYSTEMFLAG;
				to.SYSTEMLICENSE = from.SYSTEMLICENSE;
			}
		}
		
		/// <summary>
		/// This method gets or sets the AccessId column value.
		/// - Name: ACCESSID
		///  - CommonId: AccessItem
		///  - RefTable: ZEQ_MapQuery
		///  - Reference: Core.AccessControl.ACCESSITEMS(ACCESSID)
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a reference the AccessItem object.
		/// </value>
		public virtual IAccessItem AccessItem
		{
			get
			{
				Result oResult = null;
				IComponent oComponent = null;

				if( CanAutoLoad("ACCESSID") )
					base.LoadByKey();
				if (_mapQueryBaseData.ACCESSID == NullDefault.IntDefault)
				{
					_mapQueryBaseData.ACCESSID = 1;
					_mapQueryBaseData.SetNotNull("ACCESSID");
				}
				oResult = GetChild("Welririx.Core.AccessControl.AccessItem", "AccessItem", ref oComponent, true);
				if (oResult[0].Code == 30)
					((IAccessItemBase)oComponent).AccessId = _mapQueryBaseData.ACCESSID;
				else if (oComponent != null)
				{
					_mapQueryBaseData.ACCESSID = ((IAccessItemBase)oComponent).AccessId;
					InternalOnPropertyChanged("ACCESSID", _mapQueryBaseData.ACCESSID);
				}
				return (IAccessItem)oComponent;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("ACCESSID") )
					base.LoadByKey();
				if ((value == null && _mapQueryBaseData.ACCESSID != NullDefault.IntDefault) || (value != null && _mapQueryBaseData.ACCESSID != value.AccessId))
				{
					_mapQueryBaseData.SetDirty("ACCESSID");
					bDirty = true;
				}
				if (value == null || (value.AccessId == 0))
				{
					RemoveChild("Welririx.Core.AccessControl.AccessItem", "AccessItem");
					_mapQueryBaseData.ACCESSID = 1;
				}
				else
				{
					SetChild("Welririx.Core.AccessControl.AccessItem", "AccessItem", value);
					_mapQueryBaseData.ACCESSID = value.AccessId;
				}
				_mapQueryBaseData.SetNotNull("ACCESSID");
				if(bDirty)
					InternalOnPropertyChanged("ACCESSID", _mapQueryBaseData.ACCESSID);
			}
		}

		/// <summary>
		/// This method gets or sets the AdhocRptKey column value.
		/// - Name: ADHOCREPORTKEY
		///  - CommonId: AdHocReport
		///  - RefTable: ZEQ_MapQuery
		///  - Reference: Core.Reporting.ADHOCRPT(ADHOCRPTKEY)
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a reference the AdhocReport object.
		/// </value>
		public virtual IAdhocReport AdHocReport
		{
			get
			{
				Result oResult = null;
				IComponent oComponent = null;

				if( CanAutoLoad("ADHOCREPORTKEY") )
					base.LoadByKey();
				if (_mapQueryBaseData.ADHOCREPORTKEY == NullDefault.IntDefault)
				{
					_mapQueryBaseData.ADHOCREPORTKEY = 1;
					_mapQueryBaseData.SetNotNull("ADHOCREPORTKEY");
				}
				oResult = GetChild("Welririx.Core.Reporting.AdhocReport", "AdHocReport", ref oComponent, true);
				if (oResult[0].Code == 30)
					((IAdhocReportBase)oComponent).ReportKey = _mapQueryBaseData.ADHOCREPORTKEY;
				else if (oComponent != null)
				{
					_mapQueryBaseData.ADHOCREPORTKEY = ((IAdhocReportBase)oComponent).ReportKey;
					InternalOnPropertyChanged("ADHOCREPORTKEY", _mapQueryBaseData.ADHOCREPORTKEY);
				}
				return (IAdhocReport)oComponent;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("ADHOCREPORTKEY") )
					base.LoadByKey();
				if ((value == null && _mapQueryBaseData.ADHOCREPORTKEY != NullDefault.IntDefault) || (value != null && _mapQueryBaseData.ADHOCREPORTKEY != value.ReportKey))
				{
					_mapQueryBaseData.SetDirty("ADHOCREPORTKEY");
					bDirty = true;
				}
				if (value == null || (value.ReportKey == 0))
				{
					RemoveChild("Welririx.Core.Reporting.AdhocReport", "AdHocReport");
					_mapQueryBaseData.ADHOCREPORTKEY = 1;
				}
				else
				{
					SetChild("Welririx.Core.Reporting.AdhocReport", "AdHocReport", value);
					_mapQueryBaseData.ADHOCREPORTKEY = value.ReportKey;
				}
				_mapQueryBaseData.SetNotNull("ADHOCREPORTKEY");
				if(bDirty)
					InternalOnPropertyChanged("ADHOCREPORTKEY", _mapQueryBaseData.ADHOCREPORTKEY);
			}
		}

		/// <summary>
		/// This method gets or sets the ReportFilterKey column value.
		/// - Name: REPORTFILTERKEY
		///  - CommonId: AdHocReportFilter
		///  - RefTable: ZEQ_MapQuery
		///  - Reference: Core.Reporting.ADHOCFILTER(ADHOCFILTERKEY)
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a reference the AdhocReportFilter object.
		/// </value>
		public virtual IAdhocReportFilter AdHocReportFilter
		{
			get
			{
				Result oResult = null;
				IComponent oComponent = null;

				if( CanAutoLoad("REPORTFILTERKEY") )
					base.LoadByKey();
				if (_mapQueryBaseData.REPORTFILTERKEY == NullDefault.IntDefault)
				{
					_mapQueryBaseData.REPORTFILTERKEY = 1;
					_mapQueryBaseData.SetNotNull("REPORTFILTERKEY");
				}
				oResult = GetChild("Welririx.Core.Reporting.AdhocReportFilter", "AdHocReportFilter", ref oComponent, true);
				if (oResult[0].Code == 30)
					((IAdhocReportFilterBase)oComponent).ReportFilterKey = _mapQueryBaseData.REPORTFILTERKEY;
				else if (oComponent != null)
				{
					_mapQueryBaseData.REPORTFILTERKEY = ((IAdhocReportFilterBase)oComponent).ReportFilterKey;
					InternalOnPropertyChanged("REPORTFILTERKEY", _mapQueryBaseData.REPORTFILTERKEY);
				}
				return (IAdhocReportFilter)oComponent;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("REPORTFILTERKEY") )
					base.LoadByKey();
				if ((value == null && _mapQueryBaseData.REPORTFILTERKEY != NullDefault.IntDefault) || (value != null && _mapQueryBaseData.REPORTFILTERKEY != value.ReportFilterKey))
				{
					_mapQueryBaseData.SetDirty("REPORTFILTERKEY");
					bDirty = true;
				}
				if (value == null || (value.ReportFilterKey == 0))
				{
					RemoveChild("Welririx.Core.Reporting.AdhocReportFilter", "AdHocReportFilter");
					_mapQueryBaseData.REPORTFILTERKEY = 1;
				}
				else
				{
					SetChild("Welririx.Core.Reporting.AdhocReportFilter", "AdHocReportFilter", value);
					_mapQueryBaseData.REPORTFILTERKEY = value.ReportFilterKey;
				}
				_mapQueryBaseData.SetNotNull("REPORTFILTERKEY");
				if(bDirty)
					InternalOnPropertyChanged("REPORTFILTERKEY", _mapQueryBaseData.REPORTFILTERKEY);
			}
		}

		/// <summary>
		/// This method gets or sets the DateFilterFlag column value.
		/// - Name: DATEFILTERFLAG
		///  - CommonId: AllowsDateFiltering
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a bool.
		/// </value>
		public virtual bool AllowsDateFiltering
		{
			get
			{
				if( CanAutoLoad("DATEFILTERFLAG") )
					base.LoadByKey();
				return _mapQueryBaseData.DATEFILTERFLAG == "Y";
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("DATEFILTERFLAG") )
					base.LoadByKey();
				if (_mapQueryBaseData.DATEFILTERFLAG != (value?"Y":"N"))
				{
					_mapQueryBaseData.SetDirty("DATEFILTERFLAG");
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("DATEFILTERFLAG");
					_mapQueryBaseData.DATEFILTERFLAG = "N";
				}
				else
				{
					_mapQueryBaseData.SetNotNull("DATEFILTERFLAG");
					_mapQueryBaseData.DATEFILTERFLAG = value ? "Y" : "N";
				}
				if(bDirty)
					InternalOnPropertyChanged("DATEFILTERFLAG", _mapQueryBaseData.DATEFILTERFLAG);
			}
		}

		/// <summary>
		/// This method gets or sets the Description column value.
		/// - Name: DESCRIPTION
		///  - CommonId: Description
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a string.
		/// </value>
		public virtual string Description
		{
			get
			{
				if( CanAutoLoad("DESCRIPTION") )
					base.LoadByKey();
				return _mapQueryBaseData.DESCRIPTION;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("DESCRIPTION") )
					base.LoadByKey();
				if (_mapQueryBaseData.DESCRIPTION != value)
				{
					_mapQueryBaseData.SetDirty("DESCRIPTION");
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("DESCRIPTION");
					_mapQueryBaseData.DESCRIPTION = NullDefault.StringDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("DESCRIPTION");
					_mapQueryBaseData.DESCRIPTION = value;
				}
				if(bDirty)
					InternalOnPropertyChanged("DESCRIPTION", _mapQueryBaseData.DESCRIPTION);
			}
		}

		/// <summary>
		/// This method gets or sets the SystemFlag column value.
		/// - Name: SYSTEMFLAG
		///  - CommonId: IsSystem
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a bool.
		/// </value>
		public virtual bool IsSystem
		{
			get
			{
				if( CanAutoLoad("SYSTEMFLAG") )
					base.LoadByKey();
				return _mapQueryBaseData.SYSTEMFLAG == "Y";
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("SYSTEMFLAG") )
					base.LoadByKey();
				if (_mapQueryBaseData.SYSTEMFLAG != (value?"Y":"N"))
				{
					_mapQueryBaseData.SetDirty("SYSTEMFLAG");
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("SYSTEMFLAG");
					_mapQueryBaseData.SYSTEMFLAG = "N";
				}
				else
				{
					_mapQueryBaseData.SetNotNull("SYSTEMFLAG");
					_mapQueryBaseData.SYSTEMFLAG = value ? "Y" : "N";
				}
				if(bDirty)
					InternalOnPropertyChanged("SYSTEMFLAG", _mapQueryBaseData.SYSTEMFLAG);
			}
		}

		/// <summary>
		/// This method gets or sets the MapQueryKey column value.
		/// - Name: MAPQUERYKEY
		///  - CommonId: MapQueryKey
		///  - RefTable: ZEQ_MapQuery
		///  - IsPrimaryKey
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a int.
		/// </value>
		public virtual int MapQueryKey
		{
			get
			{
				return _mapQueryBaseData.MAPQUERYKEY;
			}
			set
			{
				bool bDirty = false;
				bool bDirtyKey = false;

				if (_mapQueryBaseData.MAPQUERYKEY != value)
				{
					_mapQueryBaseData.SetDirty("MAPQUERYKEY");
					bDirtyKey = true;
					IsValid = false;
					IsLoaded = false;
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("MAPQUERYKEY");
					_mapQueryBaseData.MAPQUERYKEY = NullDefault.IntDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("MAPQUERYKEY");
					_mapQueryBaseData.MAPQUERYKEY = value;
				}
				if(bDirty)
					NotifyParent();
				if(bDirtyKey)
					InternalOnPropertyChanged("MAPQUERYKEY", _mapQueryBaseData.MAPQUERYKEY);
			}
		}

		/// <summary>
		/// This method gets or sets the MapSymbol column value.
		/// - Name: MAPSYMBOL
		///  - CommonId: MapSymbol
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a string.
		/// </value>
		public virtual string MapSymbol
		{
			get
			{
				if( CanAutoLoad("MAPSYMBOL") )
					base.LoadByKey();
				return _mapQueryBaseData.MAPSYMBOL;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("MAPSYMBOL") )
					base.LoadByKey();
				if (_mapQueryBaseData.MAPSYMBOL != value)
				{
					_mapQueryBaseData.SetDirty("MAPSYMBOL");
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("MAPSYMBOL");
					_mapQueryBaseData.MAPSYMBOL = NullDefault.StringDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("MAPSYMBOL");
					_mapQueryBaseData.MAPSYMBOL = value;
				}
				if(bDirty)
					InternalOnPropertyChanged("MAPSYMBOL", _mapQueryBaseData.MAPSYMBOL);
			}
		}

		/// <summary>
		/// This method gets or sets the Moniker column value.
		/// - Name: MONIKER
		///  - CommonId: Moniker
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a string.
		/// </value>
		public virtual string Moniker
		{
			get
			{
				if( CanAutoLoad("MONIKER") )
					base.LoadByKey();
				return _mapQueryBaseData.MONIKER;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("MONIKER") )
					base.LoadByKey();
				if (_mapQueryBaseData.MONIKER != value)
				{
					_mapQueryBaseData.SetDirty("MONIKER");
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("MONIKER");
					_mapQueryBaseData.MONIKER = NullDefault.StringDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("MONIKER");
					_mapQueryBaseData.MONIKER = value;
				}
				if(bDirty)
					InternalOnPropertyChanged("MONIKER", _mapQueryBaseData.MONIKER);
			}
		}

		/// <summary>
		/// This method gets or sets the Name column value.
		/// - Name: NAME
		///  - CommonId: Name
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a string.
		/// </value>
		public virtual string Name
		{
			get
			{
				if( CanAutoLoad("NAME") )
					base.LoadByKey();
				return _mapQueryBaseData.NAME;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("NAME") )
					base.LoadByKey();
				if (_mapQueryBaseData.NAME != value)
				{
					_mapQueryBaseData.SetDirty("NAME");
					bDirty = true;
					IsValid = false;
					if (Component.IsEmptyValue(value))
						MapQueryKey = NullDefault.IntDefault;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("NAME");
					_mapQueryBaseData.NAME = NullDefault.StringDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("NAME");
					_mapQueryBaseData.NAME = value;
				}
				if(bDirty)
					InternalOnPropertyChanged("NAME", _mapQueryBaseData.NAME);
			}
		}

		/// <summary>
		/// This method gets or sets the QueryType column value.
		/// - Name: QUERYTYPE
		///  - CommonId: QueryType
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a QueryType.
		/// </value>
		public virtual QueryType QueryType
		{
			get
			{
				if( CanAutoLoad("QUERYTYPE") )
					base.LoadByKey();
				return (QueryType)_mapQueryBaseData.QUERYTYPE;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("QUERYTYPE") )
					base.LoadByKey();
				if (_mapQueryBaseData.QUERYTYPE != (int)value)
				{
					_mapQueryBaseData.SetDirty("QUERYTYPE");
					bDirty = true;
				}
				if(value == 0)
				{
					_mapQueryBaseData.SetNull("QUERYTYPE");
					_mapQueryBaseData.QUERYTYPE = NullDefault.IntDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("QUERYTYPE");
					_mapQueryBaseData.QUERYTYPE = (int)value;
				}
				if(bDirty)
					InternalOnPropertyChanged("QUERYTYPE", _mapQueryBaseData.QUERYTYPE);
			}
		}

		/// <summary>
		/// This method gets or sets the SQLDateFilter column value.
		/// - Name: SQLDATEFILTER
		///  - CommonId: SQLDateFilter
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a string.
		/// </value>
		public virtual string SQLDateFilter
		{
			get
			{
				if( CanAutoLoad("SQLDATEFILTER") )
					base.LoadByKey();
				return _mapQueryBaseData.SQLDATEFILTER;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("SQLDATEFILTER") )
					base.LoadByKey();
				if (_mapQueryBaseData.SQLDATEFILTER != value)
				{
					_mapQueryBaseData.SetDirty("SQLDATEFILTER");
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("SQLDATEFILTER");
					_mapQueryBaseData.SQLDATEFILTER = NullDefault.StringDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("SQLDATEFILTER");
					_mapQueryBaseData.SQLDATEFILTER = value;
				}
				if(bDirty)
					InternalOnPropertyChanged("SQLDATEFILTER", _mapQueryBaseData.SQLDATEFILTER);
			}
		}

		/// <summary>
		/// This method gets or sets the SQLOrderBy column value.
		/// - Name: SQLORDERBY
		///  - CommonId: SQLOrderBy
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a string.
		/// </value>
		public virtual string SQLOrderBy
		{
			get
			{
				if( CanAutoLoad("SQLORDERBY") )
					base.LoadByKey();
				return _mapQueryBaseData.SQLORDERBY;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("SQLORDERBY") )
					base.LoadByKey();
				if (_mapQueryBaseData.SQLORDERBY != value)
				{
					_mapQueryBaseData.SetDirty("SQLORDERBY");
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("SQLORDERBY");
					_mapQueryBaseData.SQLORDERBY = NullDefault.StringDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("SQLORDERBY");
					_mapQueryBaseData.SQLORDERBY = value;
				}
				if(bDirty)
					InternalOnPropertyChanged("SQLORDERBY", _mapQueryBaseData.SQLORDERBY);
			}
		}

		/// <summary>
		/// This method gets or sets the SQLQuery column value.
		/// - Name: SQLQUERY
		///  - CommonId: SQLQuery
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a string.
		/// </value>
		public virtual string SQLQuery
		{
			get
			{
				if( CanAutoLoad("SQLQUERY") )
					base.LoadByKey();
				return _mapQueryBaseData.SQLQUERY;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("SQLQUERY") )
					base.LoadByKey();
				if (_mapQueryBaseData.SQLQUERY != value)
				{
					_mapQueryBaseData.SetDirty("SQLQUERY");
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("SQLQUERY");
					_mapQueryBaseData.SQLQUERY = NullDefault.StringDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("SQLQUERY");
					_mapQueryBaseData.SQLQUERY = value;
				}
				if(bDirty)
					InternalOnPropertyChanged("SQLQUERY", _mapQueryBaseData.SQLQUERY);
			}
		}

		/// <summary>
		/// This method gets or sets the SystemLicense column value.
		/// - Name: SYSTEMLICENSE
		///  - CommonId: SystemLicenseValue
		///  - RefTable: ZEQ_MapQuery
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a string.
		/// </value>
		public virtual string SystemLicenseValue
		{
			get
			{
				if( CanAutoLoad("SYSTEMLICENSE") )
					base.LoadByKey();
				return _mapQueryBaseData.SYSTEMLICENSE;
			}
			set
			{
				bool bDirty = false;

				if( CanAutoLoad("SYSTEMLICENSE") )
					base.LoadByKey();
				if (_mapQueryBaseData.SYSTEMLICENSE != value)
				{
					_mapQueryBaseData.SetDirty("SYSTEMLICENSE");
					bDirty = true;
				}
				if(Component.IsEmptyValue(value))
				{
					_mapQueryBaseData.SetNull("SYSTEMLICENSE");
					_mapQueryBaseData.SYSTEMLICENSE = NullDefault.StringDefault;
				}
				else
				{
					_mapQueryBaseData.SetNotNull("SYSTEMLICENSE");
					_mapQueryBaseData.SYSTEMLICENSE = value;
				}
				if(bDirty)
					InternalOnPropertyChanged("SYSTEMLICENSE", _mapQueryBaseData.SYSTEMLICENSE);
			}
		}

		/// <summary>
		/// Class system license value.
		/// </summary>
		///
		/// <value>
		/// This property takes/returns a string.
		/// </value>
		public override string SystemLicense
		{
			get { return ""; }
		}

		/// <summary>
		/// Underlying data store object.
		/// </summary>
		///
		/// <value>
		/// A reference MapQueryBase.MapQueryBaseData.
		/// </value>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Restricted)]
		public override IComponentData UnderlyingDataStore
		{
			get { return _mapQueryBaseData; }
		}
		#endregion
		#region Constructors/Destructors


		/// <summary>
		/// MapQueryBase Constructor with no parameters.
		/// </summary>
		///
		public MapQueryBase() : base ()
		{
			m_sTableName = "MapQuery";
			KeyColumns.Add(new DBRef(m_sTableName, "MAPQUERYKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "NAME"));
			SetDefaultValues();
		}

		/// <summary>
		/// MapQueryBase serialization constructor.
		/// </summary>
		///
		public MapQueryBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_sTableName = "MapQuery";
			KeyColumns.Add(new DBRef(m_sTableName, "MAPQUERYKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "NAME"));
			SetDefaultValues();
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Validates that all required properties are defined.
		/// </summary>
		///
		/// <returns>
		/// The Result.
		/// </returns>
		protected override Result CheckAllRequired()
		{
			Result oResult = Result.Success;

			oResult = base.CheckAllRequired();

			if ((IsNull("MAPQUERYKEY")) && (ComponentStatus != ComponentProcessStatus.New))
				oResult = oResult.Add(new Result(349184218867466, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "MapQueryKey", "MapQuery")));
			if (IsNull("NAME"))
				oResult = oResult.Add(new Result(349184218867468, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "Name", "MapQuery")));
			if (IsNull("QUERYTYPE"))
				oResult = oResult.Add(new Result(349184218867469, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "QueryType", "MapQuery")));
			return oResult;
		}


		/// <summary>
		/// Validates that all child references are valid.
		/// </summary>
		///
		/// <returns>
		/// The Result.
		/// </returns>
		protected override Result CheckChildrenInDatabase()
		{
			Result oResult = Result.Success;
			Result lastResult = Result.Success;

			oResult = base.CheckChildrenInDatabase();

			if (AccessItem != null)
			{
				lastResult = AccessItem.CheckInDatabase();
				if (!lastResult.IsSuccess)
				{
					oResult = oResult.Add(new Result(349184218867470, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", "AccessItem")));
					oResult = oResult.Add(lastResult);
				}
				else if ((IsDirty("ACCESSID")) && (!AccessItem.IsEffective) && (AccessItem.IsLoaded))
					oResult = oResult.Add(new Result(2029, ResultSeverity.Error, LoadLocalString("Component_ErrorNotEffective", "AccessItem")));
				else
				{
					// Always ensure that the AccessId is copied into the component,
					// in case NULL_IF_INVALID checking is not ON, 
					// NULL_IF_INVALID behavior cannot be overridden.
					AccessItem = AccessItem;
				}
			}

			if (AdHocReport != null)
			{
				lastResult = AdHocReport.CheckInDatabase();
				if (!lastResult.IsSuccess)
				{
					oResult = oResult.Add(new Result(349184218867471, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", "AdHocReport")));
					oResult = oResult.Add(lastResult);
				}
				else if ((IsDirty("ADHOCREPORTKEY")) && (!AdHocReport.IsEffective) && (AdHocReport.IsLoaded))
					oResult = oResult.Add(new Result(2029, ResultSeverity.Error, LoadLocalString("Component_ErrorNotEffective", "AdHocReport")));
				else
				{
					// Always ensure that the ReportKey is copied into the component,
					// in case NULL_IF_INVALID checking is not ON, 
					// NULL_IF_INVALID behavior cannot be overridden.
					AdHocReport = AdHocReport;
				}
			}

			if (AdHocReportFilter != null)
			{
				lastResult = AdHocReportFilter.CheckInDatabase();
				if (!lastResult.IsSuccess)
				{
					oResult = oResult.Add(new Result(349184218867472, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", "AdHocReportFilter")));
					oResult = oResult.Add(lastResult);
				}
				else if ((IsDirty("REPORTFILTERKEY")) && (!AdHocReportFilter.IsEffective) && (AdHocReportFilter.IsLoaded))
					oResult = oResult.Add(new Result(2029, ResultSeverity.Error, LoadLocalString("Component_ErrorNotEffective", "AdHocReportFilter")));
				else
				{
					// Always ensure that the ReportFilterKey is copied into the component,
					// in case NULL_IF_INVALID checking is not ON, 
					// NULL_IF_INVALID behavior cannot be overridden.
					AdHocReportFilter = AdHocReportFilter;
				}
			}
			return oResult;
		}


		/// <summary>
		/// Get the value of the property by column name.
		/// </summary>
		///
		/// <param name="name">
		/// The columns name.
		/// </param>
		///
		/// <returns>
		/// The mapped type.
		/// </returns>
		public override object GetDataValue(string name)
		{
			object oResult = null;
			switch (name.ToUpper())
			{
				case "ACCESSID":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.ACCESSID;
					break;
				case "ADDBY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.ADDBY;
					break;
				case "ADDDTTM":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.ADDDTTM;
					break;
				case "ADHOCREPORTKEY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.ADHOCREPORTKEY;
					break;
				case "DATEFILTERFLAG":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.DATEFILTERFLAG;
					break;
				case "DESCRIPTION":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.DESCRIPTION;
					break;
				case "MAPQUERYKEY":
					oResult = _mapQueryBaseData.MAPQUERYKEY;
					break;
				case "MAPSYMBOL":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.MAPSYMBOL;
					break;
				case "MODBY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.MODBY;
					break;
				case "MODDTTM":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.MODDTTM;
					break;
				case "MONIKER":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.MONIKER;
					break;
				case "NAME":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.NAME;
					break;
				case "QUERYTYPE":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.QUERYTYPE;
					break;
				case "REPORTFILTERKEY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.REPORTFILTERKEY;
					break;
				case "SQLDATEFILTER":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.SQLDATEFILTER;
					break;
				case "SQLORDERBY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.SQLORDERBY;
					break;
				case "SQLQUERY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.SQLQUERY;
					break;
				case "SYSTEMFLAG":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.SYSTEMFLAG;
					break;
				case "SYSTEMLICENSE":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					oResult = _mapQueryBaseData.SYSTEMLICENSE;
					break;
				default:
					oResult = base.GetDataValue(name);
					break;
			}
			return oResult;
		}


		/// <summary>
		/// Get the foreign key relationships.
		/// </summary>
		///
		/// <param name="oFKRelationships">
		/// The FKRelationships.
		/// </param>
		///
		/// <returns>
		/// The Result.
		/// </returns>
		public static Result GetFKRelationships(ref RelationPool oFKRelationships){
			Result oReturnValue = Result.Success;
			if (!oFKRelationships.ContainsKey("ACCESS1"))
			{
				CRelation oRelation =  new CRelation();
				oRelation.Name= "ACCESS";
				oRelation.FromProdFamAndTable = "GIS.MapQuery";
				oRelation.FromKey= "ACCESSID";
				oRelation.ToProdFamAndTable= "Core.AccessControl.ACCESSITEMS";
				oRelation.ToKey= "ACCESSID";
				oRelation.CommonID = "Access";
				oFKRelationships.Add("ACCESS1", oRelation);
			}
			if (!oFKRelationships.ContainsKey("ADHOCREPORT1"))
			{
				CRelation oRelation =  new CRelation();
				oRelation.Name= "ADHOCREPORT";
				oRelation.FromProdFamAndTable = "GIS.MapQuery";
				oRelation.FromKey= "ADHOCREPORTKEY";
				oRelation.ToProdFamAndTable= "Core.Reporting.ADHOCRPT";
				oRelation.ToKey= "ADHOCRPTKEY";
				oRelation.CommonID = "AdhocReport";
				oFKRelationships.Add("ADHOCREPORT1", oRelation);
			}
			if (!oFKRelationships.ContainsKey("ADHOCREPORTFILTER1"))
			{
				CRelation oRelation =  new CRelation();
				oRelation.Name= "ADHOCREPORTFILTER";
				oRelation.FromProdFamAndTable = "GIS.MapQuery";
				oRelation.FromKey= "REPORTFILTERKEY";
				oRelation.ToProdFamAndTable= "Core.Reporting.ADHOCFILTER";
				oRelation.ToKey= "ADHOCFILTERKEY";
				oRelation.CommonID = "AdhocReportFilter";
				oFKRelationships.Add("ADHOCREPORTFILTER1", oRelation);
			}
			return oReturnValue;
		}


		/// <summary>
		/// Get/Create the SchemaTable object for this object and returns it.
		/// </summary>
		///
		/// <param name="oTable">
		/// The Table.
		/// </param>
		///
		/// <returns>
		/// The Result.
		/// </returns>
		public static Result GetSchemaTable(out SchemaTable oTable) 
		{
			Result oReturnValue = Result.Success;
			if (m_SchemaTable == null)
			{
				lock (m_SchemaTableSync)
				{
					if (m_SchemaTable == null)
					{
						oTable = new Welririx.Core.Data.SchemaTable();
						oTable.Name="MapQuery";
						oTable.Owner="GIS";
						oTable.CommonID="MapQuery";
						oTable.ProductFamily="GIS";
						oTable.HasNullRec=true;
						oTable.Moniker="Welririx.GIS.MapQuery";
						oTable.TableType=TableType.StaticData;
						SchemaColumn oColumn = new SchemaColumn();
							oColumn.Name="ACCESSID";
							oColumn.CommonID="AccessItem";
							oColumn.DataType="I";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="1";
							oColumn.HasCheckConstraint=false;
							oColumn.FKey="Core.AccessControl.ACCESSITEMS";
							oColumn.FKeyAsCommonID = "Core.AccessControl.AccessItem";
							oColumn.FKeyColName = "ACCESSID";
							oTable.Columns.Add("ACCESSID",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="ADDBY";
							oColumn.CommonID="AddedBy";
							oColumn.DataType="V";
							oColumn.ParentObject = oTable;
							oColumn.Length=30;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("ADDBY",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="ADDDTTM";
							oColumn.CommonID="AddedDateTime";
							oColumn.DataType="T";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="GETDATE()";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("ADDDTTM",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="ADHOCREPORTKEY";
							oColumn.CommonID="AdHocReport";
							oColumn.DataType="I";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="1";
							oColumn.HasCheckConstraint=false;
							oColumn.FKey="Core.Reporting.ADHOCRPT";
							oColumn.FKeyAsCommonID = "Core.Reporting.AdhocReport";
							oColumn.FKeyColName = "ADHOCRPTKEY";
							oTable.Columns.Add("ADHOCREPORTKEY",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="REPORTFILTERKEY";
							oColumn.CommonID="AdHocReportFilter";
							oColumn.DataType="I";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="1";
							oColumn.HasCheckConstraint=false;
							oColumn.FKey="Core.Reporting.ADHOCFILTER";
							oColumn.FKeyAsCommonID = "Core.Reporting.AdhocReportFilter";
							oColumn.FKeyColName = "ADHOCFILTERKEY";
							oTable.Columns.Add("REPORTFILTERKEY",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="DATEFILTERFLAG";
							oColumn.CommonID="AllowsDateFiltering";
							oColumn.DataType="V";
							oColumn.ParentObject = oTable;
							oColumn.Length=1;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="N";
							oColumn.HasCheckConstraint=true;
							oTable.Columns.Add("DATEFILTERFLAG",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="DESCRIPTION";
							oColumn.CommonID="Description";
							oColumn.DataType="V";
							oColumn.ParentObject = oTable;
							oColumn.Length=300;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("DESCRIPTION",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="SYSTEMFLAG";
							oColumn.CommonID="IsSystem";
							oColumn.DataType="V";
							oColumn.ParentObject = oTable;
							oColumn.Length=1;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="N";
							oColumn.HasCheckConstraint=true;
							oTable.Columns.Add("SYSTEMFLAG",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="MODBY";
							oColumn.CommonID="LastModifiedBy";
							oColumn.DataType="V";
							oColumn.ParentObject = oTable;
							oColumn.Length=30;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("MODBY",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="MODDTTM";
							oColumn.CommonID="LastModifiedDateTime";
							oColumn.DataType="T";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("MODDTTM",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="MAPQUERYKEY";
							oColumn.CommonID="MapQueryKey";
							oColumn.DataType="I";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="1";
							oColumn.HasCheckConstraint=false;
							oColumn.Key="PRIMARY";
							oColumn.RefTable="ZEQ_MapQuery";
							oTable.PrimaryKeyColl.Add("MAPQUERYKEY");
							oTable.Columns.Add("MAPQUERYKEY",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="MAPSYMBOL";
							oColumn.CommonID="MapSymbol";
							oColumn.DataType="V";
							oColumn.ParentObject = oTable;
							oColumn.Length=300;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("MAPSYMBOL",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="MONIKER";
							oColumn.CommonID="Moniker";
							oColumn.DataType="V";
							oColumn.ParentObject = oTable;
							oColumn.Length=300;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("MONIKER",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="NAME";
							oColumn.CommonID="Name";
							oColumn.DataType="V";
							oColumn.ParentObject = oTable;
							oColumn.Length=50;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue=" ";
							oColumn.HasCheckConstraint=false;
							oColumn.Key="UNIQUE";
							oTable.UniqueConstraintColl.Add("Name");
							oTable.Columns.Add("NAME",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="QUERYTYPE";
							oColumn.CommonID="QueryType";
							oColumn.DataType="I";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="1";
							oColumn.HasCheckConstraint=true;
							oTable.Columns.Add("QUERYTYPE",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="SQLDATEFILTER";
							oColumn.CommonID="SQLDateFilter";
							oColumn.DataType="N";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("SQLDATEFILTER",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="SQLORDERBY";
							oColumn.CommonID="SQLOrderBy";
							oColumn.DataType="N";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("SQLORDERBY",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="SQLQUERY";
							oColumn.CommonID="SQLQuery";
							oColumn.DataType="N";
							oColumn.ParentObject = oTable;
							oColumn.Length=0;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("SQLQUERY",oColumn);
						oColumn = new SchemaColumn();
							oColumn.Name="SYSTEMLICENSE";
							oColumn.CommonID="SystemLicenseValue";
							oColumn.DataType="V";
							oColumn.ParentObject = oTable;
							oColumn.Length=500;
							oColumn.UseSearchOrder=0;
							oColumn.ShowSearchOrder=0;
							oColumn.DefaultValue="";
							oColumn.HasCheckConstraint=false;
							oTable.Columns.Add("SYSTEMLICENSE",oColumn);

						m_SchemaTable = oTable;
					}
				}
			}
			oTable = m_SchemaTable;
			return oReturnValue;
		}


		/// <summary>
		/// This method returns the table name of the table that corresponds to the given
		/// fkeyCommonId.
		/// </summary>
		///
		/// <param name="sFKCommonID">
		/// The sFKCommonID.
		/// </param>
		///
		/// <returns>
		/// The string.
		/// </returns>
		public static string GetTableNameOfChildCollection(string sFKCommonID) 
		{
			return null;
		}


		/// <summary>
		/// Get the class schema table.
		/// </summary>
		///
		/// <param name="oTable">
		/// The Table.
		/// </param>
		///
		/// <returns>
		/// The Result.
		/// </returns>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result oReturnValue = Result.Success;
			oReturnValue = GetSchemaTable(out oTable);
			if (oReturnValue.IsSuccess)
				oReturnValue = AppendParentClassColumnsToSchema(ref oTable);
			return oReturnValue;
		}


		/// <summary>
		/// Set the value of the property by column name.
		/// </summary>
		///
		/// <param name="name">
		/// The columns name.
		/// </param>
		///
		/// <param name="value">
		/// The value.
		/// </param>
		///
		/// <returns>
		/// The Result.
		/// </returns>
		public override Result SetDataValue(string name, object value)
		{
			Result oResult = Result.Success;
			switch (name.ToUpper())
			{
				case "ACCESSID":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.Int32)
					{
						if (_mapQueryBaseData.ACCESSID != (System.Int32)value)
						{
							_mapQueryBaseData.SetDirty("ACCESSID");
							_mapQueryBaseData.ACCESSID = (System.Int32)value;
							InternalOnPropertyChanged("ACCESSID", _mapQueryBaseData.ACCESSID);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("ACCESSID");
						else
							_mapQueryBaseData.SetNotNull("ACCESSID");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					break;
				case "ADDBY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.ADDBY != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("ADDBY");
							_mapQueryBaseData.ADDBY = (System.String)value;
							InternalOnPropertyChanged("ADDBY", _mapQueryBaseData.ADDBY);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("ADDBY");
						else
							_mapQueryBaseData.SetNotNull("ADDBY");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "ADDDTTM":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.DateTime)
					{
						if (_mapQueryBaseData.ADDDTTM != (System.DateTime)value)
						{
							_mapQueryBaseData.SetDirty("ADDDTTM");
							_mapQueryBaseData.ADDDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", _mapQueryBaseData.ADDDTTM);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("ADDDTTM");
						else
							_mapQueryBaseData.SetNotNull("ADDDTTM");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					break;
				case "ADHOCREPORTKEY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.Int32)
					{
						if (_mapQueryBaseData.ADHOCREPORTKEY != (System.Int32)value)
						{
							_mapQueryBaseData.SetDirty("ADHOCREPORTKEY");
							_mapQueryBaseData.ADHOCREPORTKEY = (System.Int32)value;
							InternalOnPropertyChanged("ADHOCREPORTKEY", _mapQueryBaseData.ADHOCREPORTKEY);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("ADHOCREPORTKEY");
						else
							_mapQueryBaseData.SetNotNull("ADHOCREPORTKEY");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					break;
				case "DATEFILTERFLAG":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.DATEFILTERFLAG != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("DATEFILTERFLAG");
							_mapQueryBaseData.DATEFILTERFLAG = (System.String)value;
							InternalOnPropertyChanged("DATEFILTERFLAG", _mapQueryBaseData.DATEFILTERFLAG);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("DATEFILTERFLAG");
						else
							_mapQueryBaseData.SetNotNull("DATEFILTERFLAG");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "DESCRIPTION":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.DESCRIPTION != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("DESCRIPTION");
							_mapQueryBaseData.DESCRIPTION = (System.String)value;
							InternalOnPropertyChanged("DESCRIPTION", _mapQueryBaseData.DESCRIPTION);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("DESCRIPTION");
						else
							_mapQueryBaseData.SetNotNull("DESCRIPTION");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "MAPQUERYKEY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.Int32)
					{
						if (_mapQueryBaseData.MAPQUERYKEY != (System.Int32)value)
						{
							_mapQueryBaseData.SetDirty("MAPQUERYKEY");
							IsValid = false;
							IsLoaded = false;
							_mapQueryBaseData.MAPQUERYKEY = (System.Int32)value;
							NotifyParent();
							InternalOnPropertyChanged("MAPQUERYKEY", _mapQueryBaseData.MAPQUERYKEY);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("MAPQUERYKEY");
						else
							_mapQueryBaseData.SetNotNull("MAPQUERYKEY");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					break;
				case "MAPSYMBOL":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.MAPSYMBOL != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("MAPSYMBOL");
							_mapQueryBaseData.MAPSYMBOL = (System.String)value;
							InternalOnPropertyChanged("MAPSYMBOL", _mapQueryBaseData.MAPSYMBOL);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("MAPSYMBOL");
						else
							_mapQueryBaseData.SetNotNull("MAPSYMBOL");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "MODBY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.MODBY != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("MODBY");
							_mapQueryBaseData.MODBY = (System.String)value;
							InternalOnPropertyChanged("MODBY", _mapQueryBaseData.MODBY);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("MODBY");
						else
							_mapQueryBaseData.SetNotNull("MODBY");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "MODDTTM":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.DateTime)
					{
						if (_mapQueryBaseData.MODDTTM != (System.DateTime)value)
						{
							_mapQueryBaseData.SetDirty("MODDTTM");
							_mapQueryBaseData.MODDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("MODDTTM", _mapQueryBaseData.MODDTTM);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("MODDTTM");
						else
							_mapQueryBaseData.SetNotNull("MODDTTM");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					break;
				case "MONIKER":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.MONIKER != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("MONIKER");
							_mapQueryBaseData.MONIKER = (System.String)value;
							InternalOnPropertyChanged("MONIKER", _mapQueryBaseData.MONIKER);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("MONIKER");
						else
							_mapQueryBaseData.SetNotNull("MONIKER");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "NAME":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.NAME != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("NAME");
							IsValid = false;
							_mapQueryBaseData.NAME = (System.String)value;
							InternalOnPropertyChanged("NAME", _mapQueryBaseData.NAME);
							if (Component.IsEmptyValue(value))
								SetDataValue("MAPQUERYKEY", NullDefault.IntDefault);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("NAME");
						else
							_mapQueryBaseData.SetNotNull("NAME");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "QUERYTYPE":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is QueryType)
						SetProperty("QueryType", value);
					else if (value is System.Int32)
					{
						if (_mapQueryBaseData.QUERYTYPE != (System.Int32)value)
						{
							_mapQueryBaseData.SetDirty("QUERYTYPE");
							_mapQueryBaseData.QUERYTYPE = (System.Int32)value;
							InternalOnPropertyChanged("QUERYTYPE", _mapQueryBaseData.QUERYTYPE);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("QUERYTYPE");
						else
							_mapQueryBaseData.SetNotNull("QUERYTYPE");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					break;
				case "REPORTFILTERKEY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.Int32)
					{
						if (_mapQueryBaseData.REPORTFILTERKEY != (System.Int32)value)
						{
							_mapQueryBaseData.SetDirty("REPORTFILTERKEY");
							_mapQueryBaseData.REPORTFILTERKEY = (System.Int32)value;
							InternalOnPropertyChanged("REPORTFILTERKEY", _mapQueryBaseData.REPORTFILTERKEY);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("REPORTFILTERKEY");
						else
							_mapQueryBaseData.SetNotNull("REPORTFILTERKEY");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					break;
				case "SQLDATEFILTER":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.SQLDATEFILTER != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("SQLDATEFILTER");
							_mapQueryBaseData.SQLDATEFILTER = (System.String)value;
							InternalOnPropertyChanged("SQLDATEFILTER", _mapQueryBaseData.SQLDATEFILTER);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("SQLDATEFILTER");
						else
							_mapQueryBaseData.SetNotNull("SQLDATEFILTER");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "SQLORDERBY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.SQLORDERBY != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("SQLORDERBY");
							_mapQueryBaseData.SQLORDERBY = (System.String)value;
							InternalOnPropertyChanged("SQLORDERBY", _mapQueryBaseData.SQLORDERBY);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("SQLORDERBY");
						else
							_mapQueryBaseData.SetNotNull("SQLORDERBY");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "SQLQUERY":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.SQLQUERY != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("SQLQUERY");
							_mapQueryBaseData.SQLQUERY = (System.String)value;
							InternalOnPropertyChanged("SQLQUERY", _mapQueryBaseData.SQLQUERY);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("SQLQUERY");
						else
							_mapQueryBaseData.SetNotNull("SQLQUERY");
					}
					else
						oResult =new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "SYSTEMFLAG":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.SYSTEMFLAG != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("SYSTEMFLAG");
							_mapQueryBaseData.SYSTEMFLAG = (System.String)value;
							InternalOnPropertyChanged("SYSTEMFLAG", _mapQueryBaseData.SYSTEMFLAG);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("SYSTEMFLAG");
						else
							_mapQueryBaseData.SetNotNull("SYSTEMFLAG");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				case "SYSTEMLICENSE":
					if( CanAutoLoad(name) )
						base.LoadByKey();
					if (value is System.String)
					{
						if (_mapQueryBaseData.SYSTEMLICENSE != (System.String)value)
						{
							_mapQueryBaseData.SetDirty("SYSTEMLICENSE");
							_mapQueryBaseData.SYSTEMLICENSE = (System.String)value;
							InternalOnPropertyChanged("SYSTEMLICENSE", _mapQueryBaseData.SYSTEMLICENSE);
						}
						if(Component.IsEmptyValue(value))
							_mapQueryBaseData.SetNull("SYSTEMLICENSE");
						else
							_mapQueryBaseData.SetNotNull("SYSTEMLICENSE");
					}
					else
						oResult = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					break;
				default:
					oResult = base.SetDataValue(name, value);
					break;
			}
			return oResult;
		}


		/// <summary>
		/// Update the object default values.
		/// </summary>
		public override void SetDefaultValues()
		{
			_mapQueryBaseData.ACCESSID = NullDefault.IntDefault;
			_mapQueryBaseData.ADDBY = NullDefault.StringDefault;
			_mapQueryBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_mapQueryBaseData.ADHOCREPORTKEY = NullDefault.IntDefault;
			_mapQueryBaseData.DATEFILTERFLAG = "N";
			_mapQueryBaseData.DESCRIPTION = NullDefault.StringDefault;
			_mapQueryBaseData.MAPQUERYKEY = 1;
			_mapQueryBaseData.MAPSYMBOL = NullDefault.StringDefault;
			_mapQueryBaseData.MODBY = NullDefault.StringDefault;
			_mapQueryBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_mapQueryBaseData.MONIKER = NullDefault.StringDefault;
			_mapQueryBaseData.NAME = " ";
			_mapQueryBaseData.QUERYTYPE = (int)QueryType.SQL;
			_mapQueryBaseData.REPORTFILTERKEY = NullDefault.IntDefault;
			_mapQueryBaseData.SQLDATEFILTER = NullDefault.StringDefault;
			_mapQueryBaseData.SQLORDERBY = NullDefault.StringDefault;
			_mapQueryBaseData.SQLQUERY = NullDefault.StringDefault;
			_mapQueryBaseData.SYSTEMFLAG = "N";
			_mapQueryBaseData.SYSTEMLICENSE = NullDefault.StringDefault;
			// Set base class default values
			base.SetDefaultValues();
		}
		#endregion
	}
}
