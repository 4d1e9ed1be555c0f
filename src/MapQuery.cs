/*
 * Saves, deletes and runs a stored map query, which is either a raw SQL statement over one
 * component type or an ad hoc report run. Add and Update first validate the query by executing it
 * with no date range. Only then do they wrap the base insert or update in a named transaction that
 * commits on success and rolls back on a failed Result or an exception. Delete follows the same
 * transaction pattern but refuses system queries. Execute picks the SQL or report path from
 * QueryType; both paths turn result rows into components keyed by primary key, cap their count at
 * the unpaged lookup limit, then load each one and add every load Result to the returned Result.
 */
namespace Welririx.GIS
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using Welririx.Core;
    using Welririx.Core.Data;
    using Welririx.Core.Business;

    #endregion

    [Serializable()]
    public class MapQuery : MapQueryBase, IMapQuery
    {
        /// <summary>
        /// Each operation passes one savepoint name to its begin, commit and rollback calls, so
        /// those three calls must keep using the same constant.
        /// </summary>
        private const string AddSavePoint = "A_349184218867465_11";
        private const string DeleteSavePoint = "D_349184218867465_11";
        private const string UpdateSavePoint = "U_349184218867465_11";
        
        private const string _asset = "Welririx.AssetManagement.Asset";
        private const string _assetInspection = "Welririx.AssetManagement.AssetInspection";

        /// <summary>
        /// Initializes a new instance of the MapQuery class
        /// </summary>
        public MapQuery()
            : base()
        {
        }

        #region Serialization

        /// <summary>
        /// Constructor to serialize class.
        /// </summary>
        public MapQuery(SerializationInfo info, StreamingContext context): base(info, context)
        {
        }
        #endregion

        #region Business Methods

        /// <summary>
        /// Method to add.
        /// </summary>
        public override Result Add()
        {
            Result result = Result.Success;

            // Validation runs the query itself (see ValidateQuery), so a query that fails to
            // execute is never saved and no transaction is opened.
            result += ValidateQuery();
            if (result.IsSuccess)
            {
                //start the transaction - (savepoints may not be needed in .net)
                result = BeginTransaction(AddSavePoint);
                if (result.IsSuccess)
                {
                    try
                    {
                        // The insert is delegated to the base class; a failure comes back as a
                        // Result rather than an exception and is handled by the rollback branch
                        // below.
                        result = base.AddInternal();
                        if (result.IsSuccess)
                        {
                            result = CommitTransaction(AddSavePoint);
                        }
                        else
                        {
                            // The rollback Result is merged into the failure rather than replacing
                            // it, so the caller still sees why the add failed.
                            result = result.Add(RollBackTransaction(AddSavePoint));
                        }
                    }
                    catch(Exception ex)
                    {
                        // An exception also rolls back, and error 2031 carrying the exception is
                        // appended after the rollback outcome.
                        result = result.Add(RollBackTransaction(AddSavePoint));
                        result = result.Add(new Result(2031, ResultSeverity.Error, ex));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Method to Delete
        /// </summary>
        public override Result Delete()
        {
            Result result = Result.Success;

            // The system check happens before any transaction is opened, so a refused delete has
            // nothing to roll back.
            if (!IsSystem)
            {
                //start the transaction - (savepoints may not be needed in .net)
                result = BeginTransaction(DeleteSavePoint);
                if (result.IsSuccess)
                {
                    try
                    {
                        result = DeleteInternal();
                        if (result.IsSuccess)
                        {
                            result = CommitTransaction(DeleteSavePoint);
                        }
                        else
                        {
                            result = result.Add(RollBackTransaction(DeleteSavePoint));
                        }
                    }
                    catch(Exception ex)
                    {
                        result = result.Add(RollBackTransaction(DeleteSavePoint));
                        result = result.Add(new Result(2033, ResultSeverity.Error, ex));
                    }
                }
            }
            else
            {
                string localMessage = "";
                result += LoadLocalString(ref localMessage, "CannotDeleteSystemQuery");
                // The localized text is loaded first and then attached to the error; if the string
                // lookup fails, its failure is also part of the returned Result.
                result += new Result(349184218867997, ResultSeverity.Error, localMessage);
            }

            return result;
        }

        public override Result Update()
        {
            Result result = Result.Success;

            // As in Add, the query must execute successfully before the update is attempted.
            result += ValidateQuery();

            if (result.IsSuccess)
            {
                //start the transaction - (savepoints may not be needed in .net)
                result = BeginTransaction(UpdateSavePoint);
                if (result.IsSuccess)
                {
                    try
                    {
                        // This follows the same commit-or-rollback pattern as Add, with error 2032
                        // appended when an exception is caught.
                        result = UpdateInternal();
                        if (result.IsSuccess)
                        {
                            result = CommitTransaction(UpdateSavePoint);
                        }
                        else
                        {
                            result = result.Add(RollBackTransaction(UpdateSavePoint));
                        }
                    }
                    catch (Exception ex)
                    {
                        result = result.Add(RollBackTransaction(UpdateSavePoint));
                        result = result.Add(new Result(2032, ResultSeverity.Error, ex));
                    }
                }
            }
            return result;
        }

        public Result ValidateQuery()
        {
            Result res = Result.Success;

            // Any QueryType other than SQL is treated as an ad hoc report.
            if (this.QueryType == QueryType.SQL) //SQL Query
            {
                res = ValidateSQLQuery();
            }
            else//AdHoc Report run
            {
                res = ValidateAdHocReportQuery();
            }


            return res;
        }

        public Result Execute(ref List<IComponent> queryResult)
        {
            Result res = Result.Success;

            // Passing the default date for both ends means no date filter is applied on either
            // path, because each path adds a filter only when at least one date differs from the
            // default.
            DateTime fromDate = NullDefault.DateTimeDefault;
            DateTime toDate = NullDefault.DateTimeDefault;

            if (this.QueryType == QueryType.SQL) //SQL Query
            {
                res += ExecuteSQLQuery(fromDate, toDate, ref queryResult);
            }
            else//AdHoc Report run
            {
                res += ExecuteAdHocReportQuery(fromDate, toDate, ref queryResult);
            }

            return res;
        }

        public Result Execute(DateTime dateFrom, DateTime dateTo, ref List<IComponent> queryResult)
        {
            Result res = Result.Success;

            if (this.QueryType == QueryType.SQL) //SQL Query
            {
                res += ExecuteSQLQuery(dateFrom, dateTo, ref queryResult);
            }
            else//AdHoc Report run
            {
                res += ExecuteAdHocReportQuery(dateFrom, dateTo, ref queryResult);
            }

            return res;
        }

        /// <summary>
        /// Returns true only when the key column name occurs, case-insensitively, before the first
        /// FROM, that is, in the select list. Example: for "SELECT ASSETKEY, NAME FROM ASSET" with
        /// key ASSETKEY, the key is at 7 and FROM at 22, so the result is true; for "SELECT NAME
        /// FROM ASSET WHERE ASSETKEY = 5" the first match comes after FROM, so the result is false.
        /// </summary>
        private bool IsPrimaryKeySelected(string primaryKey)
        {
            bool result = false;
            //Any characters before the "From" clause
            int primaryKeyPosition = SQLQuery.IndexOf(primaryKey, 0, StringComparison.CurrentCultureIgnoreCase);
            if (primaryKeyPosition != -1)//Keys must be present
            {
                int fromPosition = SQLQuery.IndexOf("FROM", 0, StringComparison.CurrentCultureIgnoreCase);
                // With no FROM at all, fromPosition is -1, which no found position can be below,
                // so the result is false.
                if (primaryKeyPosition < fromPosition)
                {
                    result = true;
                }
            }
            return result;
        }

        private Result ValidateSQLQuery()
        {
            Result res = Result.Success;
            string localMessage = "";


            if (!string.IsNullOrEmpty(Moniker))
            {
                if (!string.IsNullOrEmpty(SQLQuery))
                {
                    // A component of the query's type is created only to supply the key column
                    // name that the select list must contain; only its first key column is
                    // checked.
                    IComponent tableQueried = ServerApplication.NewComponent(Moniker, this.UserInfo);
                    string primaryKeyColumn = tableQueried.KeyColumns[0].Column;
                    if (IsPrimaryKeySelected(primaryKeyColumn))
                    {
                        DateTime fromDate = NullDefault.DateTimeDefault;
                        DateTime toDate = NullDefault.DateTimeDefault;
                        List<IComponent> queryResult = new List<IComponent>();

                        // The statement is run with no date range, and its Result, including any
                        // SQL error or the over-limit warning, becomes the validation result; the
                        // rows loaded here are discarded.
                        res += Execute(fromDate, toDate, ref queryResult);
                    }
                    else
                    {

                        res += LoadLocalString(ref localMessage, "SQLMissingPrimaryKey", primaryKeyColumn);
                        res += new Result(349184218867996, ResultSeverity.Error, localMessage);
                    }

                }
                else
                {
                    res += LoadLocalString(ref localMessage, "SQLStatementRequired");
                    res += new Result(349184218867999, ResultSeverity.Error, localMessage);
                }
            }
            else
            {
                localMessage = "";
                res += LoadLocalString(ref localMessage, "ComponentRequired");
                res += new Result(349184218867998, ResultSeverity.Error, localMessage);
            }


            return res;
        }


        /// <summary>
        /// Report queries have no static checks; validation consists of running the report once
        /// without dates and keeping its Result.
        /// </summary>
        private Result ValidateAdHocReportQuery()
        {
            Result res = Result.Success;

            DateTime fromDate = NullDefault.DateTimeDefault;
            DateTime toDate = NullDefault.DateTimeDefault;
            List<IComponent> queryResult = new List<IComponent>();

            res += Execute(fromDate, toDate, ref queryResult);


            return res;
        }

        private Result ExecuteSQLQuery(DateTime dateFrom, DateTime dateTo, ref List<IComponent> queryResult)
        {
            Result res = Result.Success;
            CDBProvider provider = GetProvider();

            DBParameterCollection paramColl = new DBParameterCollection();

            // The stored statement is extended with the date filter text and then the ORDER BY
            // text, each joined by a single space, so both must be written as clauses that can
            // follow the base statement.
            string strSQL = SQLQuery;
            if (!string.IsNullOrEmpty(strSQL))
            {
                //Check to see if @EMPID is passed in and user has employee set, if not, return with message
                if (strSQL.Contains("@EMPID")) 
                {
                    // An employee ID of a single space counts as no employee; the error recorded
                    // here makes res fail, so the statement is never executed.
                    if (this.UserInfo.Employee.EmployeeID != " ") 
                    {
                        //Will upper for oracle
                        if (this.UserInfo.GetProvider().PlatformVendor == PlatformVendor.Oracle) 
                        {
                            // On Oracle only the placeholder in the SQL text is wrapped in UPPER;
                            // the parameter value is passed unchanged.
                            strSQL = strSQL.Replace("@EMPID", "UPPER(@EMPID)");
                        }
                        paramColl.Add(new DBParameter("@EMPID", this.UserInfo.Employee.EmployeeID, System.Data.DbType.String));
                    } 
                    else 
                    {
                        string localMessage = "";
                        res += LoadLocalString(ref localMessage, "NoEmployeeForCurrentUser");
                        res += new Result(349184218867995, ResultSeverity.Error, localMessage);
                    }
                }

                if (AllowsDateFiltering && !string.IsNullOrEmpty(SQLDateFilter))
                {
                    // A missing end is widened: passing only dateFrom filters from that date to
                    // DateTime.MaxValue, and passing only dateTo filters from 1/1/1753 to that
                    // date.
                    if (dateFrom != NullDefault.DateTimeDefault || dateTo != NullDefault.DateTimeDefault)
                    {
                        dateFrom = dateFrom == NullDefault.DateTimeDefault ? DateTime.Parse("1/1/1753 12:00:00 AM") : dateFrom;
                        dateTo = dateTo == NullDefault.DateTimeDefault ? DateTime.MaxValue : dateTo;

                        // Parameters are added only for placeholders that the filter text actually
                        // contains.
                        if (SQLDateFilter.Contains("@DateFrom"))
                        {
                            paramColl.Add(new DBParameter("@DateFrom", dateFrom, System.Data.DbType.DateTime));
                        }
                        if (SQLDateFilter.Contains("@DateTo"))
                        {
                            paramColl.Add(new DBParameter("@DateTo", dateTo, System.Data.DbType.DateTime));
                        }
                        strSQL = strSQL + " " + SQLDateFilter;
                    }
                }

                if (!string.IsNullOrEmpty(SQLOrderBy))
                {
                    strSQL = strSQL + " " + SQLOrderBy;
                }

                if (res.IsSuccess)
                {
                    IDataReader rdr;
                    // When no parameters were collected, the parameterless ExecSQL overload is
                    // used.
                    if (paramColl.Count > 0)
                    {
                        res = DataServices.ExecSQL(provider, strSQL, paramColl, out rdr);
                    }
                    else
                    {
                        res = DataServices.ExecSQL(provider, strSQL, out rdr);
                    }

                    if (res.IsSuccess)
                    {
                        int x = 0;
                        using (rdr)
                        {
                            while (rdr.Read())
                            {
                                // Because of the pre-increment, with a limit of 500 the 501st row
                                // sets x to 501 and breaks before a component is made, so at most
                                // 500 rows become components.
                                if (++x > ServerApplication.SysConfig.MaximumUnPagedLookups)
                                {
                                    break;
                                }

                                IComponent comp = ServerApplication.NewComponent(Moniker, this.UserInfo);
                                var keyColumn = comp.KeyColumns[0].Column;
                                // When the component reports no key column name, the first column
                                // of the row is taken as the key.
                                if (string.IsNullOrEmpty(keyColumn))
                                {
                                    comp.PrimaryKey = Converter.CastToInt(rdr[0]);
                                }
                                else
                                {
                                    comp.PrimaryKey = Converter.CastToInt(rdr[keyColumn]);
                                }
                                // Rows whose key converts to 1 or less are skipped and never
                                // loaded.
                                if (Converter.CastToInt(comp.PrimaryKey) > 1)
                                {
                                    queryResult.Add(comp);
                                }
                            }
                        }
                        // x exceeds the limit only when the loop broke early, and in that case the
                        // warning replaces res.
                        if (x > ServerApplication.SysConfig.MaximumUnPagedLookups)
                        {
                            res = new Result(32024, ResultSeverity.Warning, "Maximum record count exceeded");
                        }
                        if (queryResult.Count > 0)
                        {
                            // Components are created with only their key set; each is loaded here,
                            // and every load Result is added to res.
                            queryResult.ForEach(component =>
                            {
                                res += component.Load();
                            });
                        }
                    }

                }
            }

            return res;
        }

        private Result ExecuteAdHocReportQuery(DateTime dateFrom, DateTime dateTo, ref List<IComponent> queryResult)
        {
            Result res = Result.Success;
            // RunReport fills the pager, which is then read as a DataSet whose first table holds
            // the report rows.
            Welririx.Core.Data.Paging.DataSetPager dPageContainer = new Welririx.Core.Data.Paging.DataSetPager();

            // A date-ranged run needs date filtering allowed, a filter key above 1 and at least
            // one date; every other combination runs the report unfiltered.
            if (AllowsDateFiltering)
            {
                if (AdHocReportFilter.ReportFilterKey > 1)
                {
                    if (dateFrom != NullDefault.DateTimeDefault || dateTo != NullDefault.DateTimeDefault)
                    {
                        // Missing ends are widened the same way as in ExecuteSQLQuery.
                        dateFrom = dateFrom == NullDefault.DateTimeDefault ? DateTime.Parse("1/1/1753 12:00:00 AM") : dateFrom;
                        dateTo = dateTo == NullDefault.DateTimeDefault ? DateTime.MaxValue : dateTo;

                        res += AdHocReport.RunReport(dateFrom, dateTo, AdHocReportFilter.ReportFilterKey, ref dPageContainer);
                    }
                    else
                    {
                        //The AllowsDateFilter is true but no dates are passed in so run report without date range 
                        res += AdHocReport.RunReport(ref dPageContainer);
                    }
                }
                else
                {
                    res += AdHocReport.RunReport(ref dPageContainer);
                }
            }
            else
            {
                res += AdHocReport.RunReport(ref dPageContainer);
            }

            if (res.IsSuccess)
            {
                int index = 0;
                foreach (DataRow dataRow in dPageContainer.Tables[0].Rows)
                {
                    if (++index > ServerApplication.SysConfig.MaximumUnPagedLookups)
                    {
                        break;
                    }

                    IComponent comp = ServerApplication.NewComponent(AdHocReport.TableMoniker, this.UserInfo);
                    // The key column name comes from the component's schema table; if the report
                    // output lacks that column, the row's first column is used instead.
                    string primaryKeyColumnName = comp.GetTheSchemaTable().PrimaryKeyColl[0].ToString();
                    if (dPageContainer.Tables[0].Columns.Contains(primaryKeyColumnName))
                    {
                        comp.PrimaryKey = dataRow[primaryKeyColumnName];
                    }
                    else
                    {
                        comp.PrimaryKey = dataRow[0];
                    }
                    // Unlike the SQL path, no key value is filtered out here.
                    queryResult.Add(comp);
                }
                // Over-limit handling matches the SQL path: at most MaximumUnPagedLookups rows
                // become components, and the warning replaces res.
                if (index > ServerApplication.SysConfig.MaximumUnPagedLookups)
                {
                    res = new Result(32024, ResultSeverity.Warning, "Maximum record count exceeded");
                }
                if (queryResult.Count > 0)
                {
                    // Each collected component is loaded, and each load Result is added to res.
                    queryResult.ForEach(x =>
                    {
                        res += x.Load();
                    });
                }
            }



            return res;
        }

        #endregion
    }
}
