// Stand-in for the host program's start: it loads a plug-in, runs one of its commands and keeps
// its windows running, and does nothing else a host does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;

namespace CadHost
{
    public static class Program
    {
        /// <summary>
        /// CadHost PLUGIN COMMAND [PROGRAM] [NAME=VALUE ...]: NAME=VALUE sets a system variable; the
        /// program name defaults to this file's name.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: CadHost PLUGIN COMMAND [PROGRAM] [NAME=VALUE ...]");
                return 2;
            }

            string program = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            foreach (string arg in args.Skip(2))
            {
                int equals = arg.IndexOf('=');
                if (equals < 0)
                {
                    program = arg;
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.SystemVariables[arg.Substring(0, equals)] = arg.Substring(equals + 1);
                }
            }

            // The per-user key is created so that the plug-in can keep its settings there.
            string productRootKey = @"Software\CadHost\" + program;
            Registry.CurrentUser.CreateSubKey(productRootKey).Close();
            HostApplicationServices.Current = new HostApplicationServices { Program = program, UserRegistryProductRootKey = productRootKey };

            System.Windows.Application app = new System.Windows.Application();
            Assembly plugin = Assembly.LoadFrom(args[0]);
            List<IExtensionApplication> applications = InitializeApplications(plugin);
            MethodInfo command = FindCommand(plugin, args[1]);
            if (command == null)
            {
                Console.Error.WriteLine("Unknown command: " + args[1]);
            }
            else
            {
                command.Invoke(null, null);
                // Runs until the last window closes.
                if (app.Windows.Count > 0)
                {
                    app.Run();
                }
            }

            foreach (IExtensionApplication application in applications)
            {
                application.Terminate();
            }
            return command == null ? 1 : 0;
        }

        /// <summary>
        /// Creates each type of the plug-in that implements IExtensionApplication and initializes it.
        /// </summary>
        public static List<IExtensionApplication> InitializeApplications(Assembly plugin)
        {
            List<IExtensionApplication> applications = new List<IExtensionApplication>();
            foreach (Type type in LoadableTypes(plugin).Where(t => !t.IsAbstract && t.GetInterfaces().Contains(typeof(IExtensionApplication))))
            {
                IExtensionApplication application = (IExtensionApplication)Activator.CreateInstance(type);
                application.Initialize();
                applications.Add(application);
            }
            return applications;
        }

        /// <summary>
        /// Finds the public static method whose CommandMethod name is the command, in any case.
        /// </summary>
        public static MethodInfo FindCommand(Assembly plugin, string command)
        {
            return LoadableTypes(plugin)
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => IsCommand(m, command));
        }

        private static bool IsCommand(MethodInfo method, string command)
        {
            try
            {
                return method.GetCustomAttributes(typeof(CommandMethodAttribute), false)
                    .Cast<CommandMethodAttribute>()
                    .Any(a => string.Equals(a.GlobalName, command, StringComparison.OrdinalIgnoreCase));
            }
            catch (FileNotFoundException)
            {
                // Where WPF can't be loaded (Mono), a method whose signature names a WPF type is passed over.
                return false;
            }
        }

        private static IEnumerable<Type> LoadableTypes(Assembly plugin)
        {
            try
            {
                return plugin.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Where WPF can't be loaded (Mono), the plug-in's window types are passed over.
                return e.Types.Where(t => t != null);
            }
        }
    }
}
