/*
 * Checks EditBox parsing, expression evaluation, rounding, range limits and imperial formats by
 * setting text or numbers, then reading back Text, ControlState and GetValue. The constructor pins
 * the current culture to invariant. xUnit builds a new instance for each test, so every case
 * parses and formats independently of the machine's culture.
 */
using System.Globalization;
using System.Windows.Forms;
using REX.Controls.Forms.CREXEditbox;
using Xunit;
using T = REX.Controls.Forms.CREXEditbox.EditBox.EControlType;

public class EditBoxTests
{
    public EditBoxTests() { CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; }

    static EditBox Box(T type) => new EditBox { DataType = type };

    /// <summary>
    /// With a comma separator, both 2,5 and 2.5 are read, and the shown text uses a dot in every
    /// case here. Text starting with = is evaluated as an expression, with the usual precedence and
    /// brackets. A unit on the input is converted to UnitSymbol: 3cm shows as 30 mm, and 250mm as
    /// 0.25 m.
    /// </summary>
    [Theory]
    [InlineData(".", "", "2.504", "2.5")]
    [InlineData(",", "", "2,5", "2.5")]
    [InlineData(",", "", "2.5", "2.5")]
    [InlineData(",", "", "=2,5*(3-1)", "5")]
    [InlineData(".", "", "=-(1+2)/4", "-0.75")]
    [InlineData(".", "mm", "3cm", "30 mm")]
    [InlineData(".", "m", "250mm", "0.25 m")]
    public void DecimalInputWithEitherSeparator(string sep, string symbol, string text, string shown)
    {
        var box = Box(T.DECIMAL);
        box.Separator = sep; box.UnitSymbol = symbol; box.RoundingIncrement = 0.01;
        box.SetValue(text);
        Assert.Equal(shown, box.Text);
        Assert.Equal(EControlState.eOK, box.ControlState);
    }

    /// <summary>
    /// Values round to the nearest multiple of the increment. 2.675 at 0.01 gives 2.68, even though
    /// the double 2.675 lies just below it. -2.3 at 0.25 gives -2.25, being 0.05 away rather than
    /// 0.2, and an increment of 0 leaves 2.5 as it is. In engineering format, 12345.678 at 0.001
    /// shows as 12.346E+03.
    /// </summary>
    [Theory]
    [InlineData(0.01, false, 2.675, "2.68")]
    [InlineData(0.25, false, -2.3, "-2.25")]
    [InlineData(0, false, 2.5, "2.5")]
    [InlineData(0.001, true, 12345.678, "12.346E+03")]
    public void DecimalRoundingAndFormat(double increment, bool engineering, double value, string shown)
    {
        var box = Box(T.DECIMAL);
        box.RoundingIncrement = increment; box.EngineeringFormat = engineering;
        box.SetValue(value);
        Assert.Equal(shown, box.Text);
    }

    [Theory]
    [InlineData("9.9995", false, "10", EControlState.eOK, 9.9995)]
    [InlineData("9.998", false, "15", EControlState.eFORMAT, 15)]
    [InlineData("20.5", false, "15", EControlState.eFORMAT, 15)]
    [InlineData("", false, "15", EControlState.eFORMAT, 15)]
    [InlineData("20.5", true, "15", EControlState.eOK, 15)]
    public void RangeLimitsWidenedByEps(string text, bool remember, string shown, EControlState state, double value)
    {
        var box = Box(T.DECIMAL);
        box.RoundingIncrement = 0.01; box.RangeMin = 10; box.RangeMax = 20; box.Epsilon = 0.001;
        box.RangeMinCheck = box.RangeMaxCheck = true; box.RememberCorrect = remember;
        // The box starts at 15 within 10 to 20. Epsilon 0.001 widens the limits to 9.999 and
        // 20.001, so 9.9995 passes, shows as 10 after rounding, and GetValue keeps 9.9995. 9.998,
        // 20.5 and an empty text are rejected and the box shows 15 again. With RememberCorrect,
        // 20.5 still reverts to 15, but the state stays eOK.
        box.SetValue(15.0);
        box.SetValue(text);
        Assert.Equal(shown, box.Text);
        Assert.Equal(state, box.ControlState);
        Assert.Equal(value, box.GetValue(), 9);
    }

    /// <summary>
    /// 2'-6 3/16" is 30.1875 inches, shown to the nearest 1/8 as 2' -6 1/4". With ROUNDING_6, 32
    /// inches shows as 2' -6". A bare 2.5 is read as feet, so 30 inches. -30.125 inches, halfway
    /// between quarters, shows as -30 1/4".
    /// </summary>
    [Theory]
    [InlineData(T.IMPERIAL_FRACTIONAL_FEET_INCHES, EFractialRound.ROUNDING_1_8, "2'-6 3/16\"", 30.1875, "2' -6 1/4\"")]
    [InlineData(T.IMPERIAL_FRACTIONAL_FEET_INCHES, EFractialRound.ROUNDING_6, "2'8\"", 32, "2' -6\"")]
    [InlineData(T.IMPERIAL_FRACTIONAL_FEET_INCHES, EFractialRound.ROUNDING_1, "-7\"", -7, "-0' -7\"")]
    [InlineData(T.IMPERIAL_FRACTIONAL_FEET_INCHES, EFractialRound.ROUNDING_1_16, "=1'+1/2\"*3", 13.5, "1' -1 1/2\"")]
    [InlineData(T.IMPERIAL_FRACTIONAL_FEET_INCHES, EFractialRound.ROUNDING_1, "2.5", 30, "2' -6\"")]
    [InlineData(T.IMPERIAL_FRACTIONAL_INCHES, EFractialRound.ROUNDING_1_2, "30.3", 30.3, "30 1/2\"")]
    [InlineData(T.IMPERIAL_FRACTIONAL_INCHES, EFractialRound.ROUNDING_1_4, "-2'-6 1/8\"", -30.125, "-30 1/4\"")]
    public void ImperialFractionalFormatsRoundAndReadBack(T type, EFractialRound round, string text, double inches, string shown)
    {
        var box = Box(type);
        box.RoundingFractional = round;
        box.SetValue(text);
        Assert.Equal(shown, box.Text);
        // GetValue returns feet, so it is multiplied by 12 to compare with the inches. Only the
        // shown text is rounded; the stored value keeps the typed length.
        Assert.Equal(inches, box.GetValue() * 12, 9);
        // Reading the shown text back must give the same text, so the display rounding is stable
        // on a second pass.
        box.SetValue(box.Text);
        Assert.Equal(shown, box.Text);
    }

    [Fact]
    public void FractionalInchesIncrementKeptThroughARoundTrip()
    {
        var box = Box(T.IMPERIAL_FRACTIONAL_INCHES);
        box.RoundingIncrement = 0.5;
        // With the increment kept at 0.5, 30.3 inches rounds to 30 1/2", since 30.5 is 0.2 away
        // and 30 is 0.3.
        box.RoundingIncrement = box.RoundingIncrement; // as the designer saves and reloads it
        box.SetValue("30.3");
        Assert.Equal("30 1/2\"", box.Text);
    }

    /// <summary>
    /// The cases are a stray letter, two numbers, an unclosed bracket, text after the inch mark, a
    /// doubled slash, and, for TEXT, a character listed in InvalidCharacters.
    /// </summary>
    [Theory]
    [InlineData(T.DECIMAL, "", "2a")]
    [InlineData(T.DECIMAL, "", "1 5")]
    [InlineData(T.DECIMAL, "", "=2*(3")]
    [InlineData(T.IMPERIAL_FRACTIONAL_FEET_INCHES, "", "2'6\"3")]
    [InlineData(T.IMPERIAL_FRACTIONAL_INCHES, "", "1/2/\"")]
    [InlineData(T.TEXT, "/\\", "a/b")]
    public void TypedInvalidCharactersMarkError(T type, string invalid, string text)
    {
        var box = Box(type);
        box.InvalidCharacters = invalid;
        ((TextBox)box).Text = text;
        Assert.Equal(EControlState.eFORMAT, box.ControlState);
        Assert.Equal(box.ColorBackgroundError, box.BackColor);
    }
}
