/*
 * Closes in two passes. The first close request is cancelled while the embedded browser navigates
 * to the fallback page. The finished navigation then closes the window for real, after which the
 * browser is disposed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// Interaction logic for PlayerWindow.xaml
    /// </summary>
    public partial class PlayerWindow : Window
    {
        bool m_bIsClosing = false;

        public PlayerWindow()
        {
            InitializeComponent();

            m_bIsClosing = false;
            this.Closed += new EventHandler(PlayerWindow_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(PlayerWindow_Closing);
            player.Navigated += new System.Windows.Navigation.NavigatedEventHandler(player_Navigated);
        }

        void player_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            if (m_bIsClosing)
            {
                this.Close();
            }
        }

        /// <summary>
        /// An empty XmlDocument makes GetVidName hit its catch branch, so the browser is sent to
        /// the error.htm fallback path. Setting m_bIsClosing first lets the second Close call, made
        /// from player_Navigated, go through without being cancelled.
        /// </summary>
        void PlayerWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_bIsClosing)
            {
                return;
            }

            m_bIsClosing = true;
            player.Navigate(new Uri(ucContent.GetVidName(new XmlDocument())));
            e.Cancel = true;
        }

        void PlayerWindow_Closed(object sender, EventArgs e)
        {
            player.Dispose();
        }

        /// <summary>
        /// If the current page address contains "adobe" in any letter case, the browser is
        /// redirected to the same fallback page.
        /// </summary>
        private void player_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            WebBrowser myBrowserObject = (WebBrowser)sender;
            if (myBrowserObject.Source != null)
            {
                if (myBrowserObject.Source.ToString().ToLower().Contains("adobe"))
                {
                    player.Navigate(new Uri(ucContent.GetVidName(new XmlDocument())));
                }
            }
        }
    }
}
