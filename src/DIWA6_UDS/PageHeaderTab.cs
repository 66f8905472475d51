namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// Texts of one page header: the labels (b...) and values (v...) of the info table, the page
    /// title with its anchor and image, and the help link. Filled by
    /// ReportPageHeaderGenerator.GetHeaderTab.
    /// </summary>
    public struct PageHeaderTab
    {
        public string bDate;
        public string bTime;
        public string bUser;
        public string bVersion;
        public string bSoftware;
        public string bDataset;
        public string bFile;
        public string bPath;

        public string vDate;
        public string vTime;
        public string vUser;
        public string vVersion;
        public string vSoftware;
        public string vDataset;
        public string vFile;
        public string vPath;

        public string MainTitle;
        public string MainAnker;
        public string MainTitleImageSource;
        public string HelpLinkRef;
        public string HelpLinkImageSource;
    }
}
