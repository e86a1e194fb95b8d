using System;
using Xunit;

namespace ITCompanyManager.Tests
{
    public class ProgrammerTests
    {
        //the company's date is the 15th of March 2024 in every case
        [Theory]
        [InlineData("2024-03-03", "2024-03-10", 8)]   //started and ended this month
        [InlineData("2024-01-20", "2024-03-10", 10)]  //ended this month, started earlier
        [InlineData("2024-01-01", "2024-02-20", 0)]   //ended before this month
        [InlineData("2024-01-20", "2024-12-31", 15)]  //still working, started in an earlier month
        [InlineData("2023-05-10", "2024-12-31", 15)]  //still working, started in an earlier year
        [InlineData("2024-03-10", "2024-12-31", 6)]   //still working, started this month
        [InlineData("2024-03-20", "2024-12-31", 0)]   //not started yet
        [InlineData("2024-03-10", "2024-03-05", 0)]   //end before start
        public void DaysWorkedThisMonth_CountsOnlyThisMonthsDays(string start, string end, int expected)
        {
            Programmer p = new Programmer("01", "Doe", "John", DateTime.Parse(start), DateTime.Parse(end), "Developer");

            // the count runs from the later of the start and the 1st to the earlier of the end and
            // the given date, both ends included: the 3rd to the 10th gives 8, the 10th to the
            // 15th gives 6.
            Assert.Equal(expected, p.DaysWorkedThisMonth(new DateTime(2024, 3, 15)));
        }
    }
}
