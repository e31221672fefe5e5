// Stand-in for the Telerik Testing Framework: Silverlight apps and the finding of elements in XAML trees.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ArtOfTest.Common;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Silverlight.UI;

namespace ArtOfTest.WebAii.Silverlight
{
    public class SilverlightApp
    {
        internal SilverlightApp(XElement host, XElement visualRoot)
        {
            Host = host;
            Find = new VisualFind(visualRoot);
        }

        // The <object> element of the page that holds the app.
        internal XElement Host { get; }

        public VisualFind Find { get; }
    }

    public class SilverlightAppCollection : List<SilverlightApp>
    {
        // The app whose object is hosted by the element with that id.
        public SilverlightApp this[string hostId]
        {
            get
            {
                return Find(app => FindEngine.Attribute(app.Host.Parent, "id") == hostId);
            }
        }
    }

    public class VisualFind
    {
        private readonly XElement _root;

        internal VisualFind(XElement root)
        {
            _root = root;
        }

        // Null where no element has that automation id.
        public T ByAutomationId<T>(string automationId) where T : FrameworkElement, new()
        {
            return FrameworkElement.Wrap<T>(FindEngine.Search(_root, new[] { "AutomationId=" + automationId }));
        }

        internal T Require<T>(XamlFindExpression expression) where T : FrameworkElement, new()
        {
            return FrameworkElement.Wrap<T>(FindEngine.Require(_root, expression.Clauses));
        }
    }

    public class XamlFindExpression
    {
        public XamlFindExpression(string[] clauses)
        {
            Clauses = clauses;
        }

        internal string[] Clauses { get; }
    }

    public class XamlElementContainer
    {
        private readonly VisualFind _find;

        public XamlElementContainer(VisualFind find)
        {
            _find = find;
        }

        // Throws, naming the expression, where nothing matches.
        public T Get<T>(string[] clauses) where T : FrameworkElement, new()
        {
            return _find.Require<T>(new XamlFindExpression(clauses));
        }
    }
}

namespace ArtOfTest.WebAii.Silverlight.UI
{
    public class FrameworkElement
    {
        internal XElement Element { get; private set; }

        // The Text attribute of the element or of its first descendant that has one.
        public string Text
        {
            get
            {
                return Element.DescendantsAndSelf().Select(e => FindEngine.Attribute(e, "Text")).FirstOrDefault(t => t != null);
            }
        }

        public UserActions User
        {
            get
            {
                return new UserActions(Element);
            }
        }

        internal static T Wrap<T>(XElement element) where T : FrameworkElement, new()
        {
            return element == null ? null : new T { Element = element };
        }

        internal IList<T> Descendants<T>(string tag) where T : FrameworkElement, new()
        {
            return Element.Descendants().Where(e => FindEngine.Same(e.Name.LocalName, tag)).Select(Wrap<T>).ToList();
        }
    }

    // A mouse stand-in: it writes what it clicked to the console.
    public class UserActions
    {
        private readonly XElement _element;

        internal UserActions(XElement element)
        {
            _element = element;
        }

        public void Click(MouseClickType clickType = MouseClickType.LeftClick, int x = 0, int y = 0, OffsetReference reference = OffsetReference.TopLeftCorner, ActionPointUnitType unitType = ActionPointUnitType.Pixel, Keys keys = Keys.None)
        {
            Console.WriteLine("{0} on {1} {2} at {3},{4} {5} from {6}", clickType, _element.Name.LocalName, FindEngine.Attribute(_element, "AutomationId"), x, y, unitType, reference);
        }
    }
}
