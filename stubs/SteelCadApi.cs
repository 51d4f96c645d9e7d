// Stand-in for the steel CAD system's database API: an in-memory model of objects.
using System.Collections.Generic;

namespace Autodesk.AdvanceSteel.CADLink.Database
{
    public struct ObjectId
    {
        public int Index;
    }
}

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
}

namespace Autodesk.AdvanceSteel.CADAccess
{
    using Autodesk.AdvanceSteel.CADLink.Database;

    public abstract class FilerObject
    {
        public enum eObjectType
        {
            kExternalConElement
        }

        public abstract eObjectType Type { get; }

        public bool IsModified { get; set; }
    }

    public class ClassTypeFilter
    {
        internal readonly List<FilerObject.eObjectType> Accepted = new List<FilerObject.eObjectType>();

        public void AppendAcceptedBaseClass(FilerObject.eObjectType type)
        {
            Accepted.Add(type);
        }
    }

    public static class DatabaseManager
    {
        public static List<FilerObject> Objects { get; } = new List<FilerObject>();

        public static void GetModelObjectIds(ref ObjectId[] ids, ClassTypeFilter filter)
        {
            List<ObjectId> found = new List<ObjectId>();
            for (int i = 0; i < Objects.Count; i++)
            {
                // Exact type match only; Advance Steel's base-class filter also accepts derived
                // object types.
                if (filter.Accepted.Contains(Objects[i].Type))
                    found.Add(new ObjectId { Index = i });
            }
            ids = found.ToArray();
        }

        public static FilerObject Open(ObjectId id)
        {
            return Objects[id.Index];
        }
    }
}

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    using Autodesk.AdvanceSteel.CADAccess;

    public class ExternalConElement : FilerObject
    {
        private double[] cs;

        public override eObjectType Type => eObjectType.kExternalConElement;

        public double[] CS
        {
            get { return cs; }
            set
            {
                cs = value;
                IsModified = true;
            }
        }
    }
}
