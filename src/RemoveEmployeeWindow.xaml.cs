/*
 * Removes one programmer from a chosen project. The constructor keeps the given team list and
 * fills ProjectComboBox with its names. Closing the project drop-down fills EmployeeComboBox with
 * that team's IDs. Closing the employee drop-down shows the chosen person's name, and the button
 * removes that ID from the team and closes. Every handler matches combo text against the team
 * names and IDs in the kept list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ITCompanyManager
{
    /// <summary>
    /// Interaction logic for RemoveEmployeeWindow.xaml
    /// </summary>
    public partial class RemoveEmployeeWindow : Window
    {
        List<ProjectTeam> projectTeams;

        public RemoveEmployeeWindow(List<ProjectTeam> teams)
        {
            InitializeComponent();
            projectTeams = teams;
            ProjectComboBox.Items.Clear();
            for (int i = 0; i < teams.Count(); i++)
            {
                ProjectComboBox.Items.Insert(i, teams[i].Name);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens while either combo is blank.
            if (ProjectComboBox.Text == "" || EmployeeComboBox.Text == "")
            {

            }
            else
            {
                foreach (ProjectTeam p in projectTeams)//find our match 
                {
                    if (ProjectComboBox.Text == p.Name) //we found our project 
                    {
                        // If no member has this ID, nothing is removed, but the window still
                        // closes.
                        p.RemoveProgrammers(EmployeeComboBox.Text);
                        this.Close();
                        return;
                    }
                }
            }
        }

        private void ProjectComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void ProjectComboBox_DropDownClosed(object sender, EventArgs e)
        {
            foreach (ProjectTeam p in projectTeams)
            {
                if (ProjectComboBox.Text == p.Name)
                {
                    // Cleared first so IDs from a previously picked project do not stay in the
                    // list.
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
                            // Shows the first and last name joined by one space, so the user can
                            // confirm who will be removed; if no ID matches, the label keeps its
                            // old content.
                            FirstLabel.Content = em.Firstname + ' ' + em.Lastname;
                            return;
                        }
                    }

                }
            }
        }
    }
}
