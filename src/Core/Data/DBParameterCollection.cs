namespace Welririx.Core.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// The parameters of one SQL statement.
    /// </summary>
    public class DBParameterCollection : List<DBParameter>
    {
    }
}
