namespace Welririx.Core.Data
{
    using System.Data;
    using Microsoft.Data.Sqlite;

    /// <summary>
    /// Runs SQL on a provider.
    /// </summary>
    public static class DataServices
    {
        /// <summary>
        /// Runs the SQL and gives back its reader; SQL that fails gives an error Result.
        /// </summary>
        public static Result ExecSQL(CDBProvider provider, string sql, out IDataReader reader)
        {
            return ExecSQL(provider, sql, new DBParameterCollection(), out reader);
        }

        /// <summary>
        /// Runs the SQL with its parameters and gives back its reader; SQL that fails gives an error Result.
        /// </summary>
        public static Result ExecSQL(CDBProvider provider, string sql, DBParameterCollection parameters, out IDataReader reader)
        {
            Result res = Result.Success;
            reader = null;
            SqliteCommand command = provider.Connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = provider.Transaction;
            foreach (DBParameter parameter in parameters)
            {
                command.Parameters.Add(new SqliteParameter(parameter.Name, parameter.Value) { DbType = parameter.DbType });
            }
            try
            {
                reader = command.ExecuteReader();
            }
            catch (SqliteException ex)
            {
                res = new Result(ex.SqliteErrorCode, ResultSeverity.Error, ex);
            }
            return res;
        }
    }
}
