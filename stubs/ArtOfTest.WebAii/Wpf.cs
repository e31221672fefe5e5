// Stand-in for the Telerik Testing Framework: a WPF application, here a XAML file that stands in for its executable.
using System.Linq;
using System.Xml.Linq;
using ArtOfTest.Common;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Silverlight;

namespace ArtOfTest.WebAii.Wpf
{
    public class WpfApplication
    {
        private readonly XElement _root;

        internal WpfApplication(XElement root)
        {
            _root = root;
        }

        // Polls for the window named so; throws TimeoutException after a few seconds.
        public WpfWindow WaitForWindow(string name)
        {
            Wait.For(app => app.FindWindow(name) != null, this, false, 5000);
            return new WpfWindow(FindWindow(name));
        }

        private XElement FindWindow(string name)
        {
            return _root.DescendantsAndSelf().FirstOrDefault(e => FindEngine.Same(e.Name.LocalName, "window") && FindEngine.Attribute(e, "Name") == name);
        }
    }

    public class WpfWindow
    {
        internal WpfWindow(XElement window)
        {
            Find = new VisualFind(window);
        }

        public VisualFind Find { get; }
    }

    public class XamlApplication
    {
        public XamlApplication(WpfApplication application)
        {
            OwnerApplication = application;
        }

        public WpfApplication OwnerApplication { get; }
    }
}
