namespace VALLAREX.DiagnosticLayer.E200
{
    /// <summary>
    /// Gives the stored events of a unit with their descriptions (GetEventData). Each family
    /// adds the overload for its own events in EventDataManager.&lt;Family&gt;.cs.
    /// </summary>
    public partial class EventDataManager
    {
    }
}
