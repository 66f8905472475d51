namespace VALLAREX.DiagnosticLayer.Defines
{
    /// <summary>
    /// Kind of a control unit's answer to a request: none, positive or negative. The pages name
    /// the positive answer differently (Positive, Answer_Positive, Response).
    /// </summary>
    public enum ResponseTyp
    {
        NoResponse = 0,
        Positive = 1,
        Answer_Positive = Positive,
        Response = Positive,
        Negative = 2
    }
}
