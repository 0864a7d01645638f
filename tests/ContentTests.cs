/*
 * Checks that XMLFragmentProvider turns the embedded data file into one document per item plus
 * aligned link lists, that an unknown resource leaves the lists empty and the strings null, and
 * that FilePathsHelper places every file the data names inside the plug-in folder. Each test
 * builds its own provider from a resource name, so the tests share no state and can run in any
 * order.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Autodesk.AutoCAD.WelcomeScreen;
using Xunit;

namespace AcWelcomeScreen.Tests
{
    public class ContentTests
    {
        // The resource name that the ucContent constructor gives.
        private const string DataResource = "Autodesk.AutoCAD.WelcomeScreen.Data.WelcomeScreenData.xml";

        // The shipped data file fills the items and the window's properties.
        [Fact]
        public void ProviderReadsTheShippedDataFile()
        {
            XMLFragmentProvider data = new XMLFragmentProvider(DataResource);

            Assert.Equal(3, data.XmlItems.Count);
            // Index 1 is the second of the three items; FirstChild is that item element, since
            // each fragment document holds only the imported element.
            XmlNode item = data.XmlItems[1].FirstChild;
            Assert.Equal("Item", item.Name);
            Assert.Equal("Draw and Modify", item.Attributes["title"].Value);
            Assert.Equal("Content/item2.htm", item.Attributes["video"].Value);
            Assert.Equal("360", item.Attributes["height"].Value);
            Assert.Equal("640", item.Attributes["width"].Value);
            Assert.Equal("Draw lines, arcs and circles, then move, copy and trim them.", item.InnerText.Trim());

            WindowProperties window = data.WindowProperties;
            Assert.Equal("Welcome", window.TitleText);
            Assert.Equal("Content/hero.png", window.HeroImage);
            Assert.Equal("Content/productname.png", window.ProductNameImage);
            Assert.Equal(new[] { "Getting Started", "Tutorials", "Community", "Support" }, window.LinkText);
            Assert.Equal("https://www.example.com/tutorials", window.LinkUrl[1]);
            Assert.Equal("Contact support", window.LinkToolTip[3]);
            // LinkText, LinkUrl and LinkToolTip get one entry per link, so equal counts keep index
            // 3 pointing at the same link in all three lists.
            Assert.Equal(4, window.LinkUrl.Count);
            Assert.Equal(4, window.LinkToolTip.Count);
        }

        // ucContent reads the provider without a null check, so a missing resource must give empty data.
        [Fact]
        public void MissingResourceGivesNoItemsAndEmptyWindowProperties()
        {
            // GetManifestResourceStream gives null for this name, so the constructor returns
            // before any parsing and the properties keep their initial values.
            XMLFragmentProvider data = new XMLFragmentProvider("Autodesk.AutoCAD.WelcomeScreen.Data.Missing.xml");

            Assert.Empty(data.XmlItems);
            Assert.Null(data.WindowProperties.TitleText);
            Assert.Null(data.WindowProperties.HeroImage);
            Assert.Null(data.WindowProperties.ProductNameImage);
            Assert.Empty(data.WindowProperties.LinkText);
            Assert.Empty(data.WindowProperties.LinkUrl);
            Assert.Empty(data.WindowProperties.LinkToolTip);
        }

        // Every file that the data names, and error.htm, ships beside the plug-in.
        [Fact]
        public void EveryFileTheDataNamesResolvesBesideThePlugin()
        {
            XMLFragmentProvider data = new XMLFragmentProvider(DataResource);
            // Each item gives three paths; a missing attribute makes Attributes[a] null and fails
            // the test on .Value.
            string[] paths = data.XmlItems
                .SelectMany(d => new[] { "icon", "descImage", "video" }.Select(a => d.FirstChild.Attributes[a].Value))
                .Concat(new[] { data.WindowProperties.HeroImage, data.WindowProperties.ProductNameImage, "error.htm" })
                .ToArray();
            string pluginFolder = Path.GetDirectoryName(typeof(FilePathsHelper).Assembly.Location);

            // Three items times three attributes is 9, plus the hero image, the product name image
            // and error.htm makes 12.
            Assert.Equal(12, paths.Length);
            foreach (string path in paths)
            {
                string fullPath = FilePathsHelper.GetFullPath(path);
                // Path.GetFullPath collapses any "..", so this fails for a relative path that
                // climbs above the plug-in folder.
                Assert.StartsWith(pluginFolder, fullPath);
                Assert.True(File.Exists(fullPath), fullPath);
            }

            // A rooted path is kept as it is.
            string rooted = Path.Combine(Path.GetTempPath(), "video.htm");
            // The temp path is rooted, so GetFullPath returns it at once without combining or
            // normalizing it.
            Assert.Equal(rooted, FilePathsHelper.GetFullPath(rooted));
        }
    }
}
