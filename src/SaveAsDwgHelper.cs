/*
 * Exports the Revit model's steel fabrication data to an Advance Steel dwg file that the user
 * picks. SaveAs opens a fabrication transaction and reads the document's steel attachments. It
 * then calls SerializeConcreteObjects to touch every external connection element, asks for a
 * target path, writes a temporary dwg and moves it to that path. Materials are mapped onto the
 * file only when the move succeeded.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.SteelConnectionsDB;
using Autodesk.SteelConnectionsDB.Utils;
using Microsoft.Win32;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// A static class declaring the helper methods
    /// used to save the model as an Advance Steel dwg file.
    /// </summary>
    internal static class SaveAsDwgHelper
    {
        /// <summary>
        /// Pick the document to save as AS dwg.
        /// </summary>
        /// <param name="uiApp"></param>
        internal static void SaveAs(UIApplication uiApp)
        {
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            Document doc = uiDoc.Document;
            SteelAttDocument sAtt = SteelModelManager.Instance.GetAttachments(doc);
            using (var tx = new FabricationTransaction(doc, false, "Save as Advance Steel dwg file"))
            {
                if (null != sAtt)
                {
                    // A null attachment set and an empty ExtModelId both end in the same message,
                    // and nothing is written.
                    if (!string.IsNullOrEmpty(sAtt.ExtModelId))
                    {
                        // This runs before the dialog, so the connection elements are re-set even
                        // when the user then cancels.
                        SerializeConcreteObjects(doc);

                        SaveFileDialog save = new SaveFileDialog();
                        save.Filter = "Advance Steel dwg file (*.dwg)|*.dwg";
                        bool? result = save.ShowDialog();
                        // ShowDialog returns a nullable bool, and only an explicit true goes on to
                        // save; cancel or null skips saving, but the transaction is still
                        // committed.
                        if (result.HasValue && result.Value)
                        {
                            string FileNameToSaveAs = save.FileName;

                            // The temporary file is disposed at the end of this block whether or
                            // not the move worked; ReleaseFile is reached only after a successful
                            // move.
                            using (TemporaryFile temporaryFile = SteelDwgServices.SafeSaveDwg(sAtt))
                            {
                                try
                                {
                                    // File.Move throws when the destination already exists, so an
                                    // existing target is deleted first.
                                    if (File.Exists(FileNameToSaveAs))
                                        File.Delete(FileNameToSaveAs);
                                    File.Move(temporaryFile.FilePath, FileNameToSaveAs);
                                    temporaryFile.ReleaseFile();
                                }
                                catch (Exception ex)
                                {
                                    // A failed overwrite is shown to the user, and no materials are
                                    // mapped onto the file that was not saved.
                                    SCAssert.Assert(false, "Failed to overwrite existing file: " + ex.Message);
                                    MessageBox.Show("Failed to overwrite existing file: " + ex.Message);
                                    // Null serves as the failure flag checked below, so materials
                                    // are mapped only onto a file that was actually written.
                                    FileNameToSaveAs = null;
                                }
                            }

                            if (null != FileNameToSaveAs)
                                SteelModelManager.MapMaterialsToAS(doc, FileNameToSaveAs, true);
                        }
                    }
                    else
                    {
                        MessageBox.Show("This model does not contain fabrication information compatible to Advance Steel");
                    }
                }
                else
                {
                    MessageBox.Show("This model does not contain fabrication information compatible to Advance Steel");
                }

                // Commit is reached on every path, including cancel and both message branches.
                tx.Commit();
            }

        }
        
        /// <summary>
        /// Re-assigns each external connection element's own coordinate system so it is written
        /// again on save; objects that do not open as ExternalConElement are skipped.
        /// </summary>
        internal static void SerializeConcreteObjects(Document doc)
        {
            Autodesk.AdvanceSteel.CADLink.Database.ObjectId[] objectIds = null;
            Autodesk.AdvanceSteel.CADAccess.ClassTypeFilter filter = new ClassTypeFilter();
            filter.AppendAcceptedBaseClass(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kExternalConElement);
            // The id array is filled through the ref argument; a null or empty result skips the
            // loop.
            DatabaseManager.GetModelObjectIds(ref objectIds, filter);

            if (objectIds != null && objectIds.Length > 0)
            {
                foreach (Autodesk.AdvanceSteel.CADLink.Database.ObjectId item in objectIds)
                {
                    ExternalConElement baseExtCon = DatabaseManager.Open(item) as ExternalConElement;

                    if (null != baseExtCon)
                    {
                        // add extra set on CS just to make sure is different flat serialized on dwg
                        baseExtCon.CS = baseExtCon.CS;
                    }
                }
            }
        }
    }
}
