/*
 * Starts playing every song in the device media library, shuffled and repeating, as soon as the
 * page is constructed; MainPage pins a tile that opens it.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Devices;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Net.NetworkInformation;
using Microsoft.Xna.Framework.Media;



namespace QuickSwitch
{
    public partial class StartMusicPage : PhoneApplicationPage
    {
        public StartMusicPage()
        {
            InitializeComponent();

            MediaLibrary library = new MediaLibrary();
            MediaPlayer.IsShuffled = true;
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Play(library.Songs);
        }
    }
}
