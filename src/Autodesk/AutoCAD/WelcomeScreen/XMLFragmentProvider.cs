using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// Reads the welcome screen's data file, embedded in this assembly, into one fragment per item
    /// and the window's properties.
    /// </summary>
    public class XMLFragmentProvider
    {
        /// <summary>
        /// A resource name that the assembly doesn't hold gives no items and empty window properties.
        /// </summary>
        public XMLFragmentProvider(string resourceName)
        {
            using (Stream stream = typeof(XMLFragmentProvider).Assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    return;
                }

                XmlDocument data = new XmlDocument();
                data.Load(stream);

                // Each item becomes its own document, whose FirstChild is the item element.
                foreach (XmlNode item in data.SelectNodes("/WelcomeScreen/Items/Item"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.AppendChild(doc.ImportNode(item, true));
                    XmlItems.Add(doc);
                }

                WindowProperties.TitleText = GetText(data, "/WelcomeScreen/Window/TitleText");
                WindowProperties.HeroImage = GetText(data, "/WelcomeScreen/Window/HeroImage");
                WindowProperties.ProductNameImage = GetText(data, "/WelcomeScreen/Window/ProductNameImage");

                // One entry in each list for every link, so that the lists stay aligned by index.
                foreach (XmlElement link in data.SelectNodes("/WelcomeScreen/Window/Link"))
                {
                    WindowProperties.LinkText.Add(GetAttribute(link, "text"));
                    WindowProperties.LinkUrl.Add(GetAttribute(link, "url"));
                    WindowProperties.LinkToolTip.Add(GetAttribute(link, "toolTip"));
                }
            }
        }

        public List<XmlDocument> XmlItems { get; } = new List<XmlDocument>();

        public WindowProperties WindowProperties { get; } = new WindowProperties();

        private static string GetText(XmlDocument data, string xpath)
        {
            XmlNode node = data.SelectSingleNode(xpath);
            return (node != null) ? node.InnerText.Trim() : null;
        }

        private static string GetAttribute(XmlElement element, string name)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : null;
        }
    }

    /// <summary>
    /// The window's title, images and bottom links as the data file gives them.
    /// </summary>
    public class WindowProperties
    {
        public string TitleText { get; set; }

        public string HeroImage { get; set; }

        public string ProductNameImage { get; set; }

        public List<string> LinkText { get; } = new List<string>();

        public List<string> LinkUrl { get; } = new List<string>();

        public List<string> LinkToolTip { get; } = new List<string>();
    }
}
