namespace VALLAREX.BasicApplicationLayer.Settings
{
    /// <summary>
    /// The settings of the application, held in memory. The defaults let a report run on any
    /// machine: English, every page selected, every event priority shown. The host, the example
    /// and the tests change them through the public setters.
    /// </summary>
    public class Settings
    {
        private static readonly Settings instance = new Settings();

        private Settings()
        {
            AllSettings = new AllSettings();
        }

        /// <summary>The settings of this application.</summary>
        public static Settings Instance
        {
            get { return instance; }
        }

        public AllSettings AllSettings { get; set; }
    }

    /// <summary>
    /// All settings, grouped by topic.
    /// </summary>
    public class AllSettings
    {
        public ApplicationSets ApplicationSets { get; set; } = new ApplicationSets();
        public ReportingSets ReportingSets { get; set; } = new ReportingSets();
    }

    /// <summary>
    /// Languages and unit system of the application.
    /// </summary>
    public class ApplicationSets
    {
        /// <summary>Language of the user interface and of the report texts.</summary>
        public LanguageCodesControl ActualControlLanguage { get; set; } = LanguageCodesControl.en;

        /// <summary>Language of the runtime data descriptions.</summary>
        public LanguageCodesDescription ActualRtDescLanguage { get; set; } = LanguageCodesDescription.en;

        /// <summary>Language of the help and trouble-shooting pages.</summary>
        public LanguageCodesDescription ActualHelpDescLanguage { get; set; } = LanguageCodesDescription.en;

        /// <summary>Unit system the report values are shown in.</summary>
        public VALLAREX.BasicApplicationLayer.Units Unit { get; set; } = Units.SI;
    }

    /// <summary>
    /// What the reports contain.
    /// </summary>
    public class ReportingSets
    {
        public SelectedPages SelectedPages { get; set; } = new SelectedPages();

        /// <summary>Event priorities shown in the event memory pages.</summary>
        public CustomeEventMemory EventMemoryFilter { get; set; } = new CustomeEventMemory();

        /// <summary>First page of the event memory.</summary>
        public EventMemoryStartpage EMstartPage { get; set; } = EventMemoryStartpage.General;

        /// <summary>Shows the runtime data reserved for supervisors.</summary>
        public bool RuntimeDataSupervisorMode { get; set; }

        /// <summary>Marks temperature jumps in the service reports.</summary>
        public bool TemperaturesSupervisorMode { get; set; }

        public bool RuntimeDataShowValueSum { get; set; } = true;
        public bool RuntimeDataShowPercentSum { get; set; } = true;
        public bool RuntimeDataShowPercentRel { get; set; } = true;
        public bool RuntimeDataShowPercentAbs { get; set; } = true;
        public bool RuntimeDataShowValueRaw { get; set; } = true;

        /// <summary>Shows the scaling table on the identification page.</summary>
        public bool ShowScalingTable { get; set; } = true;

        /// <summary>Report folders not used for this many days are deleted.</summary>
        public int DaysBeforeReportDeleting { get; set; } = 30;
    }

    /// <summary>
    /// The pages a report contains.
    /// </summary>
    public class SelectedPages
    {
        public bool Overview { get; set; } = true;
        public bool Ident { get; set; } = true;
        public bool Event { get; set; } = true;
        public bool Keydata { get; set; } = true;
        public bool Runtime { get; set; } = true;
        public bool Service { get; set; } = true;
        public bool ServiceReport { get; set; } = true;
        public bool Stoptimes { get; set; } = true;
        public bool History { get; set; } = true;
        public bool Adaption { get; set; } = true;
        public bool Configuration { get; set; } = true;
        public bool Dataset { get; set; } = true;
        public bool EOL { get; set; } = true;
        public bool LIDs { get; set; } = true;
        public bool Scourcer { get; set; } = true;
        public bool SORT { get; set; } = true;
        public bool MirrorMemory { get; set; } = true;
    }

    /// <summary>
    /// The event priorities (1 to 8) shown in the event memory pages.
    /// </summary>
    public class CustomeEventMemory
    {
        public bool Prio1 { get; set; } = true;
        public bool Prio2 { get; set; } = true;
        public bool Prio3 { get; set; } = true;
        public bool Prio4 { get; set; } = true;
        public bool Prio5 { get; set; } = true;
        public bool Prio6 { get; set; } = true;
        public bool Prio7 { get; set; } = true;
        public bool Prio8 { get; set; } = true;
    }

    /// <summary>
    /// First page of the event memory.
    /// </summary>
    public enum EventMemoryStartpage
    {
        General,
        OnlyErrors,
        LongDescription,
        Protocol,
        Off,
    }

    /// <summary>
    /// The pages of a report. The page families name the same page in several ways; those names
    /// share one value.
    /// </summary>
    public enum ReportContentPages
    {
        None,
        Overview,
        Identification,
        EventMemory,
        Keydata,
        Runtime,
        ServiceData,
        ServiceReport,
        Stoptimes,
        History,
        Adaption,
        Configuration,
        Dataset,
        EOL,
        EOLDefault,
        LID,
        Scourcer,
        SORT,
        Downloads,
        CoverPage,

        PageOverview = Overview,
        Page_Overview = Overview,
        AllContent_Overview = Overview,

        Ident = Identification,
        IdentPage = Identification,
        PageIdentification = Identification,
        AllContent_Identification = Identification,
        EOL_Identification = Identification,

        Event = EventMemory,
        Events = EventMemory,
        EventMem = EventMemory,
        Evenmem = EventMemory,
        EM = EventMemory,
        ErrorMem = EventMemory,
        SCR038_EVENT_MEMORY = EventMemory,
        AllContent_EventMemory = EventMemory,
        Unterbrechungszaehler = EventMemory,
        TraceBuffer = EventMemory,

        KeyData = Keydata,
        PSTKeydata = Keydata,
        Measurment = Keydata,
        Indice = Keydata,

        RuntimeData = Runtime,
        Runtimes = Runtime,
        PSTRuntime = Runtime,
        DiagRuntime_UDS = Runtime,

        Service = ServiceData,
        Servicedata = ServiceData,
        Page01 = ServiceData,
        Diagnos = ServiceData,
        ECUHeader = ServiceData,

        ServReport = ServiceReport,
        ProcessHL = ServiceReport,

        StopTimes = Stoptimes,
        Stop = Stoptimes,
        PageStoptimes = Stoptimes,
        Times = Stoptimes,

        HistoryTrace = History,
        ContentHistoryTrace = History,
        Trace = History,

        Adaptation = Adaption,
        Adoption = Adaption,
        Page_Report_DIWA3_AdaptData = Adaption,
        PageDataDIWAAdaption = Adaption,
        Page11_Vocabulary = Adaption,

        Config = Configuration,
        InOutConfig = Configuration,
        IOConfig = Configuration,
        IOConfiguration = Configuration,
        PageConfiguration = Configuration,
        E200Parameter = Configuration,

        DataSet = Dataset,
        PSTDS = Dataset,
        EOLDatasets = Dataset,
        PAGE_DataSets = Dataset,

        Eol = EOL,
        EOLPage = EOL,
        EOLRegForm = EOL,
        EoLTest = EOL,
        EndOfLineProgramming = EOL,
        PageContentEOL = EOL,
        EOLConfig = EOL,

        LIDs = LID,
        LID0B = LID,
        LIDMapping = LID,
        LIDRegForm = LID,
        PSTLID = LID,
        Code = LID,
        DIWA_E310_PAGE_E = LID,
        ECUtest_Pages_LID0B = LID,

        Sourcer = Scourcer,
        PSTScourcer = Scourcer,
        ScourcerTable = Scourcer,
        CAN2 = Scourcer,
        Page14 = Scourcer,

        Sort = SORT,
        PSTSort = SORT,
        IOSORT = SORT,

        Download = Downloads,
    }
}
