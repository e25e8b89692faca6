/*
 * Exercises REX edit boxes and the REXTools helpers on bare WinForms controls, with no form shown.
 * Box builds the REXEditBox that most tests share. Values go in through SetUnitValues or by
 * assigning Text, and each test then checks the shown text, ControlState or GetUnitValues. The
 * REXTools tests build a UserControl page with a Panel inside it, so that reaching or skipping
 * nested controls can be observed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Controls.Forms.CREXEditbox;
using Xunit;

public class ControlsTests
{
    /// <summary>
    /// RememberCorrect is on, so a rejected entry leaves GetUnitValues at the last accepted list,
    /// which the range test relies on. The increment of 1e-8 is fine enough that test values such
    /// as 70.5 show unrounded.
    /// </summary>
    static REXEditBox Box(bool complex)
    {
        var box = new REXEditBox { Complex = complex, ComplexSpaceSeparator = true, ComplexUnitOnEnd = true };
        box.DataType = REX.Controls.Common.EControlType.Double;
        box.RememberCorrect = true;
        box.RoundingIncrement = 1e-8;
        box.Separator = ".";
        return box;
    }

    /// <summary>
    /// Text is assigned directly as the typed input, so the box must parse on the change of text
    /// alone, with no key or focus events.
    /// </summary>
    static void Type(TextBox box, string text) => box.Text = text;

    [Fact]
    public void ComplexBox_ShowsTheListWithOneUnit_AndReadsTypedValues()
    {
        var box = Box(true);
        box.SetUnitValues(new[] { 50, 70.5, 70 }, "mm");
        // With ComplexUnitOnEnd set, the values are joined by a comma and a space, and the unit is
        // written once after the last value.
        Assert.Equal("50, 70.5, 70 mm", box.Text);
        // A space separates too, and a unit may follow any value.
        Type(box, "10, 20 30mm");
        Assert.Equal(new List<double> { 10, 20, 30 }, box.GetUnitValues());
    }

    [Theory]
    [InlineData("1, 2", new double[] { 1, 2 })]
    [InlineData("1", null)]              // fewer than MinTokens
    [InlineData("1, 2, 3, 4", null)]     // more than MaxTokens
    [InlineData("0.5, 2", null)]         // one value below the range
    [InlineData("1, x", null)]
    public void ComplexBox_AcceptsOnlyListsWithinTokensAndRange(string typed, double[] accepted)
    {
        var box = Box(true);
        // Space separation is switched off here, so the accepted lists below are all
        // comma-separated.
        box.ComplexSpaceSeparator = false;
        box.MinTokens = 2;
        box.MaxTokens = 3;
        // NaN as the upper bound leaves the maximum open, so only a value below 1 fails the range,
        // as 0.5 does in the fourth case.
        box.SetUnitRange(1, double.NaN);
        box.SetUnitValues(new double[] { 5, 6 }, "mm");
        Type(box, typed);
        Assert.Equal(accepted == null ? EControlState.eFORMAT : EControlState.eOK, box.ControlState);
        // Every rejected case leaves the values set before typing, 5 and 6, because Box turns
        // RememberCorrect on.
        Assert.Equal(accepted ?? new double[] { 5, 6 }, box.GetUnitValues());
    }

    [Theory]
    [InlineData(EOnDisable.Clear, true)]
    [InlineData(EOnDisable.Disable, true)]
    [InlineData(EOnDisable.AllowValue, false)]
    [InlineData(EOnDisable.Normal, false)]
    [InlineData(EOnDisable.ResetOriginal, false)]
    public void DisabledBox_HidesOrShowsItsValue_AndShowsTheLatestOnEnable(EOnDisable mode, bool hidden)
    {
        var box = Box(false);
        box.SetUnitValues(new double[] { 12 }, "mm");
        box.OnDisableAction = mode;
        box.Enabled = false;
        Assert.Equal(hidden ? "" : "12 mm", box.Text);
        // A value set while disabled is still stored in every mode. GetUnitValues gives 15, and
        // enabling the box shows 15 mm, not the 12 mm it held when disabled.
        box.SetUnitValues(new double[] { 15 }, "mm");
        Assert.Equal(hidden ? "" : "15 mm", box.Text);
        Assert.Equal(new List<double> { 15 }, box.GetUnitValues());
        box.Enabled = true;
        Assert.Equal("15 mm", box.Text);
    }

    [Theory]
    [InlineData("UNIT_Length", "Length")]
    [InlineData("UNIT_", "")]
    [InlineData("unit_Length", "")]
    [InlineData("Length", "")]
    [InlineData(null, "")]
    public void GetUnitName_TakesTheNameAfterTheUnitPrefix(string tag, string name)
    {
        // Only the exact, case-sensitive prefix UNIT_ counts. Any other tag, null included, yields
        // an empty string rather than an exception.
        Assert.Equal(name, REXTools.GetUnitName(tag));
    }

    [Fact]
    public void UpdateUnitName_RelabelsByTag_NestedOnlyWhenRecursive()
    {
        // An extension without a host model is enough for UpdateUnitName, which takes the Length
        // unit symbol from it; the test expects mm.
        var ext = new REXExtension(new REXApplication(REXInterfaceType.REX_INTERFACE_ROBOT, null));
        var top = new Label { Tag = "UNIT_Length", Text = "?" };
        var plain = new Label { Tag = "Length", Text = "?" };
        var nested = new Label { Tag = "UNIT_Length", Text = "?" };
        var panel = new Panel();
        panel.Controls.Add(nested);
        var page = new UserControl();
        page.Controls.AddRange(new Control[] { top, plain, panel });

        // Given only the page's collection, the call relabels its direct children alone. The UNIT_
        // label is changed, the plain Length tag is left, and the label inside the panel keeps
        // "?". Passing the page itself, below, reaches the nested label too.
        REXTools.UpdateUnitName(ext, page.Controls);
        Assert.Equal(new[] { "mm", "?", "?" }, new[] { top.Text, plain.Text, nested.Text });
        REXTools.UpdateUnitName(ext, page);
        Assert.Equal("mm", nested.Text);
    }

    [Theory]
    [InlineData(true, "UC_Length", false)]
    [InlineData(true, null, true)]
    [InlineData(true, "UC_SectionDiam", true)]
    [InlineData(true, "UC_BarDiameter", true)]
    [InlineData(false, "UC_BarDiameter", false)]   // the bar exception is REXEditBox's only
    [InlineData(false, "UC_SectionDiam", true)]
    public void ChangeParamEnable_TagDecidesWhetherAnEditBoxIsDisabled(bool rex, string tag, bool staysEnabled)
    {
        // A plain EditBox is made for the false cases so that the same tag can be compared on both
        // kinds of box.
        EditBox box = rex ? Box(false) : new EditBox { DataType = EditBox.EControlType.DECIMAL };
        box.Tag = tag;
        var panel = new Panel();
        panel.Controls.Add(box);
        var page = new UserControl();
        page.Controls.Add(panel);

        // The box sits inside a panel, yet the call still reaches it. Every box it meets gets
        // eHIDE_FOREGROUND, whether or not it stays enabled.
        REXTools.ChangeParamEnable(page.Controls, false);
        Assert.Equal(staysEnabled, box.Enabled);
        Assert.Equal(EditBox.EOnDisable.eHIDE_FOREGROUND, box.OnDisableAction);
    }

    [Fact]
    public void ChangeParamEnable_ComboBoxWithTagKeepsEnabled_RexComboBoxDoesNot()
    {
        var tagged = new ComboBox { Tag = "opt" };
        var untagged = new ComboBox();
        var rex = new REXComboBox { Tag = "opt" };
        var page = new UserControl();
        page.Controls.AddRange(new Control[] { tagged, untagged, rex });

        // A plain ComboBox with any tag stays enabled and gets the system Control back colour. An
        // untagged one is disabled. A REXComboBox is disabled even with a tag and is set to hide
        // its foreground.
        REXTools.ChangeParamEnable(page.Controls, false);
        Assert.Equal(new[] { true, false, false }, new[] { tagged.Enabled, untagged.Enabled, rex.Enabled });
        Assert.Equal(System.Drawing.SystemColors.Control, tagged.BackColor);
        Assert.Equal(EOnDisable.eHIDE_FOREGROUND, rex.OnDisableAction);
    }
}
