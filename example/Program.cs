// The host's part: a model with one gusset joint, the extension started through the framework,
// host events typed on standard input, and the joint as the host holds it after OK.
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using RobotOM;

static class Program
{
    /// <summary>
    /// The accepted commands. A line that matches none of them, or has the wrong number of words,
    /// prints this text again and sends nothing.
    /// </summary>
    const string Help = "Events: code <number> <name> | units <m|cm|mm> | material <name> | joint <number> <name> | refresh | update";

    [STAThread]
    static int Main(string[] args)
    {
        // Any first argument other than "simple", or no argument at all, stores the flange kind of
        // joint.
        bool simple = args.Length > 0 && args[0] == "simple";
        var robot = new RobotApplication();
        // Sets the active steel-connection code before the extension starts, so the extension
        // opens with a code already chosen.
        robot.Project.Preferences.SetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTION, 4, "EN 1993-1-8:2005");
        // The cast lets both branches of the conditional share one type. The joint is stored as
        // number 1, with the wizard definition type.
        robot.Project.Connections.Store(simple ? (IRJointConnection)SimpleJoint() : FlangeJoint(),
            new RJointConnectionInfo { Number = 1, Name = "Gusset 1", DefType = IRJointConnectionDefType.I_JCDT_WIZARD });

        var app = new REXApplication(REXInterfaceType.REX_INTERFACE_ROBOT, robot);
        var runner = new REXRunner(typeof(REX.DSteelConnGussTruss.Extension), app);
        Console.WriteLine(Help);
        // Reading standard input blocks. As a background thread, the reader ends with the process
        // once Run returns, instead of keeping it alive.
        new Thread(() => ReadEvents(robot, app, runner)) { IsBackground = true }.Start();
        // Run blocks here until the window closes. Meanwhile, the reader thread sends events to
        // the running extension.
        var result = runner.Run();
        Console.WriteLine("Window closed: " + result);
        var server = robot.Project.Connections;
        // -1 addresses the current joint, so these lines show what the host holds once the window
        // has closed.
        var info = server.GetInfo(-1);
        Console.WriteLine($"Joint {info.Number} \"{info.Name}\"");
        Print("", server.Get(-1));
        return 0;
    }

    static void ReadEvents(RobotApplication robot, REXApplication app, REXRunner runner)
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The line is split into at most three words, so the last one may contain spaces. For
            // example, "joint 2 Gusset B" gives "joint", "2" and "Gusset B".
            var w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            string evt;
            var server = robot.Project.Connections;
            switch (w[0])
            {
                case "code" when w.Length == 3:
                    robot.Project.Preferences.SetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTION, int.Parse(w[1]), w[2]);
                    evt = "RASS:CodeChanged"; break;
                case "units" when w.Length == 2:
                    // The same symbol is set for all three unit types.
                    foreach (var type in new[] { EUnitType.UT_LENGTH, EUnitType.UT_Length_Additional, EUnitType.Dimension })
                        app.DisplayUnits[type] = w[1];
                    evt = "RASS:UnitsChanged"; break;
                case "material" when w.Length >= 2:
                    // Only the second word becomes the name. For example, "material S355 steel"
                    // adds "S355".
                    robot.Project.Materials.Add(new RobotMaterial(w[1], true));
                    evt = "RASS:MaterialsChanged"; break;
                case "joint" when w.Length == 3:
                    // The server makes a stored joint current: store the current one again after it.
                    var joint = server.Get(-1);
                    var current = server.GetInfo(-1);
                    // The copy keeps the current joint's definition type. Both Store calls pass
                    // the same joint object; only the number and name differ.
                    server.Store(joint, new RJointConnectionInfo { Number = int.Parse(w[1]), Name = w[2], DefType = current.DefType });
                    server.Store(joint, current);
                    evt = "RASS:UpdateJointsNoName"; break;
                case "refresh": evt = "RASS:Refresh"; break;
                case "update": evt = "RASS:UpdateParams"; break;
                default: Console.WriteLine(Help); continue;
            }
            // A failing Notify is reported and the loop goes on, so one bad event does not stop
            // the reading of later ones.
            try { runner.Notify(evt); Console.WriteLine("sent " + evt); }
            catch (Exception e) { Console.WriteLine(evt + " failed: " + e.Message); }
        }
    }

    /// <summary>
    /// The five bars lie at 180, 0, 135, 90 and 45 degrees. The two chords take offset 60; the two
    /// diagonals and the post take 25.
    /// </summary>
    static RJointGussetFlange FlangeJoint()
    {
        var j = new RJointGussetFlange();
        var p = j.GussetPlate;
        p.Material = "S235"; p.Length = 600; p.Height = 300; p.Thick = 10;
        p.H1 = p.H2 = 50; p.B1 = p.B2 = 50; p.VOffset = 0; p.HOffset = 0; p.EV = 20;
        Bar(j.FlangeLeft, "2L 100x50x8", 180, 60);
        Bar(j.FlangeRight, "2L 100x50x8", 0, 60);
        Bar(j.DiagonalLeft, "2L 50x50x5", 135, 25);
        Bar(j.DiagonalUp, "L 50x50x5", 90, 25);
        Bar(j.DiagonalRight, "2L 50x50x5", 45, 25);
        return j;
    }

    static RJointGussetSimple SimpleJoint()
    {
        var j = new RJointGussetSimple();
        var p = j.GussetPlate;
        p.Material = "S235"; p.Width = 300; p.Height = 250; p.Thick = 10;
        p.DistanceEV = 20; p.DistanceEH = 20; p.H1 = p.V1 = 40;
        // The one bar at 45 degrees gets the same bolts and welds as every bar of the flange kind,
        // through Bar.
        Bar(j.Diagonale, "L 80x80x8", 45, 40);
        var a = j.Attachment;
        a.BoltsAttach.ClassName = "8.8"; a.BoltsAttach.Diameter = 16;
        var h = a.BoltsAttach.Horizontal;
        h.Rows = 3; h.DistanceH1 = 40; h.DistanceEB = 40; h.Spacing = new RJointDoubleVector(70, 70, 70);
        var v = a.BoltsAttach.Vertical;
        v.Rows = 3; v.DistanceH1 = 40; v.DistanceEB = 40; v.Spacing = new RJointDoubleVector(70, 70, 70);
        a.WeldsAttach.ThickEdgeA = 5; a.WeldsAttach.ThickEdgeB = 5;
        a.WeldType = IRJointWeldType.I_JWT_FILLET;
        return j;
    }

    /// <summary>
    /// Every bar gets the same material, bolt class, diameter and welds. There are three bolts with
    /// two spacings of 60. Only the section, angle and offset differ.
    /// </summary>
    static void Bar(RJointGussetDiagonale bar, string section, double angleDeg, double ec)
    {
        bar.Profile.Section = section; bar.Profile.Material = "S235";
        bar.Profile.set_AngleExt(IRJointAngleUnit.I_JAU_DEG, angleDeg);
        bar.DistanceEC = ec;
        bar.BoltsDiag.ClassName = "8.8"; bar.BoltsDiag.Diameter = 16; bar.BoltsDiag.Rows = 3;
        bar.BoltsDiag.DistanceH1 = 40; bar.BoltsDiag.Spacing = new RJointDoubleVector(60, 60);
        bar.WeldsDiag.ThickFlange = 4; bar.WeldsDiag.ThickCorner = 4; bar.WeldsDiag.Length1 = 100; bar.WeldsDiag.Length2 = 80;
    }

    /// <summary>Every public field and value of the joint, one a line.</summary>
    static void Print(string path, object o)
    {
        // Nulls, strings, primitives and enums are the leaves: each prints as "path = value" and
        // ends the recursion.
        if (o == null || o is string || o.GetType().IsPrimitive || o.GetType().IsEnum)
        {
            Console.WriteLine($"{path} = {o}");
            return;
        }
        if (o is RJointDoubleVector v)
        {
            var items = new string[v.Count];
            // The host's vector is indexed from 1, so item i goes to slot i - 1. For example, a
            // spacing vector of (60, 60) prints as "[60, 60]".
            for (int i = 1; i <= v.Count; i++) items[i - 1] = v.Get(i).ToString();
            Console.WriteLine($"{path} = [{string.Join(", ", items)}]");
            return;
        }
        // String vectors and other collections print nothing. Only the double vector above is
        // written out.
        if (o is RJointStringVector || o is IEnumerable)
            return;
        // A profile also gets an Angle line, in degrees with up to three decimals, before its
        // fields are printed.
        if (o is RJointProfile profile)
            Console.WriteLine($"{path}.Angle = {profile.get_AngleExt(IRJointAngleUnit.I_JAU_DEG):0.###} deg");
        foreach (var f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            Print(path.Length == 0 ? f.Name : path + "." + f.Name, f.GetValue(o));
    }
}
