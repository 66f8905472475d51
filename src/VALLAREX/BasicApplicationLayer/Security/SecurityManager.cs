// Stand-in for the sign-in and user-rights service of the diagnosis tool, which is not part of
// this repository. It answers for a standard signed-in user: every report page and report entry
// is granted; the internal, expert and developer entries are not, and IsZenririxDeveloper is false.
using System.Collections.Generic;

namespace VALLAREX.BasicApplicationLayer.Security
{
    /// <summary>
    /// Answers which report entries the signed-in user may see (stand-in, see the top of the file).
    /// </summary>
    public class SecurityManager
    {
        // Entries reserved for internal, expert and developer users.
        private static readonly HashSet<ALADINReportingService> NotGranted = new HashSet<ALADINReportingService>
        {
            ALADINReportingService.IsZenririxDeveloperMode,
            ALADINReportingService.InternInfo,
            ALADINReportingService.InternalInformation,
            ALADINReportingService.EM_InternInfo,
            ALADINReportingService.HtmlReportInternnInfoEventMem,
            ALADINReportingService.REPORT_EVENT_MEMORY_INTERN_INFO,
            ALADINReportingService.INTERNE_INFORMATIONEN__EM,
            ALADINReportingService.MENU_UDS_REPORT_DIWA6_INTERNAL,
            ALADINReportingService.UseExpertFunctions,
            ALADINReportingService.DiagnosisReport_TrafficLights,
            ALADINReportingService.IDX_REPORT_SHOW_TRAFFICLIGHTS,
            ALADINReportingService.AdvancedReports,
            ALADINReportingService.RIO_E400ECUDataExtraction,
            ALADINReportingService.REP_IP_SYSTEMISOLATION_EXCHANGE,
        };

        /// <summary>True when the signed-in user may use the entry.</summary>
        public bool AccessReportingService(ALADINReportingService service)
        {
            return !NotGranted.Contains(service);
        }

        /// <summary>True for the maker's developers; a standard user is not one.</summary>
        public bool IsZenririxDeveloper
        {
            get { return false; }
        }
    }
}
