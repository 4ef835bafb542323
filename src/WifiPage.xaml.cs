/*
 * Opens the phone's Wi-Fi settings screen from the page constructor, before the page's own layout
 * loads.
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
    public partial class WifiPage : PhoneApplicationPage
    {
        public WifiPage()
        {
            ConnectionSettingsTask connectionSettingsTask = new ConnectionSettingsTask();
            connectionSettingsTask.ConnectionSettingsType = ConnectionSettingsType.WiFi;
            connectionSettingsTask.Show();

            InitializeComponent();

            // Nothing catches this, so it reaches App's UnhandledException handler, which only
            // breaks into an attached debugger.
            throw new Exception();   
        }
    }
}
