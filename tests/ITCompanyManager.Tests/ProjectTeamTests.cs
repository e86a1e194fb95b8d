/*
 * Tests for ProjectTeam run against a fixed two-person team built by TeamOfTwo, so each test gets
 * a fresh list it can change. PrintMembers is checked on 15 March 2024, RemoveProgrammers and
 * UpdateProgrammer are checked through the TeamMembers list, and WriteXML is checked by parsing
 * its output with XmlDocument. The expected day counts depend on the member dates held in the
 * static fields below.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace ITCompanyManager.Tests
{
    public class ProjectTeamTests
    {
        /// <summary>
        /// On 15 March, John has worked since before March, so he counts days 1 to 15, giving 15.
        /// Jane ends on the 10th, so she counts days 3 to 10 inclusive, giving 8.
        /// </summary>
        static readonly DateTime JohnStart = new DateTime(2024, 1, 20), JohnEnd = new DateTime(2024, 12, 31);
        static readonly DateTime JaneStart = new DateTime(2024, 3, 3), JaneEnd = new DateTime(2024, 3, 10);

        //members go in through TeamMembers: AddProgrammer names MessageBox, which can't run here
        static ProjectTeam TeamOfTwo()
        {
            ProjectTeam team = new ProjectTeam("Project1", "Daily", new DateTime(2024, 1, 1));
            team.TeamMembers.Add(new Programmer("01", "Doe", "John", JohnStart, JohnEnd, "Software Engineer"));
            team.TeamMembers.Add(new Programmer("02", "Doe", "Jane", JaneStart, JaneEnd, "Software Developer"));
            return team;
        }

        [Fact]
        public void PrintMembers_ListsEachMemberWithDaysWorkedOnTheGivenDate()
        {
            // The dates go through ToShortDateString, so the expected text follows the current
            // culture just as PrintMembers does. Each line ends in a bare "\n", and the first line
            // of each member has a space before it.
            string expected =
                "\tJohn Doe: In charge of Software Engineer from " + JohnStart.ToShortDateString() + " to " + JohnEnd.ToShortDateString() + " \n" +
                "\t\tTotal days worked this month: 15\n" +
                "\tJane Doe: In charge of Software Developer from " + JaneStart.ToShortDateString() + " to " + JaneEnd.ToShortDateString() + " \n" +
                "\t\tTotal days worked this month: 8\n";

            Assert.Equal(expected, TeamOfTwo().PrintMembers(new DateTime(2024, 3, 15)));
        }

        [Fact]
        public void RemoveProgrammers_RemovesOnlyTheMatchingId()
        {
            ProjectTeam team = TeamOfTwo();

            // No member has ID "03", so the list must stay the same and the call must not throw.
            team.RemoveProgrammers("03");
            Assert.Equal(new[] { "01", "02" }, team.TeamMembers.Select(p => p.EmployeeID));

            team.RemoveProgrammers("01");
            Assert.Equal(new[] { "02" }, team.TeamMembers.Select(p => p.EmployeeID));
        }

        [Fact]
        public void UpdateProgrammer_CopiesNamesTaskAndDatesButKeepsTheId()
        {
            ProjectTeam team = TeamOfTwo();
            DateTime start = new DateTime(2024, 2, 1), end = new DateTime(2024, 6, 30);

            // The replacement carries ID "99", but the member keeps "02" and stays at index 1.
            team.UpdateProgrammer("02", new Programmer("99", "Smith", "Anna", start, end, "Tester"));

            Programmer p = team.TeamMembers[1];
            Assert.Equal(new object[] { "02", "Smith", "Anna", "Tester", start, end },
                         new object[] { p.EmployeeID, p.Lastname, p.Firstname, p.Activity, p.StartDate, p.EndDate });
            Assert.Equal("John", team.TeamMembers[0].Firstname);
        }

        [Fact]
        public void WriteXML_WritesTheLayoutThatReadXMLReads()
        {
            StringWriter text = new StringWriter();
            XmlWriter writer = XmlWriter.Create(text);
            TeamOfTwo().WriteXML(writer);
            // Close flushes the writer, so the text is not read from the StringWriter until after
            // this line.
            writer.WriteEndElement(); //closes project, as MainWindow.WriteXML does
            writer.Close();

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text.ToString());
            XmlNode project = doc.DocumentElement;
            Assert.Equal("project", project.Name);
            Assert.Equal("Daily", project.Attributes["type"].Value);
            Assert.Equal("Project1", project.Attributes["name"].Value);
            // The date is compared as a DateTime after parsing, so the test holds for any date
            // format the culture uses.
            Assert.Equal(new DateTime(2024, 1, 1), DateTime.Parse(project.Attributes["start"].Value));

            XmlNode employees = project.ChildNodes[0];
            Assert.Equal("employees", employees.Name);
            Assert.Equal(2, employees.ChildNodes.Count);
            XmlNode jane = employees.ChildNodes[1];
            Assert.Equal("employee", jane.Name);
            // Attributes are looked up by name, so the order in which WriteXML writes them does
            // not matter.
            Assert.Equal(new[] { "Software Developer", "Doe", "Jane", "02" },
                         new[] { "task", "lastName", "firstName", "id" }.Select(a => jane.Attributes[a].Value));
            Assert.Equal(JaneStart, DateTime.Parse(jane.Attributes["start"].Value));
            Assert.Equal(JaneEnd, DateTime.Parse(jane.Attributes["end"].Value));
        }
    }
}
