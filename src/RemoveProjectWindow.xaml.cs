/*
 * Deletes a whole project team. The constructor fills ProjectComboBox from the list it is given,
 * but both handlers search MainWindow.projectTeams by the combo's SelectionBoxItem text. Closing
 * the drop-down shows the chosen team's member count, and the button removes that team and closes.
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
    /// Interaction logic for RemoveProjectWindow.xaml
    /// </summary>
    public partial class RemoveProjectWindow : Window
    {
        List<ProjectTeam> projectTeams;

        public RemoveProjectWindow(List<ProjectTeam> teams)  //this acts as the constructor 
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
            foreach (ProjectTeam p in MainWindow.projectTeams)
            {
                if (p.Name == ProjectComboBox.SelectionBoxItem.ToString())
                {
                    // Return right after Remove, since continuing the foreach over the changed
                    // list would throw.
                    MainWindow.projectTeams.Remove(p); //remove that project team from the list 
                    this.Close();
                    return;
                }
            }
        }

        private void ProjectComboBox_DropDownClosed(object sender, EventArgs e)
        {
            foreach (ProjectTeam p in MainWindow.projectTeams)
            {
                if (p.Name == ProjectComboBox.SelectionBoxItem.ToString())
                {
                    // There is no return here, so if several teams share a name, the count of the
                    // last one is shown.
                    this.ProgrammerCountText.Text = p.NumberOfMembers().ToString();
                }
            }
        }
    }

}
