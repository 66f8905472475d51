using System;
using System.Drawing;
using VALLAREX.DiagnosticLayer.DIWAServiceReport.SubClasses;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    /// <summary>
    /// State of one part of a unit's service data (vehicle, specific parameters, adaption, event
    /// memory) as the vehicle list shows it.
    /// </summary>
    public enum DIWAServiceReportDataState
    {
        SERVICE_REPORT_STATE_NOT_AVAILABLE,
        SERVICE_REPORT_STATE_OK,
        SERVICE_REPORT_STATE_WARNING,
        SERVICE_REPORT_STATE_ERROR,
        Warning = SERVICE_REPORT_STATE_WARNING,
        Error = SERVICE_REPORT_STATE_ERROR
    }

    /// <summary>
    /// Rating of one classification value against its limit.
    /// </summary>
    public enum STATE
    {
        UNDEFINED,
        NA,
        OK,
        WARNING,
        ERROR,
        OOS
    }

    /// <summary>
    /// Driving cycle of the SORT classification. The fleet pages name the cycles without and the
    /// delta pages with the "Zyklus" suffix; both name the same values.
    /// </summary>
    public enum SortZyklus
    {
        NoValue,
        HeavyUrban,
        LightUrban,
        SubUrban,
        InterCity,
        UnknownZyklus = NoValue,
        HeavyUrbanZyklus = HeavyUrban,
        LightUrbanZyklus = LightUrban,
        SubUrbanZyklus = SubUrban,
        InterCityZyklus = InterCity
    }

    /// <summary>
    /// The service data of one unit (or the average or the difference of units) that the fleet
    /// and delta service pages show. Filled by ServiceReportManager.GetServiceReportData for the
    /// family of the unit's ECU data.
    /// </summary>
    public class DIWAServiceReportData
    {
        public DIWAServiceReportData()
        {
            Workname = "";
            Software = "";
            FilenameECUFile = "";
            PathECUFile = "";
            Version = "";
            Dataset = "";
            User = "";
            ecuColor = Color.Transparent;
            ServiceReportKeyData = new ServiceReportKeyData();
            ServiceClassification = new ServiceClassification();
            ServiceRuntimeData = new ServiceRuntimeData();
            ServiceReportEventMem = new ServiceReportEventMem();
            ServiceReportSPConfiguration = new ServiceReportSPConfiguration();
        }

        /// <summary>true when the unit gave usable service data</summary>
        public bool DataIsValid { get; set; }
        /// <summary>name of the unit on the pages; a key of the pages' colour and name maps</summary>
        public string Workname { get; set; }
        public Color ecuColor { get; set; }
        public string Software { get; set; }
        /// <summary>upload date of the data</summary>
        public DateTime DateTime { get; set; }
        public string FilenameECUFile { get; set; }
        public string PathECUFile { get; set; }
        public string Version { get; set; }
        public string Dataset { get; set; }
        public string User { get; set; }

        public DIWAServiceReportDataState VehicleState { get; set; }
        public DIWAServiceReportDataState SpecificState { get; set; }
        public DIWAServiceReportDataState AdaptionState { get; set; }
        public DIWAServiceReportDataState EventMemState { get; set; }

        public bool SecurityShowKeyDataData { get; set; }
        public bool SecurityShowRuntimeData { get; set; }
        public bool SecurityShowAdaptionDataData { get; set; }
        public bool SecurityShowSpecificParametersTable { get; set; }
        public bool SecurityShowSpecificParametersTrafficLights { get; set; }

        /// <summary>the family's ECU data object the service data was taken from</summary>
        public object OriginalDataObject { get; set; }
        /// <summary>the family's adaption values (the pages cast it to the family's type)</summary>
        public object AdaptionData { get; set; }

        public ServiceReportKeyData ServiceReportKeyData { get; set; }
        public ServiceClassification ServiceClassification { get; set; }
        public ServiceRuntimeData ServiceRuntimeData { get; set; }
        public ServiceReportEventMem ServiceReportEventMem { get; set; }
        public ServiceReportSPConfiguration ServiceReportSPConfiguration { get; set; }
    }
}
