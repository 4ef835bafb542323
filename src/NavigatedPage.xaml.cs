/*
 * Turns a navigation into a prefilled SMS. On the first arrival that carries a query string, it
 * uses the Type parameter to pick a recipient and body from isolated-storage settings and opens
 * the SMS composer. The one SmsComposeTask is built in the constructor and reused. Any later
 * arrival, or one with no query string, calls Exit on a new XNA Game instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using Microsoft.Xna.Framework;
using System.IO.IsolatedStorage;

namespace PhoneApp1
{
    public partial class NavigatedPage : PhoneApplicationPage
    {
        SmsComposeTask task;

        public NavigatedPage()
        {
            task = new SmsComposeTask();
            InitializeComponent();
        }
        /// <summary>
        /// Cleared after the first query-string navigation, so coming back to this page, such as
        /// after the SMS composer closes, takes the Exit branch.
        /// </summary>
        private Boolean flag = true;
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            if ((NavigationContext.QueryString.Count > 0)&&flag)
            {
                // When there are query entries, Type must be present, and the matching To and Body
                // keys must already exist in ApplicationSettings, or the indexers throw.
                if (NavigationContext.QueryString["Type"] == "Yuer")
                {
                    task.To = (string)IsolatedStorageSettings.ApplicationSettings["YuerTo"];
                    task.Body = (string)IsolatedStorageSettings.ApplicationSettings["YuerBody"];
                    task.Show();
                }
                else if (NavigationContext.QueryString["Type"] == "Liuliang")
                {
                    task.To = (string)IsolatedStorageSettings.ApplicationSettings["LiuliangTo"];
                    task.Body = (string)IsolatedStorageSettings.ApplicationSettings["LiuliangBody"];
                    task.Show();
                }
                // Set even when Type matches neither value, in which case no SMS is shown.
                flag = false;
            }
            else
            {
                Game g = new Game();
                g.Exit();
            }
        }

    }
}
