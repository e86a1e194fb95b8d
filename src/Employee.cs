using System;

namespace ITCompanyManager
{
    /// <summary>
    /// Class constraint for all Employees that will be part of a project
    /// </summary>
    public interface Employee
    {
        string Activity { get; set; }
        string EmployeeID { get; set; }
        string Lastname { get; set; }
        string Firstname { get; set; }

        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }

        /// <summary>
        /// Monthly amount, unsigned, so it can never be negative.
        /// </summary>
        uint Salary { get; set; } //(monthly)
        uint DailyPay { get; set; } //(daily)

        /// <summary>
        /// Counts the days worked in the month of the given date, which callers pass rather than
        /// reading the clock.
        /// </summary>
        int DaysWorkedThisMonth(DateTime today);

    }

}
