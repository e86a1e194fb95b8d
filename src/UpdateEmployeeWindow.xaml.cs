/*
 * Edits one programmer in a chosen project. Closing the project drop-down lists that team's IDs,
 * and closing the employee drop-down shows the programmer's current values. Submit builds a
 * replacement Programmer from the edit boxes, with each blank input falling back to the current
 * value, and hands it to UpdateProgrammer. Every lookup goes through the team list given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ITCompanyManager
{
    /// <summary>
    /// Interaction logic for UpdateEmployeeWindow.xaml
    /// </summary>
    public partial class UpdateEmployeeWindow : Window
    {
        List<ProjectTeam> projectTeams;

        public UpdateEmployeeWindow(List<ProjectTeam> teams)
        {
            InitializeComponent();
            projectTeams = teams;
            ProjectComboBox.Items.Clear();
            for (int i = 0; i < teams.Count(); i++)
            {
                ProjectComboBox.Items.Insert(i, teams[i].Name);
            }
        }

        private void ProjectComboBox_DropDownClosed(object sender, EventArgs e)
        {
            foreach (ProjectTeam p in projectTeams)
            {
                if (ProjectComboBox.Text == p.Name)
                {
                    // Cleared first so IDs from the previously chosen project do not remain.
                    EmployeeComboBox.Items.Clear();
                    foreach (Employee em in p.TeamMembers)
                    {
                        EmployeeComboBox.Items.Add(em.EmployeeID);
                    }
                    return;
                }
            }

        }

        private void EmployeeComboBox_DropDownClosed(object sender, EventArgs e)
        {
            foreach (ProjectTeam p in projectTeams)
            {
                if (ProjectComboBox.Text == p.Name)
                {
                    foreach (Employee em in p.TeamMembers)
                    {
                        if (em.EmployeeID == EmployeeComboBox.Text)
                        {
                            // Current values go to the display fields; Submit reads the separate
                            // edit boxes FirstBox, LastBox, TaskBox and the date pickers.
                            FirstText.Text = em.Firstname;
                            LastText.Text = em.Lastname;
                            TaskText.Text = em.Activity;
                            StartDateText.Text = em.StartDate.ToShortDateString();
                            EndDateText.Text = em.EndDate.ToShortDateString();
                            return;
                        }
                    }

                }
            }


        }

        private void SubmitButton_Click(object sender, RoutedEventArgs e)
        {
            // Both a project and an employee must be chosen, or nothing happens and the window
            // stays open.
            if (ProjectComboBox.Text != "" && EmployeeComboBox.Text != "")
            {
                foreach (ProjectTeam p in projectTeams)
                {
                    if (ProjectComboBox.Text == p.Name)
                    {
                        foreach (Employee em in p.TeamMembers)
                        {
                            if (EmployeeComboBox.Text == em.EmployeeID)
                            {
                                string first = Regex.Replace(FirstBox.Text, @"\t|\n|\r", "");
                                String last = Regex.Replace(LastBox.Text, @"\t|\n|\r", "");
                                String task = Regex.Replace(TaskBox.Text, @"\t|\n|\r", "");
                                // The combo is known to be non-empty here, so newID is the
                                // selected ID, and UpdateProgrammer does not copy IDs anyway.
                                String newID = NullIfEmpty(EmployeeComboBox.Text) ?? em.EmployeeID;
                                String newLast = NullIfEmpty(last) ?? em.Lastname;
                                String newFirst = NullIfEmpty(first) ?? em.Firstname;
                                // A blank picker falls back to the stored date written in the
                                // round-trip "o" format, which DateTime.Parse can read back.
                                String newStart = NullIfEmpty(StartDatePicker.Text) ?? em.StartDate.ToString("o");
                                String newEnd = NullIfEmpty(EndDatePicker.Text) ?? em.EndDate.ToString("o");
                                // This Programmer only carries values; UpdateProgrammer copies
                                // them onto the existing object, so its Salary and DailyPay are
                                // not replaced.
                                Programmer temp = new Programmer(newID, newLast, newFirst, DateTime.Parse(newStart),
                                    DateTime.Parse(newEnd),
                                    NullIfEmpty(task) ?? em.Activity);  //new employee created from all the inputs, and compiled

                                p.UpdateProgrammer(EmployeeComboBox.Text, temp);//updated that employee 

                                this.Close();
                                return;
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Turns "" into null so that ?? can pick the stored value. A box holding only a tab is
        /// stripped to "" first and keeps the old value, but a box holding one space is not empty
        /// and replaces it.
        /// </summary>
        public String NullIfEmpty(string s)
        {
            if (s == "")
                s = null;
            return s;
        }
    }
}
