/*
 * Drives the sample Silverlight application end to end through the Pages object model, then reads
 * a data grid directly to check its contents across two pages. The test logs on, opens a report
 * through the navigation tree, clicks a column header, pages forward and waits for the refresh
 * icon. It then checks rows 21 to 30 of one column and, after paging back, rows 1 to 20.
 * GetColumIndex and GetCellValue share the grid field, which the test sets first, and GetCellValue
 * also feeds the read counter and stopwatch logged at the end.
 */
using ArtOfTest.Common;
using ArtOfTest.Common.UnitTesting;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.WebAii.Controls.Xaml;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.TestTemplates;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TestStudioProject1
{
    /// <summary>
    ///Summary description for WebWiseSilverlightSampleUnitTest
    ///</summary>
    [TestClass]
    public class WebWiseSilverlightSampleUnitTest : BaseTest
    {
        private Pages _pages = null;
        /// <summary>
        /// GetCellValue reads this field rather than taking the grid as a parameter, so it must be
        /// assigned before any call.
        /// </summary>
        DataGrid grid;

        [TestMethod]
        public void WebWiseUnitTest()
        {
            // Enabled before LaunchNewBrowser so that the Silverlight applications in the launched
            // browser can be found by the page properties.
            Manager.Settings.Web.EnableSilverlight = true;
            Manager.LaunchNewBrowser();
            ActiveBrowser.NavigateTo("http://localhost:52612/WebWise.Client.SilverlightTestPage.aspx");
            Pages.WebWiseClientSilverlight.SilverlightApp.TextTextbox.SetText(true, "TestUser", 10, 100, false);
            // The offsets 29 and 6 are pixels measured from the button's top-left corner.
            Pages.WebWiseClientSilverlight.SilverlightApp.LogonButtonButton.User.Click(MouseClickType.LeftClick, 29, 6, OffsetReference.TopLeftCorner, ActionPointUnitType.Pixel);
            Pages.WebWiseClientSilverlight.SilverlightApp.LogonButtonButton.User.Click(MouseClickType.LeftClick, 29, 6, OffsetReference.TopLeftCorner, ActionPointUnitType.Pixel);
            Pages.WebWiseClientSilverlight.SilverlightApp.ButtonAsyncbutton.User.Click(MouseClickType.LeftClick, 14, 5, OffsetReference.TopLeftCorner, ActionPointUnitType.Pixel);
            Pages.WebWiseClientSilverlight.SilverlightApp.ReportPageTestsTreeviewitem.Toggle(true);
            Pages.WebWiseClientSilverlight.SilverlightApp.ColumnTreeviewitem.Toggle(true);
            Pages.WebWiseClientSilverlight.SilverlightApp.ButtonAsyncbutton0.User.Click(MouseClickType.LeftClick, 53, 3, OffsetReference.TopLeftCorner, ActionPointUnitType.Pixel);
            // Unlike the other clicks, this offset is given in percent: 62 and 52 place the click
            // a little right of and just below the header's centre.
            Pages.WebWiseClientSilverlight.SilverlightApp.HeaderTitleTextblock.User.Click(MouseClickType.LeftClick, 62, 52, OffsetReference.TopLeftCorner, ActionPointUnitType.Percentage, System.Windows.Forms.Keys.None);
            Pages.WebWiseClientSilverlight.SilverlightApp.NextPageButtonButton.User.Click(MouseClickType.LeftClick, 7, 17, OffsetReference.TopLeftCorner, ActionPointUnitType.Pixel);
            // Polls the refresh image until its opacity equals exactly 1, with a 10000 ms timeout;
            // the grid is read only after this wait.
            Wait.For<Image>(image => CompareUtils.NumberCompare(image.Opacity, 1d, NumberCompareType.Equals), Pages.WebWiseClientSilverlight.SilverlightApp.ImageRefreshImage, false, 10000);

            // With the arguments used below, column 2 and row 7 give "Test - Column 2 - 007": the
            // literal 02 is just the integer 2, and {1:000} pads the row number to three digits.
            string textPattern = "Test - Column {0} - {1:000}";

            // Looked up again by host id, separately from the Pages chain, so the grid is read
            // through the application's own find.
            SilverlightApp app = ActiveBrowser.SilverlightApps()["silverlightControlHost"];
            Assert.IsNotNull(app);
            grid = app.Find.ByAutomationId<DataGrid>("dataGrid1");
            Assert.IsNotNull(grid);

            // Header text is compared exactly, so "Col02" must match in case and spacing.
            int index = GetColumIndex(grid, "Col02");
            Log.WriteLine("Verifying data in column: " + index);

            // Rows are matched by the number in their first cell, not by position, so these are
            // the row labels shown after paging forward.
            for (int row = 21; row <= 30; row++)
            {
                Log.WriteLine(string.Format("Verifying row: " + row));
                Assert.AreEqual(string.Format(textPattern, 02, row), GetCellValue(row, index), string.Format("Unexpected data in row {0}", row));
            }

            // Going back one page brings rows 1 to 20 into view; Refresh re-reads the grid so that
            // RowElements reflects the new page.
            app.Find.ByAutomationId<Button>("PreviousPageButton").User.Click();
            grid.Refresh();

            for (int row = 1; row <= 20; row++)
            {
                Log.WriteLine(string.Format("Verifying row: " + row));
                Assert.AreEqual(string.Format(textPattern, 02, row), GetCellValue(row, index), string.Format("Unexpected data in row {0}", row));
            }

            Log.WriteLine("Times text read: " + timesAccessed);
            Log.WriteLine("Total text read time: " + sw.ElapsedMilliseconds + " milliseconds");
            // Integer division of the total milliseconds: 90 ms over 30 reads logs 3, and any
            // remainder is dropped.
            Log.WriteLine("Average access time: " + (sw.ElapsedMilliseconds / timesAccessed) + " milliseconds");
        }

        /// <summary>
        /// Scans the headers in display order and returns the index of the first one whose text
        /// equals columnName, or -1 when none does, including when the grid has no headers.
        /// </summary>
        private int GetColumIndex(DataGrid grid, string columnName)
        {
            IList<IDataGridColumnHeader> columns = grid.ColumnHeaderElements;

            for (int i = 0; i < columns.Count; i++)
            {
                if (columns[i].Text.Equals(columnName)) return i;
            }

            return -1;
        }

        /// <summary>
        /// Both accumulate across every GetCellValue call in the test; the stopwatch is never
        /// reset, so each Start resumes the running total.
        /// </summary>
        int timesAccessed = 0;
        Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Finds a row by the label in its first cell and returns the text of column col in that
        /// row; only the read of the target cell is counted and timed, not the search.
        /// </summary>
        private string GetCellValue(int rowToGet, int col)
        {
            for (int i = 0; i < grid.RowElements.Count; i++)
            {
                // The first row whose first cell equals the number as text wins; for row 7 that
                // cell must read "7", so "07" would not match.
                if (grid.RowElements[i].CellElements[0].Text.Equals(rowToGet.ToString()))
                {
                    timesAccessed++;
                    sw.Start();
                    string text = grid.RowElements[i].CellElements[col].Text;
                    sw.Stop();

                    return text;
                }
            }

            // Returned when no visible row carries that label, which makes the caller's equality
            // assertion fail.
            return null;
        }

        //Use ClassInitialize to run code before running the first test in the class
        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext) { }

        //Use TestInitialize to run code before running each test
        [TestInitialize()]
        public void MyTestInitialize() { Initialize(); }

        //Use TestCleanup to run code after each test has run
        [TestCleanup()]
        public void MyTestCleanup() { CleanUp(); }

        //Use ClassCleanup to run code after all tests in a class have run
        [ClassCleanup()]
        public static void MyClassCleanup() { BaseTest.ShutDown(); }

        ///<summary>
        ///Access the Pages object model
        ///</summary>
        public Pages Pages
        {
            get
            {
                // Created once per test class instance, on first access, from the manager of the
                // current run.
                if (_pages == null) _pages = new Pages(ArtOfTest.WebAii.Core.Manager.Current);
                return _pages;
            }
        }

        private TestContext testContextInstance;

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
    }
}
