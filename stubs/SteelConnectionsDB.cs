// Stand-in for the steel connections data library: attachments, transactions and the dwg writer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.Revit.DB;
using Autodesk.SteelConnectionsDB.Utils;

namespace Autodesk.SteelConnectionsDB
{
    public class SteelAttDocument
    {
        public string ExtModelId { get; set; }
    }

    public class SteelModelManager
    {
        public static SteelModelManager Instance { get; } = new SteelModelManager();

        public Dictionary<Document, SteelAttDocument> Attachments { get; } = new Dictionary<Document, SteelAttDocument>();

        public SteelAttDocument GetAttachments(Document doc)
        {
            SteelAttDocument att;
            return Attachments.TryGetValue(doc, out att) ? att : null;
        }

        public static void MapMaterialsToAS(Document doc, string fileName, bool overwrite)
        {
            // Mapping materials is the CAD system's own work, and the stand-in model has none.
        }
    }

    public class FabricationTransaction : IDisposable
    {
        public FabricationTransaction(Document doc, bool flag, string name)
        {
        }

        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }

    public static class SteelDwgServices
    {
        public static TemporaryFile SafeSaveDwg(SteelAttDocument att)
        {
            TemporaryFile file = new TemporaryFile();
            IEnumerable<string> types = DatabaseManager.Objects.Select(obj => obj.GetType().Name);
            // Writes the model id, then one object type name per line, as plain text rather than a
            // DWG file.
            File.WriteAllLines(file.FilePath, new[] { att.ExtModelId }.Concat(types));
            return file;
        }
    }
}

namespace Autodesk.SteelConnectionsDB.Utils
{
    public class TemporaryFile : IDisposable
    {
        private bool released;

        public string FilePath { get; } = Path.GetTempFileName();

        public void ReleaseFile()
        {
            released = true;
        }

        public void Dispose()
        {
            if (!released)
                File.Delete(FilePath);
        }
    }

    public static class SCAssert
    {
        public static void Assert(bool condition, string message)
        {
            System.Diagnostics.Debug.Assert(condition, message);
        }
    }
}
