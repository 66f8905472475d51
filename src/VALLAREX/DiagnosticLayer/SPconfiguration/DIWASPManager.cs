namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// Reads the SP configuration (DIWASPConfiguration) from a unit's answers. Each family adds
    /// the overload for its own SID data in DIWASPManager.&lt;Family&gt;.cs
    /// (GetDIWASPConfiguration, GetSPConfigurationUDS).
    /// </summary>
    public partial class DIWASPManager
    {
    }
}
