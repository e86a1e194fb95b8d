/*
 * Edits a project team's name, pay type and start date. Closing the drop-down shows the selected
 * team's current values. Submit strips tabs and line breaks from each input, keeps the old value
 * for any input that comes out empty, passes them to UpdateTeam and closes. Both handlers search
 * MainWindow.projectTeams by the combo's SelectionBoxItem text, while the constructor fills the
 * combo from the list it was given.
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
    /// Interaction logic for UpdateProjectWindow.xaml
    /// </summary>
    public partial class UpdateProjectWindow : Window
    {
        List<ProjectTeam> projectTeams;

        public UpdateProjectWindow(List<ProjectTeam> teams)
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
            foreach (ProjectTeam p in MainWindow.projectTeams)
            {
                if (p.Name == ProjectComboBox.SelectionBoxItem.ToString())
                {
                    NameBlock.Text = p.Name;
                    PayTypeBlock.Text = p.PayType;
                    StartDateBlock.Text = p.StartDate.ToShortDateString();
                    return;
                }
            }
        }

        private void SubmitButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (ProjectTeam p in MainWindow.projectTeams)
            {
                if (p.Name == ProjectComboBox.SelectionBoxItem.ToString())
                {
                    string newName = Regex.Replace(NameBox.Text, @"\t|\n|\r", "");
                    string newPayType = Regex.Replace(PayTypeComboBox.Text, @"\t|\n|\r", "");
                    string newStartDate = Regex.Replace(StartDatePicker.Text, @"\t|\n|\r", "");
                    // Each blank input falls back to the team's current value; the old start date
                    // goes through the "o" format so DateTime.Parse can read it back.
                    p.UpdateTeam(NullIfEmpty(newName) ?? p.Name, NullIfEmpty(newPayType) ?? p.PayType,
                        DateTime.Parse(NullIfEmpty(newStartDate) ?? p.StartDate.ToString("o")));

                    this.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Gives null for "" only, so whitespace such as a single space still counts as a new
        /// value.
        /// </summary>
        public String NullIfEmpty(string s)
        {
            if (s == "")
                s = null;
            return s;
        }


    }
}
