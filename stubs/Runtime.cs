// Stand-in for the host program's runtime API: only what the plug-in uses.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Implemented by a plug-in; the host calls Initialize after loading it and Terminate on unload.
    /// </summary>
    public interface IExtensionApplication
    {
        void Initialize();

        void Terminate();
    }

    /// <summary>
    /// Marks a public static method as the host command of the given name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; private set; }
    }
}
