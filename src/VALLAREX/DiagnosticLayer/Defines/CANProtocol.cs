namespace VALLAREX.DiagnosticLayer.Defines
{
    /// <summary>The CAN protocol a unit's message monitoring is configured for.</summary>
    public enum CANProtocol
    {
        UNKNOWN = 0,
        CAN_C250kB,
        P29,
        PQ31
    }
}
