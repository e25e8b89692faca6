/*
 * Runs the gusset extension end to end against an in-memory host model. The constructor answers
 * every message Yes and sets the active steel connection code. Each test stores one flange or
 * simple joint under number 1, starts a REXRunner, and drives the pages through private fields and
 * handlers reached by reflection. After runner.Ok, results are read back through Server.Get(-1).
 * Host events are sent as RASS notifications through runner.Notify.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Forms;
using REX.DSteelConnGuss;
using REX.DSteelConnGussTruss;
using RobotOM;
using Xunit;

/// <summary>The extension as the runner joins it, on a host model with one joint.</summary>
public class ExtensionTests
{
    readonly RobotApplication robot = new RobotApplication();
    readonly REXApplication app;
    /// <summary>
    /// These are set only by Start, so every test calls Start before touching runner or ext.
    /// </summary>
    REXRunner runner;
    Extension ext;

    public ExtensionTests()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // A Yes answer lets Ok and Cancel pass any question the extension asks; the test that
        // needs a No answer replaces this delegate.
        app = new REXApplication(REXInterfaceType.REX_INTERFACE_ROBOT, robot) { ShowMessage = (t, c, b) => DialogResult.Yes };
        // The code name set here is what the flange test expects at the end of the form title; a
        // later test switches it to check retitling.
        robot.Project.Preferences.SetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTION, 4, "EN 1993-1-8:2005");
    }

    /// <summary>
    /// Reads a field of any visibility, by name, on the object's runtime type only. Private fields
    /// of base classes are not found that way. A wrong name makes GetField return null, so GetValue
    /// then throws NullReferenceException.
    /// </summary>
    static T Field<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);

    RJointConnectionServer Server => robot.Project.Connections;

    /// <summary>Stores a flange or simple joint (as the example's host does) and starts the extension.</summary>
    void Start(bool simple)
    {
        IRJointConnection joint;
        if (simple)
        {
            var j = new RJointGussetSimple();
            var p = j.GussetPlate;
            p.Material = "S235"; p.Width = 300; p.Height = 250; p.Thick = 10; p.DistanceEV = p.DistanceEH = 20;
            Bar(j.Diagonale, "L 80x80x8", 45);
            var b = j.Attachment.BoltsAttach;
            b.ClassName = "8.8"; b.Diameter = 16;
            b.Horizontal.Rows = b.Vertical.Rows = 2; b.Horizontal.DistanceH1 = b.Vertical.DistanceH1 = 40;
            b.Horizontal.DistanceEB = b.Vertical.DistanceEB = 40;
            b.Horizontal.Spacing = new RJointDoubleVector(70); // nb - 1 spacings, as the page writes them
            b.Vertical.Spacing = new RJointDoubleVector(70);
            j.Attachment.WeldsAttach.ThickEdgeA = j.Attachment.WeldsAttach.ThickEdgeB = 5;
            joint = j;
        }
        else
        {
            var j = new RJointGussetFlange();
            var p = j.GussetPlate;
            p.Material = "S235"; p.Length = 600; p.Height = 300; p.Thick = 10; p.H1 = p.H2 = p.B1 = p.B2 = 50;
            Bar(j.FlangeLeft, "2L 100x50x8", 180); Bar(j.FlangeRight, "2L 100x50x8", 0);
            Bar(j.DiagonalLeft, "2L 50x50x5", 135); Bar(j.DiagonalUp, "L 50x50x5", 90); Bar(j.DiagonalRight, "2L 50x50x5", 45);
            joint = j;
        }
        // The joint is stored under number 1 as a wizard joint before the runner starts, so that
        // Start finds it and loads its values into ext.Data.
        Server.Store(joint, new RJointConnectionInfo { Number = 1, Name = "Gusset 1", DefType = IRJointConnectionDefType.I_JCDT_WIZARD });
        runner = new REXRunner(typeof(Extension), app);
        Assert.True(runner.Start());
        ext = (Extension)runner.Extension;
    }

    static void Bar(RJointGussetDiagonale bar, string section, double angleDeg)
    {
        bar.Profile.Section = section; bar.Profile.Material = "S235";
        // The angle is given in degrees; the profile keeps it in radians and converts back when
        // asked in degrees.
        bar.Profile.set_AngleExt(IRJointAngleUnit.I_JAU_DEG, angleDeg);
        bar.DistanceEC = 25;
        bar.BoltsDiag.ClassName = "8.8"; bar.BoltsDiag.Diameter = 16; bar.BoltsDiag.Rows = 3;
        bar.BoltsDiag.DistanceH1 = 40; bar.BoltsDiag.Spacing = new RJointDoubleVector(60, 60);
        bar.WeldsDiag.ThickFlange = bar.WeldsDiag.ThickCorner = 4;
    }

    /// <summary>
    /// These are the names of the visible layout items, in layout order.
    /// </summary>
    string[] Pages => ext.Layout.Items.Where(i => i.Visible).Select(i => i.Name).ToArray();
    /// <summary>
    /// The joint is read from the server on each access, so after Ok it shows what the extension
    /// wrote.
    /// </summary>
    RJointGussetFlange Flange => (RJointGussetFlange)Server.Get(-1);
    RJointGussetSimple Simple => (RJointGussetSimple)Server.Get(-1);
    /// <summary>
    /// SetValue sends the text through the box's own parsing, as typed input would be.
    /// </summary>
    static void Type(Control owner, string box, string text) => Field<REXEditBox>(owner, box).SetValue(text);
    /// <summary>
    /// Invokes the private handler named after the box plus _Leave, with a null sender, for pages
    /// that only act when a box loses focus.
    /// </summary>
    static void Leave(Control owner, string box) =>
        owner.GetType().GetMethod(box + "_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, System.EventArgs.Empty });

    [Fact]
    public void FlangeJointOpensWithItsPagesAndTheHostData()
    {
        Start(false);
        Assert.Equal(true, runner.UserInterface);
        Assert.Equal(new[] { "L1", "L2", "L3", "L4", "L5", "L6", "L7", "L8" }, Pages);
        Assert.Equal("L1", ext.Layout.Current.Name);
        Assert.EndsWith(" - EN 1993-1-8:2005", runner.Form.Text);
        // The 600 mm plate length is held in Data as 0.6, so Data keeps metres.
        Assert.Equal(0.6, ext.Data.gussetPlate.lp, 9);
        Assert.Equal("2L 50x50x5", ext.Data.diagonalRight.bar.section.name);
        Assert.Equal(3, ext.Data.post.connector.nb);
        Assert.Equal(9, ext.Layout.Images.Images.Count);
    }

    [Fact]
    public void SimpleJointOpensWithThePostAndPlateConnectorPages()
    {
        Start(true);
        // A simple joint shows only L1, L4, L7, L8 and L9. Its single Diagonale appears in Data as
        // the post.
        Assert.Equal(new[] { "L1", "L4", "L7", "L8", "L9" }, Pages);
        Assert.StartsWith(REX.DSteelConnGussTruss.Resources.Strings.Texts.ROBOT_GussBar, runner.Form.Text);
        Assert.Equal("L 80x80x8", ext.Data.post.bar.section.name);
    }

    [Fact]
    public void UntickingThePostHidesItsPagesAndRemovesItFromTheHost()
    {
        Start(false);
        ext.Layout.SelectLayout("L4");
        // Unticking bar 4 while on L4 hides L4 and L7 and moves the current page back to L1. After
        // Ok, the host's DiagonalUp no longer exists, and the second radio button for bar 5 fixes
        // DiagonalRight to the upper edge.
        Field<CheckBox>(ext.CtrlGeom, "Bar4CheckBox").Checked = false;
        Field<RadioButton>(ext.CtrlGeom, "Bar5RadioButton2").Checked = true;
        Assert.Equal(new[] { "L1", "L2", "L3", "L5", "L6", "L8" }, Pages);
        Assert.Equal("L1", ext.Layout.Current.Name);
        Assert.True(runner.Ok());
        Assert.False(Flange.DiagonalUp.Exist);
        Assert.Equal(IRJointGussetFixType.I_JGF_TO_UPPER_EDGE, Flange.FixType_DiagonalRight);
    }

    [Theory]
    [InlineData(IRJointGussetDiagonalePositionType.I_JGDP_ALONG_LONGER_EDGE)]
    [InlineData(IRJointGussetDiagonalePositionType.I_JGDP_ALONG_LONGER_EDGE_ROTATED)]
    public void AnUnequalAngleKeepsItsPositionThroughOk(IRJointGussetDiagonalePositionType position)
    {
        Start(false);
        var joint = Flange;
        joint.DiagonalUp.Profile.Section = "L 100x50x8";
        joint.DiagonalUp.Position = position;
        // The unequal section and the position are written to the host first; UpdateParams then
        // makes the extension read them, and Ok must return the position unchanged for both the
        // plain and the rotated longer-edge cases.
        joint.SetToRobot(Server.GetInfo(-1));
        runner.Notify("RASS:UpdateParams");
        Assert.True(runner.Ok());
        Assert.Equal(position, Flange.DiagonalUp.Position);
    }

    [Fact]
    public void BarAngleAndOffsetWrittenBackInDegreesAndMillimetres()
    {
        Start(false);
        ext.Layout.SelectLayout("L3");
        Type(ext.CtrlDiagonalsBarsNew.usrCtrlBarLeft, "angleEditBox", "40");
        Type(ext.CtrlDiagonalsBarsNew.usrCtrlBarRight, "angleEditBox", "50");
        Type(ext.CtrlDiagonalsBarsNew.usrCtrlBarRight, "offsetEditBox", "30");
        Assert.True(runner.Ok());
        // The left bar's page angle is written as its supplement, 180 - 40 = 140, while the right
        // bar's 50 goes back as 50.
        Assert.Equal(140, Flange.DiagonalLeft.Profile.get_AngleExt(IRJointAngleUnit.I_JAU_DEG), 6);
        Assert.Equal(50, Flange.DiagonalRight.Profile.get_AngleExt(IRJointAngleUnit.I_JAU_DEG), 6);
        Assert.Equal(30, Flange.DiagonalRight.DistanceEC, 6);
    }

    [Fact]
    public void ConnectorEditsWrittenBack()
    {
        Start(false);
        ext.Layout.SelectLayout("L5");
        var left = Field<Control>(ext.CtrlChordConnectors, "usrCtrlConnectorsLeft");
        Type(left, "nbEditBox", "4.5");
        // After the edit box is left, the 4.5 count becomes 4 rows, and the spacing list is
        // rebuilt to three 60 mm values, one fewer than the rows.
        Leave(left, "nbEditBox"); // a fractional count is truncated, as OK reads it
        Assert.Equal("60, 60, 60 mm", Field<REXEditBox>(left, "SpacingEditBox").Text);
        Type(left, "e1EditBox", "45");
        Type(left, "aEditBox", "6");
        Field<ComboBox>(left, "diameterCombo").SelectedIndex = 2;
        Assert.True(runner.Ok());
        var bolts = Flange.FlangeLeft.BoltsDiag;
        Assert.Equal(4, bolts.Rows);
        Assert.Equal(3, bolts.Spacing.Count);
        Assert.Equal(45, bolts.DistanceH1, 6);
        // Combo index 2 is the third entry of the bolt diameters 12, 16, 20, which gives 20 mm.
        Assert.Equal(20, bolts.Diameter, 6);
        Assert.Equal(6, Flange.FlangeLeft.WeldsDiag.ThickFlange, 6);
    }

    [Fact]
    public void PlateEditsWrittenBack()
    {
        Start(false);
        ext.Layout.SelectLayout("L8");
        Type(ext.CtrlPlate, "lpEditBox", "650");
        Type(ext.CtrlPlate, "h1EditBox", "60");
        Field<ComboBox>(ext.CtrlPlate, "MaterialComboBox").SelectedItem = "S355";
        Assert.True(runner.Ok());
        Assert.Equal(650, Flange.GussetPlate.Length, 6);
        Assert.Equal(60, Flange.GussetPlate.H1, 6);
        // The typed 650 and 60 mm go back as plate length and H1, and the picked S355 goes back as
        // the plate material.
        Assert.Equal("S355", Flange.GussetPlate.Material);
    }

    [Fact]
    public void PlateConnectorsFollowThePlateFixingAndWeldsAreWrittenBack()
    {
        Start(true);
        runner.Form.Show();
        ext.Layout.SelectLayout("L9");
        var page = ext.CtrlPlateConnectors;
        var h = Field<Control>(page, "hBoltsCtrl");
        Assert.True(h.Enabled);
        Type(h, "nbEditBox", "3.5");
        Leave(h, "nbEditBox");
        // With a bolted fixing, the horizontal bolts are enabled and the welds are not. The count
        // of 3.5 becomes 3 rows, with two 70 mm spacings.
        Assert.Equal("70, 70 mm", Field<REXEditBox>(h, "ppEditBox").Text);
        Assert.False(Field<Control>(page, "weldsGroupBox").Enabled);

        ext.Layout.SelectLayout("L8");
        Field<RadioButton>(ext.CtrlPlate, "WeldedRadioButton").Checked = true;
        ext.Layout.SelectLayout("L9");
        // Choosing Welded on L8 swaps which group L9 enables. On Ok, the fixing goes to the upper
        // edge, weld 7 goes on edge A, and index 1 becomes a fillet weld.
        Assert.False(Field<Control>(page, "hBoltsCtrl").Enabled);
        Assert.True(Field<Control>(page, "weldsGroupBox").Enabled);
        Type(page, "thickAEditBox", "7");
        Field<ComboBox>(page, "weldTypeComboBox").SelectedIndex = 1;
        Assert.True(runner.Ok());
        var a = Simple.Attachment;
        Assert.Equal(IRJointGussetFixType.I_JGF_TO_UPPER_EDGE, a.FixType);
        Assert.Equal(7, a.WeldsAttach.ThickEdgeA, 6);
        Assert.Equal(IRJointWeldType.I_JWT_FILLET, a.WeldType);
    }

    [Fact]
    public void BarMaterialPickedKeptWhenAnotherPageIsOpened()
    {
        Start(false);
        runner.Form.Show();
        ext.Layout.SelectLayout("L4");
        ext.CtrlPostBar.usrCtrlBarLeft.m_ControlRobotProfile.usrCtrlProfile.materialCombo.SelectedItem = "S355";
        // The material picked in the post's profile combo on L4 must survive opening L1 and reach
        // DiagonalUp on Ok.
        ext.Layout.SelectLayout("L1");
        Assert.True(runner.Ok());
        Assert.Equal("S355", Flange.DiagonalUp.Profile.Material);
    }

    [Theory]
    [InlineData("1", "Gusset 1")]
    [InlineData("7", "Gusset 1")]
    [InlineData("1", "Renamed")]
    public void OkWritesTheJointUnderItsNumberAndName(string number, string name)
    {
        Start(false);
        var noName = ext.CtrlGeom.m_UsrCtrlRobotJointNoName;
        Field<ComboBox>(noName, "NumberComboBox").Text = number;
        Field<ComboBox>(noName, "NameComboBox").Text = name;
        Type(ext.CtrlPlate, "tpEditBox", "12");
        Assert.True(runner.Ok());
        var info = Server.GetInfo(-1);
        // The joint is stored under the number and name typed in the combo boxes. Number 1 is
        // still present afterwards in every case, including when the number typed is 7.
        Assert.Equal((int.Parse(number), name), (info.Number, info.Name));
        Assert.Equal(12, Flange.GussetPlate.Thick, 6);
        Assert.NotNull(Server.GetInfo(1));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void CancelOrOkAnsweredNoWritesNothing(bool cancel)
    {
        Start(false);
        app.ShowMessage = (t, c, b) => DialogResult.No;
        Type(ext.CtrlPlate, "lpEditBox", "650");
        // Once messages are answered No, Cancel returns true and Ok returns false. In both cases
        // the host length stays at 600, even though 650 was typed.
        Assert.True(cancel ? runner.Cancel() : !runner.Ok());
        Assert.Equal(600, Flange.GussetPlate.Length, 6);
    }

    [Fact]
    public void CodeChangeReloadsAndRetitles()
    {
        Start(false);
        robot.Project.Preferences.SetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTION, 2, "CM66");
        runner.Notify("RASS:CodeChanged");
        Assert.EndsWith(" - CM66", runner.Form.Text);
        // After the code changes to CM66, the title ends with the new code and Data holds it.
        Assert.Equal(Data.JointCodeNumber.CM66, ext.Data.globalParams.code);
    }

    [Theory]
    [InlineData("RASS:Refresh")]
    [InlineData("RASS:UpdateParams")]
    public void RefreshAndUpdateReadTheHostJointAgain(string evt)
    {
        Start(false);
        var joint = Flange;
        joint.GussetPlate.Length = 700;
        joint.SetToRobot(Server.GetInfo(-1));
        runner.Notify(evt);
        // The 700 mm set on the host after Start must reach the plate page through either
        // notification.
        Assert.Equal("700 mm", Field<REXEditBox>(ext.CtrlPlate, "lpEditBox").Text);
    }

    [Fact]
    public void UnitsChangeShowsTheValuesInTheNewUnit()
    {
        Start(false);
        app.DisplayUnits[EUnitType.UT_LENGTH] = "cm";
        runner.Notify("RASS:UnitsChanged");
        Assert.Equal("60 cm", Field<REXEditBox>(ext.CtrlPlate, "lpEditBox").Text);
        Assert.True(runner.Ok());
        // The display unit only changes what the page shows: 60 cm on screen, yet Ok still writes
        // 600 mm.
        Assert.Equal(600, Flange.GussetPlate.Length, 6);
    }

    [Fact]
    public void MaterialsChangeReloadsTheList()
    {
        Start(false);
        robot.Project.Materials.Add(new RobotMaterial("S460", true));
        runner.Notify("RASS:MaterialsChanged");
        // After the notification, the added material is listed in Data and in the post's material
        // combo.
        Assert.Contains("S460", ext.Data.globalParams.availableMaterials);
        Assert.Contains("S460", ext.CtrlPostBar.usrCtrlBarLeft.m_ControlRobotProfile.usrCtrlProfile.materialCombo.Items.Cast<string>());
    }

    [Fact]
    public void JointListUpdates()
    {
        Start(false);
        var current = Server.GetInfo(-1);
        Server.Store(Server.Get(-1), new RJointConnectionInfo { Number = 5, Name = "Other" });
        // The joint is copied under number 5, named Other, and then the joint read under 5 is
        // stored again under the original info. UpdateJointsNoName must list both the number 5 and
        // the name Other.
        Server.Store(Server.Get(5), current);
        runner.Notify("RASS:UpdateJointsNoName");
        var noName = ext.CtrlGeom.m_UsrCtrlRobotJointNoName;
        Assert.Contains(5, Field<ComboBox>(noName, "NumberComboBox").Items.Cast<object>());
        Assert.Contains("Other", Field<ComboBox>(noName, "NameComboBox").Items.Cast<object>());
    }
}
