/*
 * Keeps at most one PlayerWindow shared by all link items. A call reuses the open window,
 * navigating it to the new target and resizing the browser. The window's Closed handler clears the
 * field, so the next call builds a fresh window.
 */
using System;
using System.Windows;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    public static class WelComeScreenPlayer
    {
        private static PlayerWindow m_playerWnd;

        public static void ShowPlayerWindow(string vidName, int playerHeight, int playerWidth)
        {
            if (m_playerWnd == null)
            {
                m_playerWnd = new PlayerWindow();
                m_playerWnd.Closed += new EventHandler(playerWnd_Closed);
            }

            if (m_playerWnd != null)
            {
                m_playerWnd.player.Navigate(new Uri(vidName));
                m_playerWnd.player.Height = playerHeight;
                m_playerWnd.player.Width = playerWidth;
                m_playerWnd.Show();
                m_playerWnd.Activate();
            }
        }

        static void playerWnd_Closed(object sender, EventArgs e)
        {
            m_playerWnd = null;
        }
    }
}
