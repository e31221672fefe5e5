// Stand-in for the Telerik Testing Framework: the Manager, its browser and its desktop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Wpf;

namespace ArtOfTest.WebAii.Core
{
    public class Manager
    {
        public Manager()
        {
            Settings = new Settings();
            Desktop = new Desktop();
            Current = this;
        }

        public static Manager Current { get; internal set; }

        public Settings Settings { get; }

        public Desktop Desktop { get; }

        public Browser ActiveBrowser { get; internal set; }

        public WpfApplication ActiveApplication { get; private set; }

        public void LaunchNewBrowser()
        {
            ActiveBrowser = new Browser(Settings.Web);
        }

        // A XAML file stands in for the application's executable.
        public void LaunchNewApplication(string path)
        {
            // Nothing is started here: unlike the Testing Framework, which launches the executable
            // at path, this stub only parses the file as XML, and XDocument.Load throws on a
            // missing or malformed file.
            ActiveApplication = new WpfApplication(XDocument.Load(path).Root);
        }
    }

    public class Settings
    {
        public WebSettings Web { get; } = new WebSettings();
    }

    public class WebSettings
    {
        public bool EnableSilverlight { get; set; }
    }

    // A device stand-in: the keyboard records the keys pressed and those still held down, in order.
    public class Desktop
    {
        public KeyBoard KeyBoard { get; } = new KeyBoard();
    }

    public class KeyBoard
    {
        public List<Keys> PressedKeys { get; } = new List<Keys>();

        public List<Keys> HeldKeys { get; } = new List<Keys>();

        public void KeyDown(Keys key)
        {
            PressedKeys.Add(key);
            HeldKeys.Add(key);
        }

        public void KeyUp(Keys key)
        {
            // No key event reaches a window. List.Remove drops only the first matching entry, so a
            // key pressed twice and released once is still listed as held.
            HeldKeys.Remove(key);
        }
    }

    public class Browser
    {
        private readonly WebSettings _settings;
        private SilverlightAppCollection _apps = new SilverlightAppCollection();

        internal Browser(WebSettings settings)
        {
            _settings = settings;
            Find = new Find(this);
        }

        public Find Find { get; }

        internal XElement Document { get; private set; }

        // Downloads the page and, with Silverlight enabled, the XAML of each of its Silverlight objects.
        public void NavigateTo(string url)
        {
            using (var client = new WebClient())
            {
                // The page must be well-formed XML, or XDocument.Parse throws, where a real
                // browser would accept loose HTML.
                Document = XDocument.Parse(client.DownloadString(url)).Root;
                _apps = new SilverlightAppCollection();
                if (!_settings.EnableSilverlight)
                {
                    return;
                }
                foreach (XElement host in Document.Descendants().Where(e => FindEngine.Same(e.Name.LocalName, "object")))
                {
                    XElement source = FindEngine.Search(host, new[] { "tagname=param", "name=source" });
                    string xaml = client.DownloadString(new Uri(new Uri(url), FindEngine.Attribute(source, "value")));
                    _apps.Add(new SilverlightApp(host, XDocument.Parse(xaml).Root));
                }
            }
        }

        public SilverlightAppCollection SilverlightApps()
        {
            return _apps;
        }

        public int GetSilverlightAppIndex(HtmlControl control)
        {
            return _apps.FindIndex(app => app.Host == control.Element);
        }
    }

    public class Find
    {
        private readonly Browser _browser;

        internal Find(Browser browser)
        {
            _browser = browser;
        }

        internal T Require<T>(string[] clauses) where T : HtmlControl, new()
        {
            return new T { Element = FindEngine.Require(_browser.Document, clauses), OwnerBrowser = _browser };
        }
    }

    public class Log
    {
        public void WriteLine(string message)
        {
            Console.WriteLine(message);
        }
    }

    public enum MouseClickType
    {
        LeftClick
    }
}
