// Stand-in for the Telerik Testing Framework: namespaces that the project imports but calls nothing of.
// A referenced assembly shows a namespace only when a type lives in it, so each holds one small internal type.
namespace ArtOfTest.Common.UnitTesting
{
    internal static class NamespaceMarker
    {
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts
{
    internal static class NamespaceMarker
    {
    }
}

namespace ArtOfTest.WebAii.Controls.XamlControls
{
    internal static class NamespaceMarker
    {
    }
}

namespace ArtOfTest.WebAii.Design.Execution
{
    internal static class NamespaceMarker
    {
    }
}

namespace ArtOfTest.WebAii.DragDrop
{
    internal static class NamespaceMarker
    {
    }
}

namespace ArtOfTest.WebAii.DragDrop.Sources
{
    internal static class NamespaceMarker
    {
    }
}

namespace ArtOfTest.WebAii.DragDrop.Targets
{
    internal static class NamespaceMarker
    {
    }
}

namespace ArtOfTest.WebAii.Probes
{
    internal static class NamespaceMarker
    {
    }
}
