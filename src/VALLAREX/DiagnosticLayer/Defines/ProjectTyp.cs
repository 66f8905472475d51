namespace VALLAREX.DiagnosticLayer.Defines
{
    /// <summary>
    /// The family (project) of a control unit; it decides which report pages are made for it.
    /// </summary>
    public enum ProjectTyp
    {
        none = 0,
        DIWA5_UDS,
        DIWA5_UDS_H,
        DIWA3_KWP_IK_E310,
        DIWA3_K_KWP_IK_E200,
        DIWA3_B_Hybrid,
        Viab,
        Retarder
    }
}
