/*
 * Describes the Silverlight test page as a tree of element wrappers that resolve lazily, so a test
 * reaches any control through one chained property path from a Pages instance. Pages holds the
 * Manager and builds a fresh page object on each access, bound to the find of whichever browser is
 * active at that moment. The page resolves the hosted Silverlight application, and each control
 * property of that application runs its own search every time it is read. ExpressionDefinitions
 * repeats the same searches as standalone expressions, so both sets of strings must be edited
 * together when the UI layout changes. A browser must already be open on the page before any
 * property is read.
 */
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.WebAii.Controls.Xaml;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.Core;

namespace TestStudioProject1
{
    #region Start Page
    public class Pages
    {
        /// <summary>
        /// Kept only so that ActiveBrowser can be read on each access to the page property.
        /// </summary>
        Manager _manager;
        public Pages(Manager manager)
        {
            _manager = manager;
        }

        public WebWiseClientSilverlightPage WebWiseClientSilverlight
        {
            get
            {
                // A new page object is built on every read, so it always searches the browser that
                // is active at that moment rather than one captured earlier.
                return new WebWiseClientSilverlightPage("http://localhost:52612/WebWise.Client.SilverlightTestPage.aspx", _manager.ActiveBrowser.Find);
            }
        }

        /// <summary>
        /// Wraps the HTML host page; its one member resolves the Silverlight plug-in embedded in
        /// it.
        /// </summary>
        public class WebWiseClientSilverlightPage : HtmlPage
        {
            public WebWiseClientSilverlightPage(string url, Find find)
                : base(url, find) { }

            public SilverlightAppElement SilverlightApp
            {
                get
                {
                    // The part before "|" finds the host div by tag and id, and the part after
                    // finds the object tag inside it; the lookup runs again on every read of this
                    // property.
                    var desiredElement = Get<HtmlControl>(new string[] { "tagname=div", "id=silverlightControlHost", "|", "tagname=object" });
                    // The object element does not expose the XAML tree itself, so its position
                    // among the browser's Silverlight applications is looked up to pick the
                    // matching application.
                    int desiredIndex = desiredElement.OwnerBrowser.GetSilverlightAppIndex(desiredElement);
                    // Wrapping that application's VisualFind makes every control property below
                    // search only inside this plug-in's visual tree.
                    return new SilverlightAppElement(desiredElement.OwnerBrowser.SilverlightApps()[desiredIndex].Find);
                }
            }


            /// <summary>
            /// Each control property calls Get with a find expression and returns a new wrapper, so
            /// reading the property again yields a freshly located element.
            /// </summary>
            public class SilverlightAppElement : XamlElementContainer
            {
                public SilverlightAppElement(VisualFind find)
                    : base(find)
                {
                }

                /// <summary>
                /// Returns the searches as plain expressions without running them, for use in waits
                /// or custom finds.
                /// </summary>
                public ExpressionDefinitions Expressions
                {
                    get
                    {
                        return new ExpressionDefinitions();
                    }
                }


                public TextBox TextTextbox
                {
                    get
                    {
                        // Found by automation id and XAML tag together, so both must still match
                        // after a UI change.
                        return Get<TextBox>(new string[] { "AutomationId=Text", "XamlTag=textbox" });
                    }
                }

                public Button LogonButtonButton
                {
                    get
                    {
                        return Get<Button>(new string[] { "AutomationId=logonButton", "XamlTag=button" });
                    }
                }

                public Button ButtonAsyncbutton
                {
                    get
                    {
                        // Controls inside the navigation tree are found in two steps: first the
                        // tree view by automation id, then a fixed XamlPath relative to it. The
                        // indexed steps such as treeviewitem[2] select by sibling position, so
                        // inserting or reordering menu items moves the target.
                        return Get<Button>(new string[] { "XamlTag=treeview", "automationid=TreeView", "|", "XamlPath=/grid[0]/border[0]/border[0]/itemspresenter[0]/stackpanel[0]/treeviewitem[2]/grid[0]/button[automationid=Header]/grid[0]/contentpresenter[name=Content]/contentpresenter[0]/stackpanel[0]/treemenuitemview[0]/grid[name=LayoutRoot]/border[name=ViewHolder]/itemscontrol[name=ItemsControl]/itemspresenter[0]/stackpanel[0]/contentpresenter[0]/menuview[0]/grid[name=LayoutRoot]/asyncbutton[automationid=button]" });
                    }
                }

                public TreeViewItem ReportPageTestsTreeviewitem
                {
                    get
                    {
                        // Descends from the same top-level tree item as ButtonAsyncbutton, but
                        // into its child items rather than its header.
                        return Get<TreeViewItem>(new string[] { "XamlTag=treeview", "automationid=TreeView", "|", "XamlPath=/grid[0]/border[0]/border[0]/itemspresenter[0]/stackpanel[0]/treeviewitem[2]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[0]" });
                    }
                }

                public TreeViewItem ColumnTreeviewitem
                {
                    get
                    {
                        // Extends the report item's path by one more level down to
                        // treeviewitem[8]; the two paths share a prefix and must change together.
                        return Get<TreeViewItem>(new string[] { "XamlTag=treeview", "automationid=TreeView", "|", "XamlPath=/grid[0]/border[0]/border[0]/itemspresenter[0]/stackpanel[0]/treeviewitem[2]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[0]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[8]" });
                    }
                }

                public Button ButtonAsyncbutton0
                {
                    get
                    {
                        // Extends the column item's path to its child treeviewitem[15], then into
                        // that item's header using the same layout as ButtonAsyncbutton, except
                        // that it passes through menulinkview instead of menuview.
                        return Get<Button>(new string[] { "XamlTag=treeview", "automationid=TreeView", "|", "XamlPath=/grid[0]/border[0]/border[0]/itemspresenter[0]/stackpanel[0]/treeviewitem[2]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[0]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[8]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[15]/grid[0]/button[automationid=Header]/grid[0]/contentpresenter[name=Content]/contentpresenter[0]/stackpanel[0]/treemenuitemview[0]/grid[name=LayoutRoot]/border[name=ViewHolder]/itemscontrol[name=ItemsControl]/itemspresenter[0]/stackpanel[0]/contentpresenter[0]/menulinkview[0]/grid[name=LayoutRoot]/asyncbutton[automationid=button]" });
                    }
                }

                public TextBlock HeaderTitleTextblock
                {
                    get
                    {
                        // datagridcolumnheader[2] picks a header by position under the headers
                        // presenter, so reordering columns changes which title this returns.
                        return Get<TextBlock>(new string[] { "XamlTag=datagridcolumnheaderspresenter", "automationid=ColumnHeadersPresenter", "|", "XamlPath=/datagridcolumnheader[2]/grid[name=HeaderRoot]/grid[name=HeaderGrid]/contentpresenter[name=HeaderContent]/grid[0]/textblock[automationid=HeaderTitle]" });
                    }
                }

                public Button NextPageButtonButton
                {
                    get
                    {
                        return Get<Button>(new string[] { "AutomationId=NextPageButton", "XamlTag=button" });
                    }
                }

                public Image ImageRefreshImage
                {
                    get
                    {
                        // The refresh image is searched only inside the next-page button, so this
                        // is the button's own icon rather than any image with that automation id.
                        return Get<Image>(new string[] { "XamlTag=button", "automationid=NextPageButton", "|", "XamlPath=/grid[0]/image[automationid=ImageRefresh]" });
                    }
                }

                public DataGrid WebWiseSampleDatagrid
                {
                    get
                    {
                        return Get<DataGrid>(new string[] { "AutomationId=dataGrid1", "XamlTag=datagrid" });
                    }
                }

                /// <summary>
                /// Holds the same search strings as the properties above as field initializers; a
                /// new set is built each time Expressions is read.
                /// </summary>
                public class ExpressionDefinitions
                {
                    public XamlFindExpression TextTextbox = new XamlFindExpression(new string[] { "AutomationId=Text", "XamlTag=textbox" });
                    public XamlFindExpression LogonButtonButton = new XamlFindExpression(new string[] { "AutomationId=logonButton", "XamlTag=button" });
                    public XamlFindExpression ButtonAsyncbutton = new XamlFindExpression(new string[] { "XamlTag=treeview", "automationid=TreeView", "|", "XamlPath=/grid[0]/border[0]/border[0]/itemspresenter[0]/stackpanel[0]/treeviewitem[2]/grid[0]/button[automationid=Header]/grid[0]/contentpresenter[name=Content]/contentpresenter[0]/stackpanel[0]/treemenuitemview[0]/grid[name=LayoutRoot]/border[name=ViewHolder]/itemscontrol[name=ItemsControl]/itemspresenter[0]/stackpanel[0]/contentpresenter[0]/menuview[0]/grid[name=LayoutRoot]/asyncbutton[automationid=button]" });
                    public XamlFindExpression ReportPageTestsTreeviewitem = new XamlFindExpression(new string[] { "XamlTag=treeview", "automationid=TreeView", "|", "XamlPath=/grid[0]/border[0]/border[0]/itemspresenter[0]/stackpanel[0]/treeviewitem[2]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[0]" });
                    public XamlFindExpression ColumnTreeviewitem = new XamlFindExpression(new string[] { "XamlTag=treeview", "automationid=TreeView", "|", "XamlPath=/grid[0]/border[0]/border[0]/itemspresenter[0]/stackpanel[0]/treeviewitem[2]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[0]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[8]" });
                    public XamlFindExpression ButtonAsyncbutton0 = new XamlFindExpression(new string[] { "XamlTag=treeview", "automationid=TreeView", "|", "XamlPath=/grid[0]/border[0]/border[0]/itemspresenter[0]/stackpanel[0]/treeviewitem[2]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[0]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[8]/grid[0]/itemspresenter[name=ItemsHost]/stackpanel[0]/treeviewitem[15]/grid[0]/button[automationid=Header]/grid[0]/contentpresenter[name=Content]/contentpresenter[0]/stackpanel[0]/treemenuitemview[0]/grid[name=LayoutRoot]/border[name=ViewHolder]/itemscontrol[name=ItemsControl]/itemspresenter[0]/stackpanel[0]/contentpresenter[0]/menulinkview[0]/grid[name=LayoutRoot]/asyncbutton[automationid=button]" });
                    public XamlFindExpression HeaderTitleTextblock = new XamlFindExpression(new string[] { "XamlTag=datagridcolumnheaderspresenter", "automationid=ColumnHeadersPresenter", "|", "XamlPath=/datagridcolumnheader[2]/grid[name=HeaderRoot]/grid[name=HeaderGrid]/contentpresenter[name=HeaderContent]/grid[0]/textblock[automationid=HeaderTitle]" });
                    public XamlFindExpression NextPageButtonButton = new XamlFindExpression(new string[] { "AutomationId=NextPageButton", "XamlTag=button" });
                    public XamlFindExpression ImageRefreshImage = new XamlFindExpression(new string[] { "XamlTag=button", "automationid=NextPageButton", "|", "XamlPath=/grid[0]/image[automationid=ImageRefresh]" });
                    public XamlFindExpression WebWiseSampleDatagrid = new XamlFindExpression(new string[] { "AutomationId=dataGrid1", "XamlTag=datagrid" });
                }
            }
        }
    }
    #endregion
}
