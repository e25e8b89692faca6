namespace REX.Controls.Common
{
    /// <summary>
    /// Data type of a REXEditBox. Every member is a number; REXEditBox shows each one in
    /// EditBox's decimal mode.
    /// </summary>
    public enum EControlType
    {
        Double,
        RealNumber,
        CT_DOUBLE,
        CT_INT
    }

    /// <summary>
    /// What a REXEditBox or REXComboBox shows while disabled. eSTANDARD, Normal, AllowValue and
    /// ResetOriginal keep the value visible (EditBox's eSTANDARD); eHIDE_FOREGROUND, Clear and
    /// Disable blank it until the control is enabled again (EditBox's eHIDE_FOREGROUND).
    /// </summary>
    public enum EOnDisable
    {
        eSTANDARD,
        eHIDE_FOREGROUND,
        Normal,
        AllowValue,
        ResetOriginal,
        Clear,
        Disable
    }

    /// <summary>
    /// Fraction used by imperial data types: None rounds to whole units, FR_MAX to the finest
    /// fraction, NumberOfDecimals leaves the rounding to RoundingIncrement.
    /// </summary>
    public enum EFractialRound
    {
        None,
        NumberOfDecimals,
        FR_MAX
    }
}
