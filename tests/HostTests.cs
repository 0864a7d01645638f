using System.Reflection;
using Autodesk.AutoCAD.WelcomeScreen;
using Xunit;

namespace AcWelcomeScreen.Tests
{
    public class HostTests
    {
        // The stand-in host finds in the built plug-in what the real host looks for.
        [Fact]
        public void HostFindsTheApplicationAndTheWelcomeScreenCommand()
        {
            Assembly plugin = typeof(Command).Assembly;

            Assert.Contains(CadHost.Program.InitializeApplications(plugin), a => a is ThisApplication);
            Assert.Equal(typeof(Command).GetMethod("ShowWelcomeScreen"), CadHost.Program.FindCommand(plugin, "welcomescreen"));
            Assert.Null(CadHost.Program.FindCommand(plugin, "NOSUCHCOMMAND"));
        }
    }
}
