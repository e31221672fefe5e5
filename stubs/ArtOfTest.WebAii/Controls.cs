// Stand-in for the Telerik Testing Framework: the HTML page and the XAML controls that the project uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Silverlight.UI;

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlControl
    {
        internal XElement Element { get; set; }

        public Browser OwnerBrowser { get; internal set; }
    }
}

namespace ArtOfTest.WebAii.ObjectModel
{
    using ArtOfTest.WebAii.Controls.HtmlControls;

    public class HtmlPage
    {
        private readonly Find _find;

        // The url names the page that the test navigates to; the browser's page is searched.
        public HtmlPage(string url, Find find)
        {
            _find = find;
        }

        public T Get<T>(string[] clauses) where T : HtmlControl, new()
        {
            return _find.Require<T>(clauses);
        }
    }
}

namespace ArtOfTest.WebAii.Controls.Xaml
{
    public class TextBox : FrameworkElement
    {
        // The typing simulation's settings mean nothing to the stand-in: the text is set at once.
        public void SetText(bool simulateTyping, string text, int keyPressTime, int keyHoldTime, bool blurAfter)
        {
            Element.SetAttributeValue("Text", text);
        }
    }

    public class Button : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
    }

    public class TreeViewItem : FrameworkElement
    {
        public void Toggle(bool simulateRealUser)
        {
            bool expanded;
            bool.TryParse(FindEngine.Attribute(Element, "IsExpanded"), out expanded);
            Element.SetAttributeValue("IsExpanded", !expanded);
        }
    }

    public class Image : FrameworkElement
    {
        public double Opacity
        {
            get
            {
                string opacity = FindEngine.Attribute(Element, "Opacity");
                return opacity == null ? 1d : double.Parse(opacity, CultureInfo.InvariantCulture);
            }
        }
    }

    public interface IDataGridColumnHeader
    {
        string Text { get; }
    }

    public class DataGridColumnHeader : FrameworkElement, IDataGridColumnHeader
    {
    }

    public class DataGridRow : FrameworkElement
    {
        public IList<FrameworkElement> CellElements
        {
            get
            {
                return Descendants<FrameworkElement>("datagridcell");
            }
        }
    }

    // Headers, rows and cells are read afresh from the visual tree on each call.
    public class DataGrid : FrameworkElement
    {
        public IList<IDataGridColumnHeader> ColumnHeaderElements
        {
            get
            {
                return Descendants<DataGridColumnHeader>("datagridcolumnheader").ToList<IDataGridColumnHeader>();
            }
        }

        public IList<DataGridRow> RowElements
        {
            get
            {
                return Descendants<DataGridRow>("datagridrow");
            }
        }

        public void Refresh()
        {
        }
    }
}

namespace ArtOfTest.WebAii.Controls.Xaml.Wpf
{
    public class ScrollContentPresenter : FrameworkElement
    {
    }
}
