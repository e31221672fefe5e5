// Stand-in for the Telerik Testing Framework: the base classes of tests and coded steps.
using System;
using ArtOfTest.WebAii.Core;

namespace ArtOfTest.WebAii.TestTemplates
{
    public class BaseTest
    {
        public Manager Manager { get; private set; }

        public Browser ActiveBrowser
        {
            get
            {
                return Manager.ActiveBrowser;
            }
        }

        public Log Log { get; private set; }

        public void Initialize()
        {
            Manager = new Manager();
            Log = new Log();
        }

        public void CleanUp()
        {
            Manager.ActiveBrowser = null;
        }

        public static void ShutDown()
        {
            Manager.Current = null;
        }
    }
}

namespace ArtOfTest.WebAii.Design
{
    // Test Studio, which runs the coded steps, sets the Manager.
    public class BaseWebAiiTest
    {
        public Manager Manager { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }
}
