// Does Test Studio's part, which no registry serves: runs the coded steps of WpfTest1 on the application named on the command line.
using System;
using System.Reflection;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;

namespace TestStudioProject1
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Manager manager = new Manager();
            // The application path comes from the first command-line argument; with no arguments
            // this line throws IndexOutOfRangeException.
            manager.LaunchNewApplication(args[0]);
            // Test Studio would normally set the Manager, so it is set here before any coded step
            // runs.
            WpfTest1 test = new WpfTest1 { Manager = manager };
            // GetMethods returns only public methods, in no guaranteed order, so the steps need
            // not run in their declared order.
            foreach (MethodInfo method in typeof(WpfTest1).GetMethods())
            {
                CodedStepAttribute step = method.GetCustomAttribute<CodedStepAttribute>();
                if (step != null)
                {
                    Console.WriteLine(step.Description);
                    // Null arguments suit only parameterless steps. A step that throws surfaces
                    // here wrapped in a TargetInvocationException.
                    method.Invoke(test, null);
                }
            }
            Console.WriteLine("Keys pressed: " + string.Join(", ", manager.Desktop.KeyBoard.PressedKeys));
            Console.WriteLine("Keys held down: " + string.Join(", ", manager.Desktop.KeyBoard.HeldKeys));
            Console.WriteLine(test.Applications.WpfApp1exe.MainWindow.Item0Scrollcontentpresenter.Text);
        }
    }
}
