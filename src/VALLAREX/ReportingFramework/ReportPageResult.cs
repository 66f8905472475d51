namespace VALLAREX.ReportingFramework.Pages
{
    /// <summary>
    /// The outcome of writing one report page.
    /// </summary>
    public class ReportPageResult
    {
        public bool ResultIsValid { get; set; }
        public ReportPageState PageState { get; set; }
        public string Message { get; set; }
    }
}
