/*
 * Checks the Robot-facing helpers: reading section data in base units, section family tests, the
 * steel material list, vector and list conversion, and the joint, profile and member controls. The
 * constructor stores two joints, number 2 named B and then number 1 named A, in the project. Tests
 * that list joints see them both, while GetInfo(-1) stands for no stored joint.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using RobotOM;
using Xunit;

public class RobotTests
{
    readonly RobotApplication app = new RobotApplication();
    readonly REXExtension ext;

    public RobotTests()
    {
        ext = new REXExtension(new REXApplication(REXInterfaceType.REX_INTERFACE_ROBOT, app));
        app.Project.Connections.Store(new RJointGussetSimple(), new RJointConnectionInfo { Number = 2, Name = "B" });
        // Storing the joints out of order shows that the number list comes back sorted as 1, 2.
        app.Project.Connections.Store(new RJointGussetFlange(), new RJointConnectionInfo { Number = 1, Name = "A" });
    }

    SectionParams Read(string section, string material = "S235")
    {
        var s = new SectionParams();
        // Section and material are looked up in the host with the wizard definition type, and the
        // values are written into s through ref.
        RobotDataManagers.ReadSectionData(new RJointProfile { Section = section, Material = material }, ref s, app, ext.Units, IRJointConnectionDefType.I_JCDT_WIZARD);
        return s;
    }

    [Theory]
    [InlineData("L 80x80x8", false, true)]
    [InlineData("2L 50x50x5", false, true)]
    [InlineData("L 100x50x8", false, false)]
    [InlineData("UPN 100", true, false)]
    [InlineData("2UPN 100", true, false)]
    [InlineData("CHS 88.9x5", true, false)]
    public void SectionFamilies(string section, bool channel, bool isosceles)
    {
        var s = Read(section);
        // Both plain and doubled channels, and the tube, count as channel profiles. Only the
        // equal-leg angles, single or doubled, count as isosceles.
        Assert.Equal(channel, RobotDataManagers.IsChannelProfile(s));
        Assert.Equal(isosceles, RobotDataManagers.IsIsoscelesProfile(s));
    }

    [Fact]
    public void SectionDataInBaseUnitsAndSteelMaterials()
    {
        var s = Read("UPN 100", "S355");
        Assert.Equal(("UPN 100", "S355", 2), (s.name, s.materialName, s.shapeType));
        // A UPN 100 reads as 0.1 m deep and 0.05 m wide, with thicknesses and radius also in
        // metres. An unknown section name leaves shapeType at 0.
        Assert.Equal(new[] { 0.1, 0.05, 0.0085, 0.006, 0.0085 }, new[] { s.height, s.width, s.flangeThick, s.webThick, s.radius }, new Tolerance());
        Assert.Equal(0, Read("none").shapeType);

        string[] materials = null;
        RobotDataManagers.LoadSteelMaterials(ref materials, app);
        Assert.Equal(new[] { "S235", "S275", "S355" }, materials);
    }

    [Fact]
    public void ConverterCountsAndUnits()
    {
        var list = new List<double> { 1 };
        // The count 2 takes only the first two values, 12 and 16 mm, which become 0.012 and 0.016
        // m. They replace the list's earlier contents.
        Converter.Convert(new RJointDoubleVector(12, 16, 20), ref list, 2, EUnitType.eUT_mm, ext);
        Assert.Equal(new[] { 0.012, 0.016 }, list, new Tolerance());

        var vector = new RJointDoubleVector(1, 2, 3, 4);
        // Converting back resizes the four-item vector to two and writes millimetres. Get is
        // indexed from 1 here.
        Converter.Convert(new List<double> { 0.05, 0.07 }, vector, EUnitType.eUT_mm, ext);
        Assert.Equal(2, vector.Count);
        Assert.Equal(new[] { 50.0, 70.0 }, new[] { vector.Get(1), vector.Get(2) }, new Tolerance());

        string[] names = null;
        Converter.Convert(new RJointStringVector("M12", "M16"), ref names);
        Assert.Equal(new[] { "M12", "M16" }, names);
    }

    [Theory]
    [InlineData("1", "A", false)]
    [InlineData("7", "A", true)]
    [InlineData("1", "New", true)]
    public void JointNoNameReportsChange(string number, string name, bool changed)
    {
        var ctrl = new UserControlJointNoName(ext);
        ctrl.SetLayout();
        ctrl.SetDialog();
        Assert.Equal(new object[] { 1, 2 }, ((ComboBox)ctrl.Controls["NumberComboBox"]).Items.Cast<object>());
        ctrl.Controls["NumberComboBox"].Text = number;
        ctrl.Controls["NameComboBox"].Text = name;
        ctrl.SetData();
        // Only the existing pair 1/A counts as unchanged. A new number or a new name sets
        // WasChanged, and JointInfo still takes whatever was typed.
        Assert.Equal(changed, ctrl.WasChanged);
        Assert.Equal((int.Parse(number), name), (ctrl.JointInfo.Number, ctrl.JointInfo.Name));
    }

    [Fact]
    public void ProfileListsAMaterialMissingFromTheHost()
    {
        var ctrl = new UserCtrlProfile();
        ctrl.SetParameters(ext, IRJointComponentType.I_JCPT_BAR);
        ctrl.SetLayout(new SectionParams { name = "L 50x50x5", materialName = "S460" }, () => { });
        ctrl.SetDialog(new RJointProfile(), app.Project.Connections.GetInfo(-1));
        // S460 is absent from the host's three steels, so it is appended to the list and selected
        // rather than dropped.
        Assert.Equal(new object[] { "S235", "S275", "S355", "S460" }, ctrl.materialCombo.Items.Cast<object>());
        Assert.Equal("S460", ctrl.materialCombo.SelectedItem);
        Assert.Equal("L 50x50x5", ctrl.sectionButton.Text);
    }

    [Fact]
    public void RobotElemClearsOnDisableAndRedrawsOnEnable()
    {
        var elem = new UserControlRobotElem(ext, IRJointComponentType.I_JCPT_BAR);
        elem.SetLayout(new SectionParams { name = "L 50x50x5", materialName = "S235" }, () => { });
        elem.SetDialog(new RJointProfile { BarNumber = 7 }, app.Project.Connections.GetInfo(-1));
        elem.Enable(false);
        // Disabling blanks the member number and section text and deselects the material. Enabling
        // restores them from the stored profile and layout.
        Assert.Equal(("", "", -1), (elem.memberNoLabel.Text, elem.usrCtrlProfile.sectionButton.Text, elem.usrCtrlProfile.materialCombo.SelectedIndex));
        elem.Enable(true);
        Assert.Equal(("7", "L 50x50x5", "S235"), (elem.memberNoLabel.Text, elem.usrCtrlProfile.sectionButton.Text, (string)elem.usrCtrlProfile.materialCombo.SelectedItem));
    }

    class Tolerance : IEqualityComparer<double>
    {
        public bool Equals(double a, double b) => System.Math.Abs(a - b) < 1e-9;
        /// <summary>
        /// All values share one hash, so comparisons fall through to the tolerant Equals. Equal
        /// values within 1e-9 would break the hash contract if their hashes differed.
        /// </summary>
        public int GetHashCode(double d) => 0;
    }
}
