using System.Windows;
using System.Windows.Controls;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// Extends ResourceDictionary so MainWindow can call Resources.GetStringResource on its own
    /// FrameworkElement.Resources, not the generated Properties.Resources class.
    /// </summary>
    static class WelcomeScreenExtensionMethods
    {
        //
        // Summary:
        //     Represents a late-bound extension method Resources.GetResource to get a resource
        //     based on the specified name in the current culture.
        //
        // Parameters:
        //   strResName:
        //     The specified name of the resource to get.
        //
        // Returns:
        //     The resource for the specified name in the current culture, if name is found;
        //     otherwise, null.
        public static object GetResource(this ResourceDictionary dic, string strResName)
        {
            // The indexer returns null for a missing key and searches only this dictionary and its
            // merged dictionaries, not parent elements.
            return dic[strResName];
        }

        //
        // Summary:
        //     Represents a late-bound extension method Resources.GetStringResource to get a
        //     resource string based on the specified name in the current culture.
        //
        // Parameters:
        //   strResName:
        //     The specified name of the resource to get.
        //
        // Returns:
        //     The string resource for the specified name in the current culture, if name is
        //     found; otherwise, an empty string.
        public static string GetStringResource(this ResourceDictionary dic, string strResName)
        {
            // A value that exists but is not a string is treated like a missing one.
            string resStr = GetResource(dic, strResName) as string;

            // Callers never get null, so the result can go straight into Text or Title properties.
            return string.IsNullOrEmpty(resStr) ? string.Empty : resStr;
        }

        //
        // Summary:
        //     Represents a late-bound extension method Resources.GetImageResource to get an
        //     image resource based on the specified name in the current culture.
        //
        // Parameters:
        //   strResName:
        //     The specified name of the resource to get.
        //
        // Returns:
        //     The image resource for the specified name in the current culture, if name is
        //     found; otherwise, null.
        public static Image GetImageResource(this ResourceDictionary dic, string strResName)
        {
            return GetResource(dic, strResName) as Image;
        }

        //
        // Summary:
        //     Represents a late-bound extension method Resources.GetUIElementResource to get a
        //     UI element resource based on the specified name in the current culture.
        //
        // Parameters:
        //   strResName:
        //     The specified name of the resource to get.
        //
        // Returns:
        //     The UI element resource for the specified name in the current culture, if name is
        //     found; otherwise, null.
        public static UIElement GetUIElementResource(this ResourceDictionary dic, string strResName)
        {
            return GetResource(dic, strResName) as UIElement;
        }
    }
}
