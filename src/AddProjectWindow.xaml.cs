/*
 * Creates a new project team from the form, appends it to MainWindow.projectTeams, then closes.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace ITCompanyManager
{
    /// <summary>
    /// Interaction logic for AddProjectWindow.xaml
    /// </summary>
    public partial class AddProjectWindow : Window
    {
        public AddProjectWindow()
        {
            InitializeComponent();

        }

        private void SubmitButton_Click(object sender, RoutedEventArgs e)
        {
            String tempName = "";
            String tempType = "";
            DateTime tempDate;

            // If any of the three fields is blank, nothing happens and the window stays open.
            if (ProjectNameBox.Text == "" || PayTypeComboBox.Text == "" || StartDatePicker.Text == "")
            {

            }
            else
            {
                tempName = Regex.Replace(ProjectNameBox.Text, @"\t|\n|\r", "");
                // Pay type is kept as entered; only the name is stripped of tabs and line breaks,
                // and it is not checked against existing team names.
                tempType = PayTypeComboBox.Text;
                tempDate = DateTime.Parse(StartDatePicker.Text);
                ProjectTeam temp = new ProjectTeam(tempName, tempType, tempDate);
                MainWindow.projectTeams.Add(temp);
                this.Close();
            }
        }
    }
}
