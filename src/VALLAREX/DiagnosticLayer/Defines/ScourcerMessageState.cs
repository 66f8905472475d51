namespace VALLAREX.DiagnosticLayer.Defines
{
    /// <summary>
    /// State of a message a control unit receives from another unit: received as expected (OK),
    /// partly (Mixed) or not (NotOK). The pages of the families name the same states
    /// differently; each other name stands for one of the three.
    /// </summary>
    public enum ScourcerMessageState
    {
        NotOK = 0,
        OK = 1,
        Ok = OK,
        GoodState = OK,
        Mixed = 2,
        Mix = Mixed,
        WarningState = Mixed
    }
}
