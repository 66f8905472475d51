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
        Retarder,
        Bus,
        DIWA,
        DIWA_5,
        DIWA3,
        DIWA3E2,
        DIWA3_BusDBox,
        DIWA3_DT11_04,
        DIWA5,
        DIWA5H,
        P1E_DIWA5H,
        DIWA6,
        Diwa6_UDS,
        UDS_DIWA6,
        L3F,
        GEN1200E300,
        Projekt_NC4,
        Smartbox,
        WCScan,
        WTEC_P_ang_x,
        e_WTEC_P_standard
    }
}
