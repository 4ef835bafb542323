/*
 * Opens the phone's airplane-mode settings screen from the page constructor, so the request is
 * made before the page's own XAML layout loads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace QuickSwitch
{
    public partial class AirPlaneModePage : PhoneApplicationPage
    {
        public AirPlaneModePage()
        {
            ConnectionSettingsTask connectionSettingsTask = new ConnectionSettingsTask();
            connectionSettingsTask.ConnectionSettingsType = ConnectionSettingsType.AirplaneMode;
            connectionSettingsTask.Show();

            InitializeComponent();

            // Nothing catches this, so it reaches App's UnhandledException handler, which only
            // breaks into an attached debugger.
            throw new Exception();   
        }
    }
}
