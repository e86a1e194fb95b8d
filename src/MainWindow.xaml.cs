using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows;
using System.Xml;

namespace ITCompanyManager
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Counts load attempts that failed for a missing file, across every call of LoadXML,
        /// including its recursive retries, and is never reset, so the limit applies once per process.
        /// </summary>
        private static int totalAttempts = 0;
        /// <summary>
        /// With a limit of 3 the file is tried up to four times: the first call plus three retries,
        /// since the check is totalAttempts &lt;= maxAttempts.
        /// </summary>
        private static int maxAttempts = 3; //maximum amount of attempts to create/open file

        static internal DateTime currentDate;

        /// <summary>
        /// Static so the add, update and remove windows and the date window read and change the
        /// same list and date that this window saves on close.
        /// </summary>
        static internal List<ProjectTeam> projectTeams; //List of teams that make up IT Company (will point to collection of all objects as a result of loading Projects.xml)
        XmlDocument xmlDocument; //XML doc that will be parsed
        string filename = "Projects.xml";

        //sets the current date of the company
        public static void ChangeDate(DateTime date)
        {
            currentDate = date;
        }

        //constructor
        public MainWindow()
        {
            InitializeComponent();
            LoadXML(filename);
        }

        /// <summary>
        /// On a missing file the sample file is created and, because complete stays false, the
        /// finally block retries the load, which then reads the new file. Shutdown only queues the
        /// exit, so the finally block still runs after it.
        /// </summary>
        public void LoadXML(string filename)
        {

            //checks for exceptions like: file doesn't exist
            bool complete = false; //will tell if it is successful writing or reading file
            bool closing = false; //set once a load error has asked the application to close, so the load is not tried again
            try
            {
                xmlDocument = new XmlDocument();
                xmlDocument.Load(filename);
                complete = true;
            }
            catch (System.IO.FileNotFoundException) //if file can't be found
            {
                MessageBox.Show("Projects.xml not found. Creating new file.");
                if (CreateXML(filename))
                {
                    MessageBox.Show("Projects.xml created. Loading from file.");
                }
                else
                {
                    MessageBox.Show("Some error occurred while creating the file. Closing application.");
                    Application.Current.Shutdown();
                }
            }
            catch (System.Exception) //if any other error occurs
            {
                MessageBox.Show("Error loading file. Closing application.");
                Application.Current.Shutdown();
                closing = true;
            }
            finally //if file couldn't be created or read back after creating it, path is possibly not correct
            {
                // Runs after every catch; a failed load counts as an attempt, even after a
                // successful create, unless a load error has already asked to close.
                if (!complete && !closing)
                {
                    totalAttempts++;
                    if (totalAttempts <= maxAttempts)
                        LoadXML(filename);
                    else
                    {
                        MessageBox.Show("Error: Maximum attempts to create/open file reached. Shutting down program.");
                        Application.Current.Shutdown();
                    }
                }
                else if (complete)
                {
                    // Reading happens only here, once the document has loaded without an
                    // exception.
                    ReadXML();
                }
            }
        }

        //read information from xmlDocument (necessary for any information from projectTeams); will be executed after LoadXML
        public void ReadXML()
        {
            // Replaced rather than cleared, so any window still holding the old list keeps a
            // separate copy.
            projectTeams = new List<ProjectTeam>();

            // A missing attribute reads as null, so the date falls back to today.
            string dateStr = xmlDocument.DocumentElement.Attributes["date"]?.Value;
            if (dateStr == null)
                dateStr = DateTime.Today.ToString("o");
            // Dates are written with the "o" round-trip format, so Parse reads back the same date
            // and time.
            currentDate = DateTime.Parse(dateStr);

            // Created once, so employees read without an id in the same tick get different
            // suffixes.
            Random rand = new Random((int)DateTime.Now.ToBinary());

            // Expects the first child of the root to be the projects element and each of its
            // children to be a project; whitespace or comment nodes would be read as projects too.
            foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes[0].ChildNodes)
            {
                // A missing attribute reads as null here too, so the ?? fallbacks apply.
                projectTeams.Add(new ProjectTeam(node.Attributes["name"]?.Value ?? "MISSING VALUE",
                                                 node.Attributes["type"]?.Value ?? "MISSING VALUE",
                                                 DateTime.Parse(node.Attributes["start"]?.Value ?? DateTime.Today.ToString("o"))));

                ProjectTeam currentTeam = projectTeams.Last();

                // Each project's first child must be its employees element.
                foreach (XmlNode employeeNode in node.ChildNodes[0].ChildNodes) //represents a single employee node
                {
                    currentTeam.AddProgrammer(new Programmer(employeeNode.Attributes["id"]?.Value ?? "MISSING VALUE " + rand.Next().ToString(),
                                                             employeeNode.Attributes["lastName"]?.Value ?? "MISSING VALUE",
                                                             employeeNode.Attributes["firstName"]?.Value ?? "MISSING VALUE",
                                                             DateTime.Parse(employeeNode.Attributes["start"]?.Value ?? DateTime.Today.ToString("o")),
                                                             DateTime.Parse(employeeNode.Attributes["end"]?.Value ?? DateTime.Today.ToString("o")),
                                                             employeeNode.Attributes["task"]?.Value ?? "MISSING VALUE"));
                }
            }
        }

        //create a new file if the current one (mostly filename) doesn't exist
        public bool CreateXML(string filename)
        {
            // Overwrites any file of that name. The element order written here is the layout
            // ReadXML expects: ITCompany, projects, project, employees, employee.
            XmlWriter writer = XmlWriter.Create(filename);
            writer.WriteStartDocument(); //initialize document
            writer.WriteStartElement("ITCompany"); //initial xml file will only consider IT Company
            writer.WriteAttributeString("date", DateTime.Today.ToString("o"));

            // Every WriteStartElement below is closed by a matching WriteEndElement, in reverse
            // order.
            writer.WriteStartElement("projects"); //all of these are derived from IT Company (waterfall)
            writer.WriteStartElement("project");
            writer.WriteAttributeString("type", "Full");
            writer.WriteAttributeString("name", "Project1");
            writer.WriteAttributeString("start", new DateTime(2018, 2, 15).ToString("o"));


            writer.WriteStartElement("employees");

            writer.WriteStartElement("employee");
            writer.WriteAttributeString("task", "Software Engineer");
            writer.WriteAttributeString("lastName", "Doe");
            writer.WriteAttributeString("firstName", "John");
            writer.WriteAttributeString("id", "01");
            writer.WriteAttributeString("start", new DateTime(2018, 2, 15).ToString("o"));
            writer.WriteAttributeString("end", new DateTime(2019, 2, 15).ToString("o"));
            writer.WriteEndElement();

            writer.WriteStartElement("employee");
            writer.WriteAttributeString("task", "Software Developer");
            writer.WriteAttributeString("lastName", "Doe");
            writer.WriteAttributeString("firstName", "Jane");
            writer.WriteAttributeString("id", "02");
            writer.WriteAttributeString("start", new DateTime(2018, 2, 1).ToString("o"));
            writer.WriteAttributeString("end", new DateTime(2018, 12, 31).ToString("o"));
            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.WriteEndElement();

            //new project team
            writer.WriteStartElement("project");
            writer.WriteAttributeString("type", "Half");
            writer.WriteAttributeString("name", "Project2");
            writer.WriteAttributeString("start", new DateTime(2018, 1, 1).ToString("o"));

            writer.WriteStartElement("employees");

            writer.WriteStartElement("employee");
            writer.WriteAttributeString("task", "Front End Software Developer");
            writer.WriteAttributeString("lastName", "Smith");
            writer.WriteAttributeString("firstName", "Francis");
            writer.WriteAttributeString("id", "153XQ3");
            writer.WriteAttributeString("start", new DateTime(2018, 1, 15).ToString("o"));
            writer.WriteAttributeString("end", new DateTime(2018, 6, 14).ToString("o"));
            writer.WriteEndElement();

            writer.WriteStartElement("employee");
            writer.WriteAttributeString("task", "Back End Software Developer");
            writer.WriteAttributeString("lastName", "Hardy");
            writer.WriteAttributeString("firstName", "Maribelle");
            writer.WriteAttributeString("id", "56F4E2");
            writer.WriteAttributeString("start", new DateTime(2018, 3, 1).ToString("o"));
            writer.WriteAttributeString("end", new DateTime(2018, 6, 30).ToString("o"));
            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.WriteEndElement();

            //close projects 
            writer.WriteEndElement();

            //close IT company
            writer.WriteEndElement();

            writer.WriteEndDocument(); //close document

            writer.Close(); //do neccesary cleaning

            // Always returns true; a write error throws instead, and LoadXML's
            // FileNotFoundException handler does not catch it.
            return true;
        }

        //writes the current date and all project teams back to the file
        public void WriteXML(string filename)
        {
            // Rewrites the whole file from projectTeams and currentDate, so changes made only in
            // memory are saved here and nowhere else. If nothing was loaded, the file is left as
            // it is.
            if (projectTeams == null)
                return;
            XmlWriter writer = XmlWriter.Create(filename);
            writer.WriteStartDocument(); //initialize document
            writer.WriteStartElement("ITCompany"); //initial xml file will only consider IT Company
            writer.WriteAttributeString("date", currentDate.ToString("o"));
            writer.WriteStartElement("projects");
            foreach (ProjectTeam current in projectTeams)
            {
                current.WriteXML(writer);
                // Closes the element opened by the team's own WriteXML, so that method must leave
                // exactly one element open.
                writer.WriteEndElement();
            }
            // Closes projects; the next call closes ITCompany.
            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Close();
        }

        public void UpdateInformation()
        {

        }

        //Shows basic information for start-up
        public void PrintInfo()
        {
            // Counts members across all teams for the summary line.
            int numOfMembers = 0;
            foreach (ProjectTeam current in projectTeams)
            {
                numOfMembers += current.NumberOfMembers();
            }
            string text = "";

            // Example: two teams with two programmers each gives "IT Company is composed of 2
            // teams, and 4 programmers."
            string firstLines = string.Format("{0} \nIT Company: Daily Report \nIT Company is composed of {1} teams, and {2} programmers. ",
                                              currentDate.ToShortDateString(), projectTeams.Count, numOfMembers);
            string lastLines = "\n\nProject team(s) details:\n\n";

            text += firstLines + lastLines;

            string details = "";
            foreach (ProjectTeam current in projectTeams)
            {
                details += string.Format("Project team: {0}\n", current.Name);
                details += string.Format("Pay Type: {0}\n", current.PayType);
                details += string.Format("Project began: {0}\n", current.StartDate.ToShortDateString());
                // Members are listed against the company's current date, not the system clock.
                details += current.PrintMembers(currentDate) + "\n";
            }

            text += details;

            MainTextBox.Text = text;
        }

        private void ShowInfoButton_Click(object sender, RoutedEventArgs e)
        {
            PrintInfo();
        }

        private void UpdateInfoButton_Click(object sender, RoutedEventArgs e)
        {
            // Only moves the in-memory date forward; it is saved to the file when the window
            // closes.
            currentDate = currentDate.AddDays(1);
            PrintInfo();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (MessageBox.Show("Are you sure want to exit?",
                "My First Application",
                MessageBoxButton.OKCancel,
                MessageBoxImage.Asterisk) == MessageBoxResult.OK)
            {
                // Saving happens only when the exit is confirmed; cancelling keeps the window open
                // and nothing is written.
                WriteXML(filename);
                // Ends the process at once with exit code 1, so other open windows close without
                // prompting.
                Environment.Exit(1);
            }
            else
            {
                // If user doesn't want to close, cancel closure
                e.Cancel = true;
            }
        }

        //Adds a new employee to a programmer team
        private void AddEmployeeButton_Click(object sender, RoutedEventArgs e)
        {
            // Passes the shared list itself, so changes made in the form show up in the next
            // report and in the save.
            AddEmployeeWindow newWindow = new AddEmployeeWindow(projectTeams);
            newWindow.InitializeComponent();
            newWindow.Show();
        }

        //Updates an employee's end date
        private void UpdateEmployeeButton_Click(object sender, RoutedEventArgs e)
        {
            UpdateEmployeeWindow newWindow = new UpdateEmployeeWindow(projectTeams);
            newWindow.InitializeComponent();
            newWindow.Show();
        }

        //Add a new project team
        private void AddProjectButton_Click(object sender, RoutedEventArgs e)
        {
            // Takes no list, so this form can only reach the teams through the static
            // projectTeams.
            AddProjectWindow newWindow = new AddProjectWindow();
            newWindow.InitializeComponent();
            newWindow.Show();
        }

        //Update a team's end date
        private void UpdateProjectButton_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectWindow newWindow = new UpdateProjectWindow(projectTeams);
            newWindow.InitializeComponent();
            newWindow.Show();
        }

        //Remove a project team
        private void RemoveProjectButton_Click(object sender, RoutedEventArgs e)
        {
            RemoveProjectWindow newWindow = new RemoveProjectWindow(projectTeams);
            newWindow.InitializeComponent();
            newWindow.Show();
        }

        //Date changer
        private void ChangeDateButton_Click(object sender, RoutedEventArgs e)
        {
            DateChangeWindow newWindow = new DateChangeWindow();
            newWindow.InitializeComponent();
            newWindow.Show();
            // The date form changes currentDate through ChangeDate; the report is not redrawn
            // until Show Information is pressed.
            MainTextBox.Text = "Remember to show the new data once you change the date!";
        }

        //Remove a programmer from a team
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            RemoveEmployeeWindow newWindow = new RemoveEmployeeWindow(projectTeams);
            newWindow.InitializeComponent();
            newWindow.Show();
        }
    }
}
