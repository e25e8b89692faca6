namespace REX.DSteelConnGuss
{
    /// <summary>
    /// The bar group a page edits: the chords (bars 1 and 2), the diagonals (bars 3 and 5) or the
    /// post (bar 4).
    /// </summary>
    public enum DiagSections
    {
        flange,
        diag,
        post
    }
}
