/*
 * AutoCAD calls these members when the assembly loads and unloads. Both Initialize and Terminate
 * are empty, so loading and unloading run no code of their own here.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

using appl = Autodesk.AutoCAD.ApplicationServices;
using actn = Autodesk.AutoCAD.EditorInput;



using cadapp = Autodesk.AutoCAD.ApplicationServices.Core.Application;


namespace Autodesk.AutoCAD.WelcomeScreen
{
    public class ThisApplication : Autodesk.AutoCAD.Runtime.IExtensionApplication
    {

        void Autodesk.AutoCAD.Runtime.IExtensionApplication.Initialize()
        {            
        }

        void Autodesk.AutoCAD.Runtime.IExtensionApplication.Terminate()
        {
        }
    }
}
