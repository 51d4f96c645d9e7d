using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.Revit.DB;
using Autodesk.SteelConnectionsUI;
using Xunit;

/// <summary>
/// Tests of the part of the save job that runs without WPF.
/// </summary>
public class SaveAsDwgHelperTests
{
    [Fact]
    public void SerializeConcreteObjectsMarksEveryConnectionElement()
    {
        // Objects is static and shared between tests, so it is cleared before this empty run,
        // which must not throw.
        DatabaseManager.Objects.Clear();
        SaveAsDwgHelper.SerializeConcreteObjects(new Document());

        ExternalConElement first = new ExternalConElement();
        ExternalConElement second = new ExternalConElement();
        DatabaseManager.Objects.Add(first);
        DatabaseManager.Objects.Add(second);
        SaveAsDwgHelper.SerializeConcreteObjects(new Document());

        // Only the CS setter sets IsModified, so this shows CS was assigned on each element.
        Assert.True(first.IsModified);
        Assert.True(second.IsModified);
    }
}
