/*
 * Runs WpfTest1's coded step and its main-window lookup as MSTest tests. Before each test,
 * MyTestInitialize builds a new Manager, launches WpfApp1.xaml from the output folder and hands
 * that Manager to a new WpfTest1, so keys recorded in one test do not carry into the next.
 */
using ArtOfTest.WebAii.Core;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.IO;
using System.Windows.Forms;

namespace TestStudioProject1
{
    /// <summary>
    ///Runs WpfTest1 as Test Studio would, on the WpfApp1 stand-in
    ///</summary>
    [TestClass]
    public class WpfTest1Test
    {
        private Manager manager;
        private WpfTest1 test;

        //Use TestInitialize to run code before running each test
        [TestInitialize()]
        public void MyTestInitialize()
        {
            manager = new Manager();
            manager.LaunchNewApplication(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WpfApp1.xaml"));
            test = new WpfTest1 { Manager = manager };
        }

        [TestMethod]
        public void CodedStepPressesAndReleasesControlADelete()
        {
            test.WpfTest_CodedStep();
            CollectionAssert.AreEqual(new[] { Keys.Control, Keys.A, Keys.Delete }, manager.Desktop.KeyBoard.PressedKeys);
            // An empty list means that every key the step pressed was released again; the line
            // above checks only which keys went down and in what order.
            CollectionAssert.AreEqual(new Keys[0], manager.Desktop.KeyBoard.HeldKeys);
        }

        [TestMethod]
        public void MainWindowFindsScrollContentPresenter()
        {
            Assert.AreEqual("Hello from WpfApp1", test.Applications.WpfApp1exe.MainWindow.Item0Scrollcontentpresenter.Text);
        }
    }
}
