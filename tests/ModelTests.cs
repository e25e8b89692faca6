/*
 * Exercises the steel-gusset-connection dialog controls against a single shared Data built from a
 * Robot-backed extension. Each helper sets the relevant global parameters, creates a control, and
 * runs it through SetParameters or SetProperties, then SetLayout and SetDialog before any
 * assertion. The tests then drive the private controls, reached by reflection, and check the
 * values written back to Data or read from it. Each test gets a fresh instance, so the data they
 * change is not carried into the next test.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.DSteelConnGuss;
using REX.DSteelConnGussComponents;
using RobotOM;
using Xunit;
using Code = REX.DSteelConnGuss.Data.JointCodeNumber;
using Pos = REX.DSteelConnGuss.Data.DiagPosition;

public class ModelTests
{
    readonly REXExtension ext = new REXExtension(new REXApplication(REXInterfaceType.REX_INTERFACE_ROBOT, new RobotApplication()));
    readonly Data data;

    public ModelTests() { data = new Data(ext); }

    /// <summary>A blank picture for every name.</summary>
    class Images : ResourceManager { public override object GetObject(string name) => new Bitmap(8, 8); }

    /// <summary>
    /// Reads an instance field of any visibility by reflection. A wrong name leaves GetField null,
    /// so GetValue throws.
    /// </summary>
    static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Control.Visible is only true when the control and its parents are shown, so visibility
    /// checks need the control hosted on a shown form. Callers dispose the form with using.
    /// </summary>
    static Form Show(Control c)
    {
        var form = new Form();
        form.Controls.Add(c);
        form.Show();
        return form;
    }

    /// <summary>
    /// The code is set before the control is built, because SetDialog shows or hides controls
    /// according to the code.
    /// </summary>
    UsrCtrlConnectors Connectors(Data.ConnectorParams con, Code code = Code.EURO2004)
    {
        data.globalParams.code = code;
        var c = new UsrCtrlConnectors();
        c.SetParameters(ext, con, data);
        c.SetLayout();
        c.SetDialog();
        return c;
    }

    [Theory]
    [InlineData(4, new[] { 0.07 }, new[] { 0.07, 0.07, 0.07 })]
    [InlineData(2, new[] { 0.05, 0.06 }, new[] { 0.05 })]
    [InlineData(1, new[] { 0.05 }, new double[0])]
    public void Connectors_KeepNbMinusOneSpacings(int nb, double[] spacing, double[] kept)
    {
        var con = new Data.ConnectorParams { nb = nb, spacing = spacing.ToList() };
        Connectors(con).SetData();
        // Traces: nb 4 with [0.07] becomes three 0.07 gaps. nb 2 with [0.05, 0.06] keeps only
        // 0.05. nb 1 leaves no gap. Rounding to six places absorbs float noise from the round
        // trip.
        Assert.Equal(kept, con.spacing.Select(s => System.Math.Round(s, 6)));
    }

    [Theory]
    [InlineData(Code.EURO2004, true)]
    [InlineData(Code.PN03200, true)]
    [InlineData(Code.CM66, false)]
    public void Connectors_EuroCodesShowWeldLengthsAndBWeld(Code code, bool shown)
    {
        var c = Connectors(new Data.ConnectorParams(), code);
        using (Show(c))
            foreach (var name in new[] { "l1EditBox", "l2EditBox", "l1Label", "l2Label", "hasBWeldCheckBox" })
                Assert.Equal(shown, F<Control>(c, name).Visible);
    }

    [Theory]
    [InlineData(true, true, true, false)]
    [InlineData(true, false, false, true)]
    [InlineData(false, true, false, false)]
    public void Connectors_FixingEnablesBoltsOrWelds(bool exist, bool bolted, bool bolts, bool welds)
    {
        var c = Connectors(new Data.ConnectorParams());
        // Controls are enabled only when the fixing exists. It then enables the bolts group when
        // bolted and the welds group otherwise. A missing fixing disables both.
        c.SetProperControls(exist, bolted, false);
        Assert.Equal(bolts, c.boltsGroupBox.Enabled);
        Assert.Equal(welds, c.weldsGroupBox.Enabled);
    }

    ComboBox Plate(Data.FixTypeParams fix, Code code, out UsrCtrlPlate plate)
    {
        data.globalParams.connectionType = Data.GlobalParams.ConnectionType.simple;
        data.globalParams.code = code;
        data.gussetPlate.fixType = fix;
        plate = new UsrCtrlPlate();
        plate.SetParameters(ext, data, new[] { "s", "c", "f" }, new[] { "b1", "b2", "w1", "w2", "w3", "w4" }, new Images());
        plate.SetLayout();
        plate.SetDialog();
        return F<ComboBox>(plate, "typeComboBox");
    }

    [Theory]
    [InlineData(Data.FixTypeParams.welded, 0, true, Data.PlateParams.ProfilePosition.vertical)]
    [InlineData(Data.FixTypeParams.welded, 1, false, Data.PlateParams.ProfilePosition.vertical)]
    [InlineData(Data.FixTypeParams.welded, 2, true, Data.PlateParams.ProfilePosition.diagonal)]
    [InlineData(Data.FixTypeParams.welded, 3, false, Data.PlateParams.ProfilePosition.diagonal)]
    [InlineData(Data.FixTypeParams.bolted, 1, false, Data.PlateParams.ProfilePosition.diagonal)]
    public void Plate_AttachmentIndexSetsCornerAndPosition_AndIsSelectedBack(Data.FixTypeParams fix, int index, bool corner, Data.PlateParams.ProfilePosition position)
    {
        var combo = Plate(fix, Code.CM66, out var plate);
        combo.SelectedIndex = index;
        // The combo index alone decides both flags. With welded plates, 0 and 2 attach at the
        // corner while 1 and 3 do not, and indices 0–1 are vertical while 2–3 are diagonal. Under
        // bolted fixing, index 1 gives an off-corner diagonal.
        Assert.Equal((corner, position), (data.plateConnectors.isPlateToMainCorner, data.gussetPlate.profilePosition));
        // SetDialog rebuilds the selection from Data, so the same index must come back.
        plate.SetDialog();
        Assert.Equal(index, combo.SelectedIndex);
    }

    [Fact]
    public void Plate_OtherCodesOfferThreeWeldedLayouts_AndShowTheLastForOffCornerDiagonal()
    {
        // The diagonal position is set before Plate runs, so SetDialog picks the selection from
        // it.
        data.gussetPlate.profilePosition = Data.PlateParams.ProfilePosition.diagonal;
        var combo = Plate(Data.FixTypeParams.welded, Code.EURO2004, out _);
        // Under EURO2004 only three welded layouts are listed, and a diagonal plate off the corner
        // selects the third.
        Assert.Equal((3, 2), (combo.Items.Count, combo.SelectedIndex));
    }

    [Theory]
    [InlineData(2, 100, 50, new[] { Pos.web, Pos.flange, Pos.flange_rot })]
    [InlineData(8, 80, 80, new[] { Pos.isosceles, Pos.isosceles_rot })]
    [InlineData(8, 100, 50, new[] { Pos.long_arm, Pos.long_arm_rot, Pos.short_arm, Pos.short_arm_rot })]
    public void BarNew_OffersThePositionsOfTheSectionFamily(int shape, double h, double b, Pos[] positions)
    {
        // Shape 2 offers web, flange and rotated flange. With shape 8, equal height and width give
        // the two isosceles positions, while unequal sides give long and short arm positions, each
        // with a rotated variant.
        Assert.Equal(positions, UsrCtrlBarNew.Positions(new SectionParams { shapeType = shape, height = h, width = b }));
    }

    [Fact]
    public void BarNew_WritesAngleOffsetAndPosition_AndRedrawsOnAPositionChange()
    {
        // A channel stored in an angle's position is offered the channel positions, the web first.
        var diag = new Data.DiagParams { diagPosition = Pos.isosceles, section = new SectionParams { name = "UPN 100", shapeType = 2 } };
        int redraws = 0;
        var bar = new UsrCtrlBarNew();
        // The callback counts redraws, so the test can check that a position change triggers
        // exactly one.
        bar.SetProperties(ext, diag, data, Enumerable.Range(0, 16).Select(i => "p" + i).ToArray(), (p, cm66) => redraws++, new PictureBox(), new Images(), 2);
        bar.SetLayout();
        bar.SetDialog(new RJointConnectionInfo(), new RJointProfile { Section = "UPN 100", Material = "S235" });
        var combo = F<ComboBox>(bar, "positionComboBox");
        Assert.Equal((3, 0), (combo.Items.Count, combo.SelectedIndex));

        combo.SelectedIndex = 2;
        // Index 2 of the channel list is flange_rot, and picking it triggers one redraw.
        Assert.Equal((Pos.flange_rot, 1), (diag.diagPosition, redraws));

        F<TextBox>(bar, "angleEditBox").Text = "30";
        F<TextBox>(bar, "offsetEditBox").Text = "120";
        bar.SetData();
        // The angle box reads 30 degrees and stores it as pi/6 radians. The offset 120 is stored
        // divided by 1000, as 0.12.
        Assert.Equal(System.Math.PI / 6, diag.alfa, 9);
        Assert.Equal(0.12, diag.ec, 9);
    }
}
