namespace Welririx.Core
{
    /// <summary>
    /// The employee record of a user.
    /// </summary>
    public class Employee
    {
        /// <summary>
        /// Initializes a new instance of the Employee class.
        /// </summary>
        public Employee(string employeeID)
        {
            EmployeeID = employeeID;
        }

        /// <summary>
        /// The employee's ID; " " when the user has no employee.
        /// </summary>
        public string EmployeeID { get; }
    }
}
