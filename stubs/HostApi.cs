// Stand-in for the building-model host's API: the document and the UI objects that hand it on.
namespace Autodesk.Revit.DB
{
    public class Document
    {
    }
}

namespace Autodesk.Revit.DB.Architecture
{
}

namespace Autodesk.Revit.UI
{
    using Autodesk.Revit.DB;

    public class UIApplication
    {
        public UIDocument ActiveUIDocument { get; set; }
    }

    public class UIDocument
    {
        public Document Document { get; set; }
    }
}
