namespace VALLAREX.Localization.Resources
{
    /// <summary>
    /// Marks the report texts in Reporter.resx, embedded as VALLAREX.Localization.Resources.Reporter.
    /// The pages read them with new ResourceManager(typeof(Reporter).FullName, typeof(Reporter).Assembly).
    /// </summary>
    public class Reporter
    {
        private Reporter()
        {
        }
    }
}
