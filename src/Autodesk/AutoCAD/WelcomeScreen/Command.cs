/*
 * Registers the WELCOMESCREEN command. Each run builds a fresh MainWindow and shows it as a
 * modeless window of the AutoCAD application, so the drawing stays usable while it is open.
 */
using appl = Autodesk.AutoCAD.ApplicationServices;

using admg = Autodesk.AutoCAD.DatabaseServices;
using actn = Autodesk.AutoCAD.EditorInput;


using cadapp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.Runtime;
using System.Windows;


namespace Autodesk.AutoCAD.WelcomeScreen
{
    public class Command
    {
        [CommandMethod("WELCOMESCREEN")]
        public static void ShowWelcomeScreen()
        {          
            MainWindow welcomeWindow = new MainWindow();
            cadapp.ShowModelessWindow(welcomeWindow);
        }
    }
}
