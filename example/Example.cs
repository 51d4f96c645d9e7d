// Does the building-model host's part: a model with fabrication data, then the command on it.
using System;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.SteelConnectionsDB;
using Autodesk.SteelConnectionsUI;

/// <summary>
/// Starts the save command as the host would.
/// </summary>
public static class Example
{
    [STAThread]
    public static void Main()
    {
        Document doc = new Document();
        SteelModelManager.Instance.Attachments[doc] = new SteelAttDocument { ExtModelId = "model-1" };
        DatabaseManager.Objects.Add(new ExternalConElement());
        DatabaseManager.Objects.Add(new ExternalConElement());

        UIApplication uiApp = new UIApplication { ActiveUIDocument = new UIDocument { Document = doc } };
        string message = null;
        new SaveAsDwgCommand().Execute(new ExternalCommandData { Application = uiApp }, ref message, new ElementSet());
    }
}
