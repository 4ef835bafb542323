/*
 * Plays a song bundled with the app at /Song/00.mp3 through the XNA media player once the page's
 * layout has loaded in its constructor, taking the player's current song.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Media;

namespace QuickSwitch
{
    public partial class StopMusicPage : PhoneApplicationPage
    {
        public StopMusicPage()
        {
            InitializeComponent();
            Song song = Song.FromUri("00.mp3", new System.Uri("/Song/00.mp3", UriKind.Relative));
            MediaPlayer.Play(song);
            MediaPlayer.Play(song);
        }
    }
}
