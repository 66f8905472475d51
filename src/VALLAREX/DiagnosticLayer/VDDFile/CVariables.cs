namespace VALLAREX.DiagnosticLayer.VDDFile
{
    /// <summary>
    /// Type of a data set variable: unsigned or signed, 8, 16 or 32 bits. The pages of the
    /// families name the same types differently; each other name stands for one of the six.
    /// </summary>
    public enum CVariables
    {
        U08 = 0,
        enU8 = U08,
        Bol = U08,
        Byte = U08,
        U16 = 1,
        enU16 = U16,
        Int = U16,
        Word = U16,
        U32 = 2,
        enU32 = U32,
        Long = U32,
        DWord = U32,
        S08 = 3,
        enS8 = S08,
        SByte = S08,
        Bit = S08,
        S16 = 4,
        enS16 = S16,
        Sint = S16,
        Int16 = S16,
        S32 = 5,
        enS32 = S32,
        SLong = S32,
        Int32 = S32
    }
}
