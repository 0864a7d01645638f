/*
 * One clickable entry in the ucContent list. ucContent fills its properties from an XML fragment
 * and then adds it to its left pane. The item keeps a reference to that ucContent so hovering can
 * push this entry's description text and image into the shared description panel. Clicking opens
 * the entry's video target by shell launch, AutoCAD help or the player window, depending on
 * process bitness and a system variable.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    public partial class LinkItem : UserControl
    {
        /// <summary>
        /// The change callback copies each new MyLinkText value straight into the ListItemText
        /// element, so setting the property from code updates the visible label.
        /// </summary>
        private static readonly DependencyProperty MyLinkTextProperty = DependencyProperty.Register("MyLinkText", typeof(string), typeof(LinkItem), new FrameworkPropertyMetadata(new PropertyChangedCallback(ChangeText)));
        private static readonly DependencyProperty LinkIconProperty = DependencyProperty.Register("LinkIcon", typeof(string), typeof(LinkItem));

        private ucContent _parent;
        string description;
        string vidName;
        int playerHeight;
        int playerWidth;               
        private string descriptionImage;
        


        public string MyLinkText
        {
            get { return (string)GetValue(MyLinkTextProperty); }
            set { SetValue(MyLinkTextProperty, value); }
        }

        public string LinkIcon
        {
            get { return (string)GetValue(LinkIconProperty); }
            set { SetValue(LinkIconProperty, value); }
        }

        private static void ChangeText(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            (source as LinkItem).UpdateText(e.NewValue.ToString());
        }

        private void UpdateText(string NewText)
        {
            ListItemText.Text = NewText;
        }

        public string DescriptionImage
        {
            get { return descriptionImage; }
            set { descriptionImage = value; }
        }
      
        public int PlayerHeight
        {
            get { return playerHeight; }
            set { playerHeight = value; }
        }

        public int PlayerWidth
        {
            get { return playerWidth; }
            set { playerWidth = value; }
        }

        public string VidName
        {
            get { return vidName; }
            set { vidName = value; }
        }

        public string DescriptionText
        {
            get { return description; }
            set { description = value; }
        }

        public LinkItem(ucContent parent)
        {
            InitializeComponent();            
            _parent = parent;
        }

        private void LinkItemClicked(object sender, MouseButtonEventArgs e)
        {
            // A pointer size of 8 means a 64-bit process, and there the target is opened
            // externally. The 32-bit path below uses the embedded PlayerWindow with the stored
            // player height and width instead.
            if (System.IntPtr.Size == 8)
            {
                object val = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("WBHELPTYPE");
                // When WBHELPTYPE is unset or reads "0", the path is handed to the shell; any
                // other value routes it through AutoCAD's InvokeHelp.
                if (val == null || (val != null && val.ToString() == "0"))
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo(vidName));
                    return;
                }
                Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(vidName, null);
                return;
            }

            WelComeScreenPlayer.ShowPlayerWindow(vidName, playerHeight, playerWidth);
                
                
        }

        /// <summary>
        /// Hover fills the parent's description panel with this item's text and image, dims the
        /// label to 0.4 opacity and shows the highlight border; LinkItemMouseLeave reverses the
        /// visibility and opacity.
        /// </summary>
        private void LinkItemMouseOver(object sender, MouseEventArgs e)
        {
            _parent.Desc.DescVisibility = System.Windows.Visibility.Visible;
            _parent.Desc.DescText = description;
            _parent.Desc.DescImage = descriptionImage;    

            ListItemText.Opacity = 0.4;
            BorderHighlight.Visibility = Visibility.Visible;
        }

        private void LinkItemMouseLeave(object sender, MouseEventArgs e)
        {
            _parent.Desc.DescVisibility = System.Windows.Visibility.Hidden;

            ListItemText.Opacity = 1;
            BorderHighlight.Visibility = Visibility.Hidden;
        }
    
    }

    
}
