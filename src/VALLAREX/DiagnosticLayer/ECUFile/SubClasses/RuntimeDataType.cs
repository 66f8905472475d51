namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// What the values of a runtime data field hold: counts per class or times per class. The
    /// pages of the families name the two kinds differently; each name below stands for one of
    /// them (counts: Klassenzähler, RuntimeTypeValue, X_Decimal, Integer, rdX; times:
    /// AbsoluteTimeValue, RuntimeTypeTime, X_Time, rdZ, Float).
    /// </summary>
    public enum RuntimeDataType
    {
        Klassenzähler = 0,
        RuntimeTypeValue = Klassenzähler,
        X_Decimal = Klassenzähler,
        Integer = Klassenzähler,
        rdX = Klassenzähler,
        AbsoluteTimeValue = 1,
        RuntimeTypeTime = AbsoluteTimeValue,
        X_Time = AbsoluteTimeValue,
        rdZ = AbsoluteTimeValue,
        Float = AbsoluteTimeValue
    }
}
