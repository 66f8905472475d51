namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// Where the SP selection pin of the unit is wired: open, to ground or to +24 V. The pages
    /// of the families name the same positions differently; each other name stands for one of
    /// the three.
    /// </summary>
    public enum DIWASPPosition
    {
        Open = 0,
        OPEN = Open,
        SPOpen = Open,
        dwaspOpen = Open,
        e_Open = Open,
        GND = 1,
        Ground = GND,
        SPGND = GND,
        dwaspGnd = GND,
        e_Gnd = GND,
        V24 = 2,
        P24V = V24,
        PossitiveVoltage = V24,
        SPV24 = V24,
        dwaspV24 = V24,
        e_24V = V24
    }
}
