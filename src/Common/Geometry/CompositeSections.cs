/*
 * Declares section shape kinds and analysis modes, with zero as the default of each.
 */
namespace REX.Common.Geometry
{
    public enum REXSectionType
    {
        /// <summary>
        /// NULL is zero, so an unset REXSectionType reads as NULL.
        /// </summary>
        NULL = 0,
        RECTANGLE = 2,
        L_SECTION = 3,
        T_SECTION = 4,
        I_SECTION = 5,
        TRAPEZIUM = 6,
        CIRCLE = 7,
        C_SECTION = 8,
        TT_SECTION = 9,
        OTHER = 10,

        Z_SECTION = 11,
        NP_SECTION = 12,
        C2_SECTION = 13,
        C4_SECTION = 14,
    }
    
    public enum REXAnalizeType
    {
        /// <summary>
        /// ONLY_LINE is zero and so is the default analysis mode.
        /// </summary>
        ONLY_LINE = 0,
        WITH_PROBABLE_ARC = 1
    }
}
