// Stand-in for the host program's object model (not available here): the application, its
// project, the joint server with its joints in memory, the preferences and the material and
// section databases. Lengths are in millimetres.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace RobotOM
{
    public class RobotApplication
    {
        public RobotProject Project { get; } = new RobotProject();
        /// <summary>Where the host's main window stands on the screen.</summary>
        public System.Drawing.Rectangle WindowBounds;
    }

    public class RobotProject
    {
        public RJointConnectionServer Connections { get; } = new RJointConnectionServer();
        public RobotProjectPreferences Preferences { get; } = new RobotProjectPreferences();
        public List<RobotMaterial> Materials { get; } = new List<RobotMaterial>
        {
            new RobotMaterial("S235", true), new RobotMaterial("S275", true),
            new RobotMaterial("S355", true), new RobotMaterial("C25/30", false)
        };
        public RobotSectionDatabase Sections => RobotSectionDatabase.Standard;
    }

    public class RobotProjectPreferences
    {
        readonly Dictionary<IRobotCodeType, (int number, string name)> codes = new Dictionary<IRobotCodeType, (int, string)>();

        public void SetActiveCode(IRobotCodeType type, int number, string name) => codes[type] = (number, name);
        public int GetActiveCodeNumber(IRobotCodeType type) => codes.TryGetValue(type, out var c) ? c.number : 0;
        public string GetActiveCode(IRobotCodeType type) => codes.TryGetValue(type, out var c) ? c.name : "";
    }

    public class RobotMaterial
    {
        public string Name;
        public bool IsSteel;
        public RobotMaterial(string name, bool isSteel) { Name = name; IsSteel = isSteel; }
    }

    /// <summary>A section of the host's tables; dimensions in millimetres.</summary>
    public class RobotSection
    {
        public string Name;
        public int ShapeType;
        public double Height, Width, FlangeThick, WebThick, Radius;
        public RobotSection(string name, int shape, double h, double b, double tf, double tw, double r)
        {
            Name = name; ShapeType = shape; Height = h; Width = b; FlangeThick = tf; WebThick = tw; Radius = r;
        }
    }

    /// <summary>
    /// The host's section tables. Shape codes: 8 angle, 1108 double angle, 2 channel, 1002 double
    /// channel, 39 round tube, 40 rectangular tube.
    /// </summary>
    public class RobotSectionDatabase
    {
        public static readonly RobotSectionDatabase Standard = new RobotSectionDatabase();

        public List<RobotSection> All { get; } = new List<RobotSection>
        {
            new RobotSection("L 50x50x5", 8, 50, 50, 5, 5, 7),
            new RobotSection("L 80x80x8", 8, 80, 80, 8, 8, 10),
            new RobotSection("L 100x50x8", 8, 100, 50, 8, 8, 9),
            new RobotSection("2L 50x50x5", 1108, 50, 50, 5, 5, 7),
            new RobotSection("2L 100x50x8", 1108, 100, 50, 8, 8, 9),
            new RobotSection("UPN 100", 2, 100, 50, 8.5, 6, 8.5),
            new RobotSection("UPN 160", 2, 160, 65, 10.5, 7.5, 10.5),
            new RobotSection("2UPN 100", 1002, 100, 50, 8.5, 6, 8.5),
            new RobotSection("CHS 88.9x5", 39, 88.9, 88.9, 5, 5, 0),
            new RobotSection("RHS 100x50x5", 40, 100, 50, 5, 5, 7.5),
        };

        public RobotSection Find(string name) => All.Find(s => s.Name == name);
    }

    /// <summary>Numbers indexed from 1 to Count.</summary>
    public class IRobotNumbersArray
    {
        readonly List<int> items;
        public IRobotNumbersArray(IEnumerable<int> numbers) { items = new List<int>(numbers); }
        public int Count => items.Count;
        public int Get(int i) => items[i - 1];
    }

    /// <summary>A vector of numbers indexed from 1 to Count.</summary>
    public class RJointDoubleVector : IRCopied
    {
        List<double> items = new List<double>();
        public RJointDoubleVector(params double[] values) { items.AddRange(values); }
        public int Count => items.Count;
        public double Get(int i) => items[i - 1];
        public void Set(int i, double value) => items[i - 1] = value;
        public void SetSize(int count)
        {
            while (items.Count > count) items.RemoveAt(items.Count - 1);
            while (items.Count < count) items.Add(0);
        }
    }

    /// <summary>A vector of strings indexed from 1 to Count.</summary>
    public class RJointStringVector : IRCopied
    {
        List<string> items = new List<string>();
        public RJointStringVector(params string[] values) { items.AddRange(values); }
        public int Count => items.Count;
        public string Get(int i) => items[i - 1];
    }

    public class RJointConnectionInfo : IRCopied
    {
        public int Number;
        public string Name = "";
        public IRJointConnectionType Type;
        public IRJointConnectionDefType DefType;
        /// <summary>The structure's node the joint stands on (0 for a wizard joint).</summary>
        public int Node;
    }

    /// <summary>
    /// Holds the joints by number. Get and GetInfo hand out copies (-1: the current joint);
    /// Store, which a joint's SetToRobot calls, keeps a copy and makes it the current joint.
    /// </summary>
    public class RJointConnectionServer
    {
        readonly SortedDictionary<int, (RJointConnectionInfo info, IRJointConnection joint)> joints =
            new SortedDictionary<int, (RJointConnectionInfo, IRJointConnection)>();
        int current = -1;

        public void Store(IRJointConnection joint, RJointConnectionInfo info)
        {
            info = Copier.Copy(info);
            info.Type = joint is RJointGussetSimple ? IRJointConnectionType.I_JCT_GUSSET_SIMPLE : IRJointConnectionType.I_JCT_GUSSET_FLANGE;
            joints[info.Number] = (info, Copier.Copy(joint));
            current = info.Number;
        }

        public IRJointConnection Get(int number)
        {
            if (!joints.TryGetValue(number < 0 ? current : number, out var j)) return null;
            var copy = Copier.Copy(j.joint);
            ((RJointGusset)copy).Server = this;
            return copy;
        }

        public RJointConnectionInfo GetInfo(int number) =>
            joints.TryGetValue(number < 0 ? current : number, out var j) ? Copier.Copy(j.info) : null;

        public IRobotNumbersArray GetAllNumbers() => new IRobotNumbersArray(joints.Keys);
    }

    /// <summary>Marks the joint's parts that a copy duplicates; other references are shared.</summary>
    internal interface IRCopied { }

    internal static class Copier
    {
        public static T Copy<T>(T o) => (T)CopyObject(o);

        static object CopyObject(object o)
        {
            if (o is IList list)
            {
                var l = (IList)Activator.CreateInstance(o.GetType());
                foreach (var x in list) l.Add(x);
                return l;
            }
            if (!(o is IRCopied)) return o;
            var type = o.GetType();
            var c = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
            for (var t = type; t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(c, CopyObject(f.GetValue(o)));
            return c;
        }
    }
}
