/*
 * Opens the phone's Bluetooth settings screen from the page constructor, so the request is made
 * before the page's own layout loads.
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
    public partial class BluetoothPage_ : PhoneApplicationPage
    {
        public BluetoothPage_()
        {
            ConnectionSettingsTask connectionSettingsTask = new ConnectionSettingsTask();
            connectionSettingsTask.ConnectionSettingsType = ConnectionSettingsType.Bluetooth;
            connectionSettingsTask.Show();

            InitializeComponent();

            // Nothing catches this, so it goes to App's UnhandledException handler, which only
            // breaks into an attached debugger.
            throw new Exception();   
        }
    }
}
