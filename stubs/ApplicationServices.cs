// Stand-in for the host program's application services: only what the plug-in uses.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        /// <summary>
        /// The system variables that the host holds, by name; the start fills them from its command line.
        /// </summary>
        public static readonly Dictionary<string, object> SystemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public static void ShowModelessWindow(Window window)
        {
            window.Show();
        }

        /// <summary>
        /// Returns the value held for the name, or null for a name the host doesn't hold.
        /// </summary>
        public static object GetSystemVariable(string name)
        {
            object value;
            return SystemVariables.TryGetValue(name, out value) ? value : null;
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        /// <summary>
        /// Opens the help file with the system's handler; the topic is not used.
        /// </summary>
        public static void InvokeHelp(string helpFile, string topic)
        {
            Process.Start(new ProcessStartInfo(helpFile));
        }
    }
}
