/*
 * Builds the welcome screen body from the XML data named in the constructor. It loads an
 * XMLFragmentProvider, creates one LinkItem per XML fragment in the left pane, then overrides the
 * owning MainWindow's title, subtitle, product image, hero image and the four link labels from the
 * data's window properties. Each per-item getter reads an attribute of the fragment's first node
 * and swallows any failure, returning null or a default. A malformed fragment therefore yields a
 * partly empty item rather than an exception.
 */
using System;
using System.Xml;
using System.Windows.Controls;
using System.Windows;
using System.IO;
using System.Diagnostics;
using System.Windows.Media.Imaging;


namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// This is Container UserControl.
    /// </summary>
    public partial class ucContent : UserControl
    {
        XMLFragmentProvider data;

        private MainWindow _parent;
        public ucContent(MainWindow parent)
        {
            this.InitializeComponent();
            this._parent = parent;
            // MainWindow.Init sets the title from resources before constructing this control, so a
            // TitleText in the data replaces it. Items are populated before window properties are
            // applied.
            data = new XMLFragmentProvider("Autodesk.AutoCAD.WelcomeScreen.Data.WelcomeScreenData.xml");
            if (data != null)
            {
                PopulateListItems();               
                SetWindowProperties();
            }
        }

        /// <summary>
        /// Images are applied only when the path resolved by FilePathsHelper points to an existing
        /// file; otherwise the current image is left as it is.
        /// </summary>
        private void SetWindowProperties()
        {
            if (data.WindowProperties.TitleText != null)
            {
                _parent.MainWindowTitle = data.WindowProperties.TitleText;
                _parent.BannerSubTitle = data.WindowProperties.TitleText;
            }

            if ((data.WindowProperties.HeroImage != null) && File.Exists(FilePathsHelper.GetFullPath(data.WindowProperties.HeroImage)))
            {
                BitmapImage heroImage = new BitmapImage();
                heroImage.BeginInit();
                heroImage.UriSource = new Uri(FilePathsHelper.GetFullPath(data.WindowProperties.HeroImage), UriKind.Absolute);
                heroImage.EndInit();
                this.HeroImage.Source = heroImage;
            }

            if ((data.WindowProperties.ProductNameImage != null) && File.Exists(FilePathsHelper.GetFullPath(data.WindowProperties.ProductNameImage)))
            {
                _parent.BannerProductImagePath = FilePathsHelper.GetFullPath(data.WindowProperties.ProductNameImage);
            }

            // Links are applied only when the data holds at least one link text and at least one
            // URL.
            if ((data.WindowProperties.LinkText.Count > 0) && (data.WindowProperties.LinkUrl.Count > 0))
            {
                SetLinkData();
            }
        }

        private void SetLinkData()
        {
            // Fills the labels Link1 to Link4 in order, with index i taking the i-th text, URL and
            // tooltip. The loop count comes from the tooltip list.
            Label[] arrLabelLink = new Label[] { this.Link1, this.Link2, this.Link3, this.Link4 };
            for (int i = 0; i < data.WindowProperties.LinkToolTip.Count; i++)
            {
                arrLabelLink[i].Content = data.WindowProperties.LinkText[i];
                string link = data.WindowProperties.LinkUrl[i];
                // A well-formed URI is stored as it is. A relative path is resolved with
                // FilePathsHelper and stored only if the file exists; any exception there leaves
                // Tag unset. A rooted path that is not a well-formed URI gets no Tag, so clicking
                // it does nothing.
                if (Uri.IsWellFormedUriString(link, UriKind.RelativeOrAbsolute))
                {
                    arrLabelLink[i].Tag = data.WindowProperties.LinkUrl[i];
                }
                else if (!Path.IsPathRooted(link))
                {
                    try
                    {
                        string strLinkPath = FilePathsHelper.GetFullPath(link);
                        if ((strLinkPath != null) && File.Exists(strLinkPath))
                        {
                            arrLabelLink[i].Tag = strLinkPath;
                        }
                    }
                    catch
                    {
                    }
                }

                arrLabelLink[i].ToolTip = data.WindowProperties.LinkToolTip[i];
            }
        }

        private void PopulateListItems()
        {
            // Each fragment becomes a LinkItem holding this control as parent, so its hover
            // handlers can reach the Desc panel.
            foreach (XmlDocument doc in data.XmlItems)
            {
                LinkItem listItem = new LinkItem(this);
                listItem.MyLinkText = this.GetTitle(doc);
                listItem.LinkIcon = this.GetIcon(doc);
                listItem.DescriptionImage = this.GetDescImage(doc);
                listItem.DescriptionText = this.GetDescription(doc);
                listItem.VidName = GetVidName(doc);
                listItem.PlayerHeight = this.GetHeight(doc);
                listItem.PlayerWidth = this.GetWidth(doc);
                this.LeftPane.Children.Add(listItem);
            }
        }

        /// <summary>
        /// GetTitle, GetIcon and GetDescImage return null when the first node or the attribute is
        /// missing, because the null lookup result throws inside the try. Icon and description
        /// image paths are resolved through FilePathsHelper.
        /// </summary>
        private string GetTitle(XmlDocument doc)
        {
            try
            {
                return doc.FirstChild.Attributes["title"].Value;
            }
            catch
            {
                return null;
            }
        }

        private string GetIcon(XmlDocument doc)
        {
            try
            {
                return FilePathsHelper.GetFullPath(doc.FirstChild.Attributes["icon"].Value);
            }
            catch
            {
                return null;
            }

        }

        private string GetDescImage(XmlDocument doc)
        {
            try
            {
                return FilePathsHelper.GetFullPath(doc.FirstChild.Attributes["descImage"].Value);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Public and static so PlayerWindow can call it. A missing video attribute and a resolved
        /// path that does not exist both fall back to the full path of error.htm.
        /// </summary>
        public static string GetVidName(XmlDocument doc)
        {
            string defaultVidName = FilePathsHelper.GetFullPath("error.htm");
            try
            {
                string vidName = FilePathsHelper.GetFullPath(doc.FirstChild.Attributes["video"].Value);
                return File.Exists(vidName) ? vidName : defaultVidName;
            }
            catch
            {
                return defaultVidName;
            }
        }

        /// <summary>
        /// Both size getters default to 10. For example, height="abc" makes int.Parse throw, and a
        /// missing height attribute throws on .Value, so either way the player gets 10.
        /// </summary>
        private int GetHeight(XmlDocument doc)
        {
            try
            {
                return int.Parse(doc.FirstChild.Attributes["height"].Value);
            }
            catch
            {
                return 10;
            }
        }

        private int GetWidth(XmlDocument doc)
        {
            try
            {
                return int.Parse(doc.FirstChild.Attributes["width"].Value);
            }
            catch
            {
                return 10;
            }
        }

        /// <summary>
        /// The description is the whole inner text of the first node, with surrounding whitespace
        /// trimmed.
        /// </summary>
        private string GetDescription(XmlDocument doc)
        {
            try
            {
                return doc.FirstChild.InnerText.Trim();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Opens the hyperlink's target through the shell, ignoring any failure, and marks the
        /// event handled in every case.
        /// </summary>
        private void HandleRequestNavigate(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                string strNavigateUri = (sender as System.Windows.Documents.Hyperlink).NavigateUri.ToString();
                Process.Start(new ProcessStartInfo(strNavigateUri));
            }
            catch
            {
            }
            finally
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The label's Tag, set by SetLinkData, is launched through the shell. A missing Tag or a
        /// failed launch is swallowed, and the click is marked handled in every case so it does not
        /// bubble further.
        /// </summary>
        private void LinkClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                string tag = (sender as System.Windows.Controls.Label).Tag.ToString();
                Process.Start(new ProcessStartInfo(tag));
            }
            catch
            {
            }
            finally
            {
                e.Handled = true;
            }
        }
    }
}
