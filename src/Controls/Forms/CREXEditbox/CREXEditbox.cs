/*
 * Declares edit box control states and fractional rounding steps, with rounding values from -2 to
 * 8.
 */
namespace REX.Controls.Forms.CREXEditbox
{
    /// <summary>
    /// eOK is the first member and so the default state.
    /// </summary>
    public enum EControlState
    {
        eOK,
        eEMPTY,
        eFORMAT,
        eRANGE_MAX,
        eRANGE_MIN,
        eUNKNOWN
    }
    public enum EFractialRound
    {
        /// <summary>
        /// From 0 to 8 each value is the power of two in its name, so ROUNDING_1_8 is 3 because 2^3
        /// = 8.
        /// </summary>
        ROUNDING_12 = -2,
        ROUNDING_6 = -1,
        ROUNDING_1 = 0,
        ROUNDING_1_2 = 1,
        ROUNDING_1_4 = 2,
        ROUNDING_1_8 = 3,
        ROUNDING_1_16 = 4,
        ROUNDING_1_32 = 5,
        ROUNDING_1_64 = 6,
        ROUNDING_1_128 = 7,
        ROUNDING_1_256 = 8,
    }
}
