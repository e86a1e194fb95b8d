/*
 * Collects a new programmer's details and adds the programmer to a chosen project team. The
 * constructor lists team names from the list it is given. Submit_Click looks the chosen name up in
 * MainWindow.projectTeams and hands the new Programmer to that team's AddProgrammer.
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
    /// Interaction logic for AddEmployeeWindow.xaml
    /// </summary>
    public partial class AddEmployeeWindow : Window
    {
        public AddEmployeeWindow(List<ProjectTeam> teams)
        {
            InitializeComponent();

            // Names go into a cleared list in list order, so index i in the combo matches index i
            // in teams.
            ProjectComboBox.Items.Clear();
            for (int i = 0; i < teams.Count(); i++)
            {
                ProjectComboBox.Items.Insert(i, teams[i].Name);
            }
        }

        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            string first, last, id, task;
            // Any blank field returns before Close, so the window stays open for the user to
            // finish.
            if (ProjectComboBox.SelectedItem == null || ProjectComboBox.SelectedItem.ToString() == "" || IdTextBox.Text == "" || FirstNameText.Text == ""
                || LastNameText.Text == "" || TaskText.Text == "" || StartDatePicker.Text == ""
                || EndDatePicker.Text == "")
            {
                return;
            }
            else
            {
                // Tabs and line breaks are removed, so "A\tB" becomes "AB".
                id = Regex.Replace(IdTextBox.Text, @"\t|\n|\r", "");
                first = Regex.Replace(FirstNameText.Text, @"\t|\n|\r", "");
                last = Regex.Replace(LastNameText.Text, @"\t|\n|\r", "");
                task = Regex.Replace(TaskText.Text, @"\t|\n|\r", "");


                Programmer temp = new Programmer(id, last, first, DateTime.Parse(StartDatePicker.Text),
                    DateTime.Parse(EndDatePicker.Text), task);

                foreach (ProjectTeam p in MainWindow.projectTeams)//find our proj
                {
                    // The first team whose name matches takes the programmer; if none matches, the
                    // programmer is dropped but the window still closes.
                    if (p.Name == ProjectComboBox.SelectionBoxItem.ToString())//found our location
                    {
                        p.AddProgrammer(temp);//We have put our programmer in the project team
                        break;

                    }

                }
            }
            // Also reached when AddProgrammer rejects a duplicate ID after showing its message.
            this.Close();
        }
    }
}
