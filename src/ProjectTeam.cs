/*
 * Holds one project team, with its name, pay type, start date and list of programmers, and gives
 * the edit, lookup and output operations the windows call on it. Members are found by EmployeeID,
 * and AddProgrammer keeps IDs unique within the team. PrintMembers builds a text report with each
 * programmer's days worked up to a given date, and WriteXML writes the team and its members
 * through a shared XmlWriter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml;

namespace ITCompanyManager
{
    public class ProjectTeam  //the project team
    {

        String name;
        String payType;                    //hourly or daily
        DateTime startDate;

        List<Programmer> teamMembers;          //team members


        //constructors, getters, setters - construct with proper List<Programmers> and with a string for pay type 
        public string Name
        {
            get { return name; }
            internal set { name = value; }
        }

        public string PayType
        {
            get { return payType; }
            internal set { payType = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            internal set { startDate = value; }
        }

        /// <summary>
        /// Returns the team's own list, not a copy, so callers that change it change the team.
        /// </summary>
        public List<Programmer> TeamMembers
        {
            get { return teamMembers; }
        }

        public ProjectTeam(string name, string type, DateTime startDate)
        {
            teamMembers = new List<Programmer>();
            this.name = name;
            this.payType = type;
            this.startDate = startDate;
        }

        /// <summary>
        /// Overwrites all three values at once; callers pass the current value for any field they
        /// want to keep.
        /// </summary>
        public void UpdateTeam(String name, String type, DateTime startDate)
        {
            this.name = name;
            this.payType = type;
            this.startDate = startDate;
        }

        public void AddProgrammer(Programmer programmer)
        {
            //checks for duplicate employee id, then adds if good
            foreach (Programmer p in teamMembers)
            {
                // IDs are unique only within this team; a match shows a message box and returns
                // without adding.
                if (programmer.EmployeeID == p.EmployeeID)
                {
                    MessageBox.Show("Error, duplicate employee ID detected. Cannot add employee");
                    return;
                }
            }
            teamMembers.Add(programmer);
        }

        public void RemoveProgrammers(String id)
        {
            foreach (Programmer p in this.teamMembers)
            {
                if (p.EmployeeID == id)
                {
                    // Returning right after Remove is needed, because continuing the foreach over
                    // a changed list would throw.
                    this.teamMembers.Remove(p);
                    return;
                }
            }
        }


        /// <summary>
        /// Copies names, task and dates onto the existing member with this ID; the ID itself,
        /// Salary and DailyPay stay as they were, and an unknown ID changes nothing.
        /// </summary>
        public void UpdateProgrammer(String id, Programmer programmer)
        {

            foreach (Employee p in this.teamMembers)
            {
                if (p.EmployeeID == id)
                {
                    p.Firstname = programmer.Firstname;
                    p.Lastname = programmer.Lastname;
                    p.Activity = programmer.Activity;
                    p.StartDate = programmer.StartDate;
                    p.EndDate = programmer.EndDate;
                    return;
                }
            }
        }

        public String PrintMembers(DateTime currentDay)
        {
            String printValue = "";
            foreach (Programmer p in teamMembers)
            {
                printValue = printValue + String.Format("\t{0} {1}: In charge of {2} from {3} to {4} \n",
                    p.Firstname, p.Lastname, p.Activity, p.StartDate.ToShortDateString(), p.EndDate.ToShortDateString());
                // For a programmer who started on day 10 of the current month and is still
                // working, a current day of 25 gives 25 - (10 - 1) = 16.
                printValue = printValue + String.Format("\t\tTotal days worked this month: {0}\n",
                    p.DaysWorkedThisMonth(currentDay).ToString());
            }

            return printValue;
        }


        public int NumberOfMembers()
        {//returns the number of members in a project
            return teamMembers.Count;
        }

        public void WriteXML(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("project");
            xmlWriter.WriteAttributeString("type", this.PayType);
            xmlWriter.WriteAttributeString("name", this.Name);
            xmlWriter.WriteAttributeString("start", this.StartDate.ToString("o"));
            xmlWriter.WriteStartElement("employees");

            foreach (Programmer p in teamMembers)
            {
                p.WriteXML(xmlWriter);
                // Programmer.WriteXML leaves its employee element open, so it is closed here after
                // each member.
                xmlWriter.WriteEndElement();
            }
            // Closes employees only; the project element is still open on return and must be ended
            // by the caller.
            xmlWriter.WriteEndElement();


        }
    }
}
