/*
 * Main page of a quick-settings app: taps open the phone's Wi-Fi, cellular, airplane-mode or
 * Bluetooth settings screens, or, after a confirmation dialog, an SMS compose screen preloaded
 * with a balance or data-usage query. The two SMS recipient/body pairs live in isolated-storage
 * application settings; they are seeded with defaults on first run and reloaded into fields on
 * every navigation to the page, so changes saved elsewhere apply on return. A menu handler pins a
 * secondary Start tile for each feature, first checking existing tiles so the same one is not
 * pinned twice. The two music taps only show a hint, because those actions run from a pinned tile.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Devices;
using Microsoft.Phone.Shell;
using System.Threading;
using System.Linq;
using Microsoft.Phone.Net.NetworkInformation;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Info;
using Microsoft.Phone.Tasks;

namespace QuickSwitch
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Creates the single connection-settings and SMS launchers that every tap handler reuses,
        /// so each handler must set all the properties it relies on before calling Show.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            task = new ConnectionSettingsTask();
            smsTask = new SmsComposeTask();
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Shared by the four connection handlers; its ConnectionSettingsType is overwritten on
        /// each tap, so Show opens whichever type was assigned last.
        /// </summary>
        ConnectionSettingsTask task;
        /// <summary>
        /// Shared by both SMS handlers, which each assign Body and To before Show so one query
        /// never inherits the other's recipient or text.
        /// </summary>
        SmsComposeTask smsTask;
        /// <summary>
        /// Recipient and body for the balance query, loaded from settings in OnNavigatedTo; null
        /// until the page is first navigated to.
        /// </summary>
        String YuerTo;
        String YuerBody;
        /// <summary>
        /// Recipient and body for the data-usage query, filled the same way as the balance pair.
        /// </summary>
        String LiuliangTo;
        String LiuliangBody;

        /// <summary>
        /// Runs on every arrival at the page, including back navigation from the settings pages, so
        /// the fields always reflect the latest stored values.
        /// </summary>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Defaults are written only when the store has no keys at all; the reads below assume
            // all four keys exist, so a store holding other keys but missing one of these would
            // make the indexer throw.
            if (IsolatedStorageSettings.ApplicationSettings.Count == 0) //若为第一次运行
            {
                //初始化设置
                IsolatedStorageSettings.ApplicationSettings["YuerTo"] = "10086";
                IsolatedStorageSettings.ApplicationSettings["YuerBody"] = "ye";
                IsolatedStorageSettings.ApplicationSettings["LiuliangTo"] = "10086";
                IsolatedStorageSettings.ApplicationSettings["LiuliangBody"] = "cxtc";
            }

            //获取已保存的用户参数 
            YuerTo = (string)IsolatedStorageSettings.ApplicationSettings["YuerTo"];
            YuerBody = (string)IsolatedStorageSettings.ApplicationSettings["YuerBody"];
            LiuliangTo = (string)IsolatedStorageSettings.ApplicationSettings["LiuliangTo"];
            LiuliangBody = (string)IsolatedStorageSettings.ApplicationSettings["LiuliangBody"];

        }

        /// <summary>
        /// Sets the type on the shared task and then shows it; the order matters because Show uses
        /// whatever type is assigned at that moment.
        /// </summary>
        private void htWifi_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.ConnectionSettingsType = ConnectionSettingsType.WiFi;
            task.Show();
        }

        private void htCellular_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.ConnectionSettingsType = ConnectionSettingsType.Cellular;
            task.Show();
        }

        private void htAirplaneMode_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.ConnectionSettingsType = ConnectionSettingsType.AirplaneMode;
            task.Show();
        }

        private void htBluetooth_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.ConnectionSettingsType = ConnectionSettingsType.Bluetooth;
            task.Show();
        }

        /// <summary>
        /// Stopping music is done by the pinned tile's page, so tapping here only shows a hint and
        /// changes nothing.
        /// </summary>
        private void htStopMusic_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MessageBox.Show("此功能需要固定到【开始】屏幕使用 : )");
        }

        private void thStartMusic_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MessageBox.Show("此功能需要固定到【开始】屏幕使用 : )");
        }

        /// <summary>
        /// Asks for confirmation first; only OK fills the shared compose task, and the user still
        /// sends the message from the compose screen.
        /// </summary>
        private void thLiuliang_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Builds a prompt quoting body and recipient; with the defaults it names "cxtc" and
            // 10086.
            string tip = "发送 \"" + LiuliangBody + "\" 到 \"" + LiuliangTo + "\" 吗 \n";
            if (MessageBox.Show(tip, "查流量短信：", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                smsTask.Body = LiuliangBody;
                smsTask.To = LiuliangTo;
                smsTask.Show();
            }
        }

        /// <summary>
        /// Same flow as the data-usage handler but with the balance pair; Cancel leaves the compose
        /// task untouched.
        /// </summary>
        private void thYuer_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            string tip = "发送 \"" + YuerBody + "\" 到 \"" + YuerTo + "\" 吗 \n";
            if (MessageBox.Show(tip, "查话费短信：", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                smsTask.Body = YuerBody;
                smsTask.To = YuerTo;
                smsTask.Show();
            }
        }

        /// <summary>
        /// Handles every pin menu item, choosing the tile by the sender's Name; names not listed
        /// fall to the default case and do nothing.
        /// </summary>
        private void PinItem_Click(object sender, RoutedEventArgs e)
        {

            // The as-cast yields null for a non-MenuItem sender, and reading Name would then
            // throw, so this handler must only be attached to MenuItems.
            var item = sender as MenuItem;
            switch (item.Name)
            {
                case "menuItemWifi":
                    // Finds an existing tile by substring match on its navigation URI; the marker
                    // must appear in the URI passed to Create below, or repeated taps would pin
                    // duplicates.
                    var wifi = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("WifiPage"));
                    if (wifi == null)
                    {
                        // A count of zero leaves no number badge on the tile.
                        StandardTileData standardTileData = new StandardTileData()
                        {
                            BackgroundImage = new Uri("/Image/wifi.png", UriKind.Relative),
                            Title = "Wifi",
                            Count = 0
                        };
                        // Reached only when no matching tile exists; otherwise a message reports
                        // that the tile is already pinned.
                        ShellTile.Create(new Uri("/WifiPage.xaml", UriKind.Relative), standardTileData);
                    }
                    else
                    {
                        MessageBox.Show("磁贴已经存在：)");
                    }
                    break;

                case "menuItemCellular":
                    var cellular = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("CellularPage"));
                    if (cellular == null)
                    {
                        StandardTileData standardTileData = new StandardTileData()
                        {
                            BackgroundImage = new Uri("/Image/Cellular.png", UriKind.Relative),
                            Title = "网络",
                            Count = 0
                        };
                        ShellTile.Create(new Uri("/CellularPage.xaml", UriKind.Relative), standardTileData);
                    }
                    else
                    {
                        MessageBox.Show("磁贴已经存在：)");
                    }
                    break;

                case "menuItemBluetooth":
                    var bluetooth = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("BluetoothPage"));
                    if (bluetooth == null)
                    {
                        StandardTileData standardTileData = new StandardTileData()
                        {
                            BackgroundImage = new Uri("/Image/Bluetooth.png", UriKind.Relative),
                            Title = "蓝牙",
                            Count = 0
                        };
                        ShellTile.Create(new Uri("/BluetoothPage.xaml", UriKind.Relative), standardTileData);
                    }
                    else
                    {
                        MessageBox.Show("磁贴已经存在：)");
                    }

                    break;

                case "menuItemAirplaneMode":
                    // The marker's casing matches the created URI exactly, because Contains
                    // compares case-sensitively.
                    var airplaneMode = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("AirPlaneModePage"));
                    if (airplaneMode == null)
                    {
                        StandardTileData standardTileData = new StandardTileData()
                        {
                            BackgroundImage = new Uri("/Image/AirPlaneMode.png", UriKind.Relative),
                            Title = "飞行模式",
                            Count = 0
                        };
                        ShellTile.Create(new Uri("/AirPlaneModePage.xaml", UriKind.Relative), standardTileData);
                    }
                    else
                    {
                        MessageBox.Show("磁贴已经存在：)");
                    }

                    break;

                case "menuItemFlashLight":
                    var flashlight = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("FlashLightPage"));
                    if (flashlight == null)
                    {
                        StandardTileData standardTileData = new StandardTileData()
                        {
                            BackgroundImage = new Uri("/Image/FlashLight.png", UriKind.Relative),
                            Title = "手电筒",
                            Count = 0
                        };
                        ShellTile.Create(new Uri("/FlashLightPage.xaml", UriKind.Relative), standardTileData);
                    }
                    else
                    {
                        MessageBox.Show("磁贴已经存在：)");
                    }

                    break;
                case "menuItemStopMusic":
                    var stopMusic = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("StopMusicPage"));
                    if (stopMusic == null)
                    {
                        // Setting back content makes the tile two-sided, with the same image on
                        // both faces and the label repeated on the back.
                        StandardTileData standardTileData = new StandardTileData()
                        {
                            BackgroundImage = new Uri("/Image/StopMusic.png", UriKind.Relative),
                            Title = "关闭音乐",
                            Count = 0,
                            BackTitle = "",
                            BackContent = "关闭音乐",
                            BackBackgroundImage = new Uri("/Image/StopMusic.png", UriKind.Relative)
                        };
                        ShellTile.Create(new Uri("/StopMusicPage.xaml", UriKind.Relative), standardTileData);
                    }
                    else
                    {
                        MessageBox.Show("磁贴已经存在：)");
                    }

                    break;
                case "menuItemYuer":
                    // Both SMS tiles point to the same page, so the Type query value is the only
                    // marker that tells them apart.
                    var yuer = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("Type=Yuer"));
                    if (yuer == null)
                    {
                        StandardTileData standardTileData = new StandardTileData()
                        {
                            BackgroundImage = new Uri("/Image/Yuer.png", UriKind.Relative),
                            Title = "查话费",
                            Count = 0,
                            BackTitle = "",
                            BackContent = "查话费",
                            BackBackgroundImage = new Uri("/Image/Yuer.png", UriKind.Relative)
                        };
                        ShellTile.Create(new Uri("/NavigatedPage.xaml?Type=Yuer", UriKind.Relative), standardTileData);
                    }
                    else
                    {
                        MessageBox.Show("磁贴已经存在：)");
                    }

                    break;

                case "menuItemLiuliang":
                    var liuliang = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("Type=Liuliang"));
                    if (liuliang == null)
                    {
                        StandardTileData standardTileData = new StandardTileData()
                        {
                            BackgroundImage = new Uri("/Image/Liuliang.png", UriKind.Relative),
                            Title = "查流量",
                            Count = 0,
                            BackTitle = "",
                            BackContent = "查流量",
                            BackBackgroundImage = new Uri("/Image/Liuliang.png", UriKind.Relative)
                        };
                        ShellTile.Create(new Uri("/NavigatedPage.xaml?Type=Liuliang", UriKind.Relative), standardTileData);
                    }
                    else
                    {
                        MessageBox.Show("磁贴已经存在：)");
                    }

                    break;

                case "menuItemStartMusic":
                    var StartMusic = ShellTile.ActiveTiles.FirstOrDefault(x => x.NavigationUri.ToString().Contains("StartMusicPage"));
                    if (StartMusic == null)
                    {
                        StandardTileData standardTileData = new StandardTileData()
                        {
                            BackgroundImage = new Uri("/Image/StartMusic.png", UriKind.Relative),
                            Title = "播放音乐",
                            Count = 0,
                            BackTitle = "",
                            BackContent = "播放音乐",
                            BackBackgroundImage = new Uri("/Image/StartMusic.png", UriKind.Relative)
                        };
                        ShellTile.Create(new Uri("/StartMusicPage.xaml", UriKind.Relative), standardTileData);
                    }
                    else
                    {
                        MessageBox.Show("磁贴已经存在：)");
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Navigates to the about page; returning fires OnNavigatedTo again.
        /// </summary>
        private void ApplicationBarMenuItemAbout_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/AboutPage.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Opens SmsSettingPage; on return OnNavigatedTo rereads the four settings, so any values
        /// it saves take effect immediately.
        /// </summary>
        private void ApplicationBarMenuItemSmsSetting_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/SmsSettingPage.xaml", UriKind.Relative));
        }

    }

}
