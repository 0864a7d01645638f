using System;
using System.Windows;
using Autodesk.AutoCAD.Runtime;

using Microsoft.Win32;

using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //Dependency properties for binding.
        private static readonly DependencyProperty BannerProductImagePathProperty = DependencyProperty.Register("BannerProductImagePath", typeof(string), typeof(MainWindow));
        private static readonly DependencyProperty BannerCompanyImagePathProperty = DependencyProperty.Register("BannerCompanyImagePath", typeof(string), typeof(MainWindow));
        private static readonly DependencyProperty MainWindowTitleProperty = DependencyProperty.Register("MainWindowTitle", typeof(string), typeof(MainWindow));
        private static readonly DependencyProperty BannerSubTitleProperty = DependencyProperty.Register("BannerSubTitle", typeof(string), typeof(MainWindow));
        private static readonly DependencyProperty CoreContentProperty = DependencyProperty.Register("CoreContent", typeof(UIElement), typeof(MainWindow));
        private static readonly DependencyProperty CheckBoxContentProperty = DependencyProperty.Register("CheckBoxContent", typeof(string), typeof(MainWindow));

        #region Properties
        
        /// <summary>
        /// Gets or sets banner product image path.
        /// </summary>
        public string BannerProductImagePath
        {
            get { return (string)GetValue(BannerProductImagePathProperty); }
            set { SetValue(BannerProductImagePathProperty, value); }
        }

        /// <summary>
        /// Gets or sets banner company image path.
        /// </summary>
        public string BannerCompanyImagePath
        {
            get { return (string)GetValue(BannerCompanyImagePathProperty); }
            set { SetValue(BannerCompanyImagePathProperty, value); }
        }

        /// <summary>
        /// Gets or sets main window title.
        /// </summary>
        public string MainWindowTitle
        {
            get { return (string)GetValue(MainWindowTitleProperty); }
            set { SetValue(MainWindowTitleProperty, value); }
        }

        /// <summary>
        /// Gets or sets main window banner subtitle.
        /// </summary>
        public string BannerSubTitle
        {
            get { return (string)GetValue(BannerSubTitleProperty); }
            set { SetValue(BannerSubTitleProperty, value); }
        }

        /// <summary>
        /// Gets or sets main window content.
        /// </summary>
        public UIElement CoreContent
        {
            get { return (UIElement)GetValue(CoreContentProperty); }
            set { SetValue(CoreContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets main window checkBox content.
        /// </summary>
        public string CheckBoxContent
        {
            get { return (string)GetValue(CheckBoxContentProperty); }
            set { SetValue(CheckBoxContentProperty, value); }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindow"/> class.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event handler when the main window is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Initializes the main window.
        /// </summary>
        protected virtual void Init()
        {
            // Init runs before ucContent is built, so a TitleText in the data file overrides this
            // resource title.
            MainWindowTitle = Resources.GetStringResource("String_MainWindowTitle");

            // Picks the product banner by host; a ProductNameImage in the data file, if its file
            // exists, replaces this later.
            if (IsLT)
            {
                BannerProductImagePath = "/AcWelcomeScreen;component/Resources/Images/AutoCAD_LT.bmp";
            }
            else
            {
                BannerProductImagePath = "/AcWelcomeScreen;component/Resources/Images/AutoCAD.bmp";
            }

            BannerCompanyImagePath = "/AcWelcomeScreen;component/Resources/Images/Autodesk.bmp";
            uiBannerSubTitle.Text = Resources.GetStringResource("String_BannerSubTitle");

            // Building the content also reads the data file and writes title and banner values
            // back into this window.
            CoreContent = new ucContent(this);

            CheckBoxContent = Resources.GetStringResource("String_ShowAtStartup");

            // Runs last so the checkbox reflects the stored choice once the content has loaded.
            LoadStartupOptionFromRegistry();
        }      

        /// <summary>
        /// Event handler for the main window is closed.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // A null IsChecked counts as false, so closing always writes a value; 3 is stored
            // unless the box is checked.
            SaveStartupOptionToRegistry(chkShowAtStartup.IsChecked ?? false);
            base.OnClosed(e);
        }

        /// <summary>
        /// Loads the startup option from registry.
        /// </summary>
        private void LoadStartupOptionFromRegistry()
        {
            string productRootRegKeyName = HostApplicationServices.Current.UserRegistryProductRootKey;
            // OpenSubKey returns null when the key is missing; the GetValue call then throws and
            // is swallowed below.
            RegistryKey productRootRegKey = Registry.CurrentUser.OpenSubKey(productRootRegKeyName);

            try
            {
                // A missing value reads as -1, and a value that is not an int fails the cast and
                // is swallowed.
                int dval = (int)productRootRegKey.GetValue("LaunchNFW", -1);
                // Only 3 means "don't show"; any other value, including the -1 default, leaves the
                // box checked.
                chkShowAtStartup.IsChecked = (dval != 3);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (productRootRegKey != null)
                {
                    productRootRegKey.Close();
                    productRootRegKey = null;
                }
            }
        }

        /// <summary>
        /// Saves the startup option to registry.
        /// </summary>
        private void SaveStartupOptionToRegistry(bool bShowAtStartup)
        {
            string productRootRegKeyName = HostApplicationServices.Current.UserRegistryProductRootKey;
            // Opened writable because SetValue below needs it; a missing key leaves the setting
            // unsaved.
            RegistryKey productRootRegKey = Registry.CurrentUser.OpenSubKey(productRootRegKeyName,true);

            try
            {
                // 1 shows and 3 hides at startup; 3 must match the value
                // LoadStartupOptionFromRegistry tests for.
                int dval = bShowAtStartup ? 1 : 3;
                productRootRegKey.SetValue("LaunchNFW", dval, RegistryValueKind.DWord);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (productRootRegKey != null)
                {
                    productRootRegKey.Close();
                    productRootRegKey = null;
                }
            }
        }

        public bool IsLT
        {
            // Ordinal, case-sensitive match: only the exact text "acadlt" picks the LT banner.
            get { return HostApplicationServices.Current.Program.Equals("acadlt"); }
        }
    }
}
