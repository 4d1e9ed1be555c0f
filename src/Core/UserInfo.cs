namespace Welririx.Core
{
    using Welririx.Core.Data;

    /// <summary>
    /// The signed-in user: the employee and the database connection.
    /// </summary>
    public class UserInfo
    {
        private readonly CDBProvider m_Provider;

        /// <summary>
        /// Initializes a user of the given database; without an employee ID the user has none.
        /// </summary>
        public UserInfo(CDBProvider provider, string employeeID = " ")
        {
            m_Provider = provider;
            Employee = new Employee(employeeID);
        }

        /// <summary>
        /// The user's employee.
        /// </summary>
        public Employee Employee { get; }

        /// <summary>
        /// The user's database provider.
        /// </summary>
        public CDBProvider GetProvider()
        {
            return m_Provider;
        }
    }
}
