namespace VALLAREX.DiagnosticLayer.Defines
{
    /// <summary>
    /// The hardware of a control unit; together with ProjectTyp it selects the event
    /// descriptions that apply to it.
    /// </summary>
    public enum ECUHardwareTyp
    {
        Transmission,
        ECU_DIWA_5,
        DIWA6_UDS_ECU,
        KWP_DIWA3_E300,
        KWP_DIWA3_E310,
        kwpdiwahybrid,
        Kessler_C5_RetClip
    }
}
