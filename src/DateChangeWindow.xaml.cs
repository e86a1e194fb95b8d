/*
 * Lets the user pick a new current date and passes it to MainWindow.ChangeDate; the window closes
 * either way, and an empty picker leaves ChangeDate uncalled.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ITCompanyManager
{
    /// <summary>
    /// Interaction logic for DateChangeWindow.xaml
    /// </summary>
    public partial class DateChangeWindow : Window
    {
        public DateChangeWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentDatePicker.Text != "")
            {
                MainWindow.ChangeDate(DateTime.Parse(CurrentDatePicker.Text));
            }
            this.Close();
        }
    }
}
