using System;
using System.Linq;
using System.Xml;

namespace ITCompanyManager
{
    //Employees will be programmers


    public class Programmer : Employee
    {
        public string Activity { get; set; }

        public string EmployeeID { get; set; }

        public string Lastname { get; set; }

        public string Firstname { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public uint Salary { get; set; }
        public uint DailyPay { get; set; }

        public Programmer(String id, String last, String first, DateTime start, DateTime end, String activity)
        {
            this.EmployeeID = id;
            this.Lastname = last;
            this.Firstname = first;
            this.StartDate = start;
            this.EndDate = end;
            this.Activity = activity;
        }
        /// <summary>
        /// This counts days in today's month, both ends inclusive. For example, a start on the 3rd
        /// and an end on the 10th of this month gives 10 - (3 - 1) = 8. A start in an earlier month
        /// with today on the 15th gives 15.
        /// </summary>
        public int DaysWorkedThisMonth(DateTime today)  //decides how many days they are owed at current date
        {
            // A start after today, or an end before the start, gives 0.
            if (this.StartDate.CompareTo(today) <= 0)
            {   //if they started before today
                if (this.StartDate.CompareTo(this.EndDate) <= 0)
                {   //if they started before the end date
                    if (this.EndDate.CompareTo(today) < 0)//if they ended before today
                    {
                        if ((this.EndDate.Month).CompareTo(today.Month) == 0 && this.EndDate.Year == today.Year)
                        { //if the end date happened this month
                                                        //if they stopped this month
                            if ((this.EndDate.Month).CompareTo(this.StartDate.Month) == 0 && this.EndDate.Year == this.StartDate.Year)
                            {
                                //worked from day they start minus 1 day, to their ending day
                                return (this.EndDate.Day - (this.StartDate.Day - 1));
                            }
                            //they started before this month
                            else { return (this.EndDate.Day); }
                            //just return the end day
                        }
                        else { return 0; }//started and ended before this month so no pay owed

                    }
                    else
                    { //started before today, and ends after. still working 
                        // The month test ignores the year when the years differ and the month
                        // number is lower. A later start month in an earlier year is still caught
                        // by the year test.
                        if (this.StartDate.Year < today.Year || (this.StartDate.Month).CompareTo(today.Month) < 0)
                        {//started prior to this month
                            // This counts today itself, so working from the 1st through today on
                            // the 15th gives 15.
                            return (today.Day);
                        }
                        //started this month
                        else { return (today.Day - (this.StartDate.Day - 1)); }
                    }
                }

            }
            return 0;
        }
        /// <summary>
        /// This leaves the employee element open; the caller must write its end element.
        /// </summary>
        public void WriteXML(XmlWriter xmlWriter)
        {//fills all the employee data but not pay
            xmlWriter.WriteStartElement("employee");
            xmlWriter.WriteAttributeString("task", this.Activity);
            xmlWriter.WriteAttributeString("lastName", this.Lastname);
            xmlWriter.WriteAttributeString("firstName", this.Firstname);
            xmlWriter.WriteAttributeString("id", this.EmployeeID);
            xmlWriter.WriteAttributeString("start", this.StartDate.ToString("o"));
            xmlWriter.WriteAttributeString("end", this.EndDate.ToString("o"));

        }



    }
}
