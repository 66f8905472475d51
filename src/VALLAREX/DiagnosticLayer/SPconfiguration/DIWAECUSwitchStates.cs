namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// State of a switch input of a transmission control unit: off, on (active) or not
    /// available. The pages of the families name the same states differently; each other name
    /// stands for one of the three.
    /// </summary>
    public enum DIWAECUSwitchStates
    {
        Off = 0,
        On = 1,
        ON = On,
        on = On,
        SW_ON = On,
        dwaswON = On,
        Active = On,
        Activ = On,
        e_Active = On,
        NotAvailable = 2,
        NA = NotAvailable,
        SW_NOT_AVAILABLE = NotAvailable,
        dwaswInvalid = NotAvailable,
        invalid = NotAvailable
    }
}
