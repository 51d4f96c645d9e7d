// Stand-in for the building-model host's API: the document, the UI objects and the command types.
using System;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual
    }

    public class TransactionAttribute : Attribute
    {
        /// <summary>
        /// The mode is dropped here; Revit's attribute keeps it as its Mode property.
        /// </summary>
        public TransactionAttribute(TransactionMode mode)
        {
        }
    }
}

namespace Autodesk.Revit.DB
{
    public class Document
    {
    }

    public class ElementSet
    {
    }
}

namespace Autodesk.Revit.DB.Architecture
{
}

namespace Autodesk.Revit.UI
{
    using Autodesk.Revit.DB;

    public enum Result
    {
        Succeeded
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }

    public class UIApplication
    {
        public UIDocument ActiveUIDocument { get; set; }
    }

    public class UIDocument
    {
        public Document Document { get; set; }
    }
}
