namespace Solvonex.Types
{
    /// <summary>
    /// A character a seven-segment digit shows: digits without and with a decimal point, the hexadecimal letters,
    /// minus, blank, the over-range marks and the separators (drawn narrow, between digits)
    /// </summary>
    public enum Segment7Character : int
    {
        /// <summary>
        /// ZeroNoDP to NineNoDP are 0 to 9, so a digit casts straight to its character.
        /// </summary>
        ZeroNoDP,
        OneNoDP,
        TwoNoDP,
        ThreeNoDP,
        FourNoDP,
        FiveNoDP,
        SixNoDP,
        SevenNoDP,
        EightNoDP,
        NineNoDP,
        /// <summary>
        /// Each digit with a point is its plain value plus 10. Example: SevenDP is 17.
        /// </summary>
        ZeroDP,
        OneDP,
        TwoDP,
        ThreeDP,
        FourDP,
        FiveDP,
        SixDP,
        SevenDP,
        EightDP,
        NineDP,
        /// <summary>
        /// LetterA is 20, so a hexadecimal digit from 10 to 15 maps to its value plus 10. Example:
        /// 11 becomes LetterB, 21.
        /// </summary>
        LetterA,
        LetterB,
        LetterC,
        LetterD,
        LetterE,
        LetterF,
        Minus,
        Blank,
        /// <summary>Below the range: "&lt;"</summary>
        LessThan,
        /// <summary>Above the range: "&gt;"</summary>
        GreaterThan,
        /// <summary>Colon, vertically centred</summary>
        Seperator0,
        /// <summary>Period</summary>
        Seperator3,

        // The names the controls give the zero, and the eight whose size is that of any digit
        Zero = ZeroNoDP,
        ch0 = ZeroNoDP,
        Number0 = ZeroNoDP,
        SEG7CHR_0 = ZeroNoDP,
        /// <summary>
        /// Size8 is EightNoDP, 8. The other four names above are all 0.
        /// </summary>
        Size8 = EightNoDP
    }
}
