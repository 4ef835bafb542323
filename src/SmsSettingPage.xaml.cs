/*
 * Lets the user edit the four stored SMS settings that NavigatedPage reads: YuerTo, YuerBody,
 * LiuliangTo and LiuliangBody. Each navigation to the page copies the stored strings into the text
 * boxes. Each box writes its text back to ApplicationSettings when it loses focus, so an edit is
 * stored only once focus leaves the box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;

namespace QuickSwitch
{
    public partial class SmsSettingPage : PhoneApplicationPage
    {
        public SmsSettingPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The casts expect all four keys to be stored already; if one is missing, the
            // ApplicationSettings indexer throws before the page shows.
            tbYuerTo.Text = (string)IsolatedStorageSettings.ApplicationSettings["YuerTo"];
            tbYuerBody.Text = (string)IsolatedStorageSettings.ApplicationSettings["YuerBody"];
            tbLiuliangTo.Text = (string)IsolatedStorageSettings.ApplicationSettings["LiuliangTo"];
            tbLiuliangBody.Text = (string)IsolatedStorageSettings.ApplicationSettings["LiuliangBody"];      
        }

        private void tbYuerTo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Assigning through the indexer adds the key if it is absent and otherwise overwrites
            // it.
            IsolatedStorageSettings.ApplicationSettings["YuerTo"] = tbYuerTo.Text;
        }

        private void tbYuerBody_LostFocus(object sender, RoutedEventArgs e)
        {
            IsolatedStorageSettings.ApplicationSettings["YuerBody"] =tbYuerBody.Text;
        }

        private void tbLiuliangTo_LostFocus(object sender, RoutedEventArgs e)
        {
            IsolatedStorageSettings.ApplicationSettings["LiuliangTo"]=tbLiuliangTo.Text;
        }

        private void tbLiuliangBody_LostFocus(object sender, RoutedEventArgs e)
        {
            IsolatedStorageSettings.ApplicationSettings["LiuliangBody"]=tbLiuliangBody.Text;
        }
    }
}
