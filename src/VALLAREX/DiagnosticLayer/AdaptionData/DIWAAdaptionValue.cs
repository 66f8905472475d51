namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>One adapted pressure and how it is rated.</summary>
    public class DIWAAdaptionValue
    {
        public double Value { get; set; }

        public DIWAAdaptionStatus Status { get; set; } = DIWAAdaptionStatus.NotAvailable;
    }
}
