namespace Welririx.Core.Reporting
{
    using System;
    using System.Data;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Data.Paging;

    /// <summary>
    /// An ad hoc report, kept in ADHOCRPT: lists the records of the component its TableMoniker names.
    /// </summary>
    [Serializable]
    public class AdhocReport : Component, IAdhocReport
    {
        private readonly AdhocReportData _adhocReportData = new AdhocReportData();

        /// <summary>
        /// The columns of ADHOCRPT.
        /// </summary>
        public class AdhocReportData : ComponentData<AdhocReportData>
        {
            public int ADHOCRPTKEY;
            public string TABLEMONIKER;

            /// <summary>
            /// Initializes a new instance of the AdhocReportData class.
            /// </summary>
            public AdhocReportData() : base(2) { }

            /// <summary>
            /// The position of the column; -1 when there is no such column.
            /// </summary>
            public override int GetColumnIndex(string name)
            {
                return Array.IndexOf(new[] { "ADHOCRPTKEY", "TABLEMONIKER" }, name.ToUpper());
            }

            /// <summary>
            /// Copies all the fields from one data store to another.
            /// </summary>
            protected override void Copy(AdhocReportData from, AdhocReportData to)
            {
                to.ADHOCRPTKEY = from.ADHOCRPTKEY;
                to.TABLEMONIKER = from.TABLEMONIKER;
            }
        }

        /// <summary>
        /// Initializes a new instance of the AdhocReport class.
        /// </summary>
        public AdhocReport()
        {
            m_sTableName = "ADHOCRPT";
            KeyColumns.Add(new DBRef(m_sTableName, "ADHOCRPTKEY"));
        }

        /// <summary>
        /// The report's key.
        /// </summary>
        public virtual int ReportKey
        {
            get { return (int)GetDataValue("ADHOCRPTKEY"); }
            set { SetDataValue("ADHOCRPTKEY", value); }
        }

        /// <summary>
        /// The moniker of the component the report lists.
        /// </summary>
        public virtual string TableMoniker
        {
            get { return (string)GetDataValue("TABLEMONIKER"); }
            set { SetDataValue("TABLEMONIKER", value); }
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
            get { return _adhocReportData; }
        }

        /// <summary>
        /// Fills the pager with the rows of the listed component's table, the null record left out.
        /// </summary>
        public Result RunReport(ref DataSetPager pager)
        {
            return Run("", new DBParameterCollection(), ref pager);
        }

        /// <summary>
        /// Fills the pager with the rows whose date column, named by the filter, lies between the dates.
        /// </summary>
        public Result RunReport(DateTime dateFrom, DateTime dateTo, int filterKey, ref DataSetPager pager)
        {
            Result res = Result.Success;
            AdhocReportFilter filter = new AdhocReportFilter();
            filter.UserInfo = UserInfo;
            filter.ReportFilterKey = filterKey;
            res = filter.Load();
            if (res.IsSuccess)
            {
                DBParameterCollection parameters = new DBParameterCollection();
                parameters.Add(new DBParameter("@DateFrom", dateFrom, DbType.DateTime));
                parameters.Add(new DBParameter("@DateTo", dateTo, DbType.DateTime));
                res = Run(" AND " + filter.DateColumn + " BETWEEN @DateFrom AND @DateTo", parameters, ref pager);
            }
            return res;
        }

        private Result Run(string condition, DBParameterCollection parameters, ref DataSetPager pager)
        {
            Result res = Result.Success;
            IComponent listed = string.IsNullOrEmpty(TableMoniker) ? null : ServerApplication.NewComponent(TableMoniker, UserInfo);
            if (listed == null)
            {
                res = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", "TableMoniker", "component moniker", TableMoniker));
            }
            else
            {
                SchemaTable table = listed.GetTheSchemaTable();
                string key = table.PrimaryKeyColl[0];
                IDataReader rdr;
                res = DataServices.ExecSQL(GetProvider(), "SELECT * FROM " + table.Name + " WHERE " + key + " > 1" + condition + " ORDER BY " + key, parameters, out rdr);
                if (res.IsSuccess)
                {
                    DataTable rows = new DataTable(table.Name);
                    using (rdr)
                    {
                        rows.Load(rdr);
                    }
                    pager.Tables.Add(rows);
                }
            }
            return res;
        }
    }
}
