/*
 * Defines a WebAii coded test step that sends Ctrl+A then Delete through the desktop keyboard,
 * which in a typical text field selects and removes its content. It also holds a generated element
 * map for reaching a WPF application's main window. The test class lazily builds an Applications
 * object over the current Manager. Its WpfApp1exe property wraps whichever application the Manager
 * reports as active, and MainWindow waits for a window named MainWindow before returning a
 * container that can locate a scroll content presenter.
 */
namespace TestStudioProject1
{
    using ArtOfTest.Common;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Controls.XamlControls;
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Design;
    using ArtOfTest.WebAii.Design.Execution;
    using ArtOfTest.WebAii.DragDrop;
    using ArtOfTest.WebAii.DragDrop.Sources;
    using ArtOfTest.WebAii.DragDrop.Targets;
    using ArtOfTest.WebAii.ObjectModel;
    using ArtOfTest.WebAii.Silverlight;
    using ArtOfTest.WebAii.Silverlight.UI;
    using ArtOfTest.WebAii.TestTemplates;
    using ArtOfTest.WebAii.Wpf;
    using ArtOfTest.WebAii.Probes;

    public class WpfTest1 : BaseWebAiiTest
    {
        /// <summary>
        /// Stays null until the Applications property is first read.
        /// </summary>
        private Applications _applications;

        public Applications Applications
        {
            get
            {
                // Built on first access and reused afterwards, so every step in this test shares
                // one wrapper over Manager.Current.
                if ((this._applications == null))
                {
                    this._applications = new Applications(Manager.Current);
                }
                return this._applications;
            }
        }

        [CodedStep(@"New Coded Step")]
        public void WpfTest_CodedStep()
        {
            // Keys are released in the reverse order they were pressed, so Control stays held
            // while both A and Delete go down.
            this.Manager.Desktop.KeyBoard.KeyDown(System.Windows.Forms.Keys.Control);
            this.Manager.Desktop.KeyBoard.KeyDown(System.Windows.Forms.Keys.A);
            this.Manager.Desktop.KeyBoard.KeyDown(System.Windows.Forms.Keys.Delete);
            this.Manager.Desktop.KeyBoard.KeyUp(System.Windows.Forms.Keys.Delete);
            this.Manager.Desktop.KeyBoard.KeyUp(System.Windows.Forms.Keys.A);
            this.Manager.Desktop.KeyBoard.KeyUp(System.Windows.Forms.Keys.Control);
        }
    }

    public class Applications
    {
        private Manager _manager;

        public Applications(Manager manager)
        {
            this._manager = manager;
        }

        public WpfApp1exeApplication WpfApp1exe
        {
            get
            {
                // Builds a new wrapper on every read, so the application it refers to depends on
                // which one is active at that moment.
                return new WpfApp1exeApplication(this._manager.ActiveApplication);
            }
        }

        public class WpfApp1exeApplication : XamlApplication
        {
            public WpfApp1exeApplication(WpfApplication application)
                : base(application)
            {
            }

            public MainWindowWindow MainWindow
            {
                get
                {
                    // Each read waits again for the window titled MainWindow and builds a fresh
                    // container from its find context.
                    return new MainWindowWindow(this.OwnerApplication.WaitForWindow("MainWindow").Find);
                }
            }

            public class MainWindowWindow : XamlElementContainer
            {
                public MainWindowWindow(VisualFind find)
                    : base(find)
                {
                }

                public ExpressionDefinitions Expressions
                {
                    get
                    {
                        return new ExpressionDefinitions();
                    }
                }

                public ArtOfTest.WebAii.Controls.Xaml.Wpf.ScrollContentPresenter Item0Scrollcontentpresenter
                {
                    get
                    {
                        // The clauses before "|" find a scrollviewer named PART_ContentHost. The
                        // path after it then runs from that match to the first grid's first
                        // scrollcontentpresenter.
                        return Get<ArtOfTest.WebAii.Controls.Xaml.Wpf.ScrollContentPresenter>(new string[] {
                                    "XamlTag=scrollviewer",
                                    "name=PART_ContentHost",
                                    "|",
                                    "XamlPath=/grid[0]/scrollcontentpresenter[0]"});
                    }
                }

                public class ExpressionDefinitions
                {
                    /// <summary>
                    /// Repeats the property's find expression, so a change to one must be copied to
                    /// the other.
                    /// </summary>
                    public XamlFindExpression Item0Scrollcontentpresenter = new XamlFindExpression(new string[] {
                                "XamlTag=scrollviewer",
                                "name=PART_ContentHost",
                                "|",
                                "XamlPath=/grid[0]/scrollcontentpresenter[0]"});
                }
            }
        }
    }

    /// <summary>
    /// Stores the manager but exposes no members that use it.
    /// </summary>
    public class DesktopApplications
    {
        private Manager _manager;

        public DesktopApplications(Manager manager)
        {
            this._manager = manager;
        }
    }
}
