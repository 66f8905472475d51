/*
 * Builds the fleet service report as a set of HTML pages in the output folder. The constructor
 * sets the folder and image paths, creates empty name and colour maps, and chooses the runtime
 * text file from the configured language. CreateFleetPage first collects valid service data for
 * each unit. It gives each accepted unit a running number as its Workname and records that unit's
 * display name and colour in the shared maps. Then, for each report section, it builds the tab
 * bars and has WriteTabPages write one page per vehicle plus an overview page, before writing the
 * vehicle list and the main page. Each page needs strHTMLCodeHeader set just before it is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    public partial class ReportPageServiceReport : ReportPage
    {
        /// <summary>display names of the vehicles in list order (tab names, vehicle list)</summary>
        private List<string> TheDisplaynameInt;

        /// <summary>
        /// Constructor of class ReportPageServiceReport
        /// </summary>
        /// <param name="path">Path to HTML-Files output folder</param>
        public ReportPageServiceReport(string path)
        {
            strPathHTMLReport = path;
            // The images folder is only created later, in CreateFleetPage, before any page is
            // written.
            ImagesPath = Path.Combine(strPathHTMLReport, "ServiceImages");
            TheColorDictinary = new Dictionary<string, Color>();
            // CreateFleetPage adds to these collections and never clears them.
            TheDisplayname = new Dictionary<string, string>();
            TheDisplaynameInt = new List<string>();

            string language = Settings.Instance.AllSettings.ApplicationSets.ActualRtDescLanguage.ToString();
            // Any language other than "de", including an empty one, selects the English runtime
            // text file.
            if (language == "de")
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML);
            else
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML_EN);
        }

        /// <summary>
        /// Create web-pages: the fleet service report of the given units. Units without usable
        /// service data are left out and give PageDataError; a cancelled run stops early.
        /// </summary>
        public ReportPageResult CreateFleetPage(List<ReportingECUdata> ecuList, BackgroundWorker worker, bool MakeItInteractive)
        {
            // On cancellation this result is returned valid, with no PageState set.
            ReportPageResult result = new ReportPageResult();
            try
            {
                objPageHeaderGen = new ReportPageHeaderGenerator();
                strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceReport);
                Directory.CreateDirectory(ImagesPath);

                // service data of every unit; the workname is the vehicle number, which the tabs
                // and the vehicle list both use in their ids ("Vehicle<n>SRid")
                ServiceReportManager srm = new ServiceReportManager();
                List<DIWAServiceReportData> ServiceFleetDataList = new List<DIWAServiceReportData>();
                bool someUnitsWithoutData = false;
                // Colours are indexed by the unit's position in ecuList, not by its accepted
                // number. A skipped unit therefore still uses up one palette entry.
                Color[] colors = ecuList.Count > 5 ? GetFullColorArray(ecuList.Count, new List<Color>()) : GetColorArray(ecuList.Count);
                for (int i = 0; i < ecuList.Count; i++)
                {
                    if (worker.CancellationPending)
                    {
                        result.ResultIsValid = true;
                        return result;
                    }
                    DIWAServiceReportData data = srm.GetServiceReportData(ecuList[i].ECU);
                    // Units with no data or invalid data only set the flag. They get no number, no
                    // page and no progress step.
                    if (data == null || !data.DataIsValid)
                    {
                        someUnitsWithoutData = true;
                        continue;
                    }
                    // The number counts only accepted units. If the first of three units is
                    // invalid, the second gets "1" and the third gets "2", which matches the
                    // "Vehicle<i+1>" file names that WriteTabPages builds from list positions.
                    int nr = ServiceFleetDataList.Count + 1;
                    data.Workname = nr.ToString();
                    data.FilenameECUFile = ecuList[i].Filename;
                    // Transparent means no colour was chosen, so the palette colour is used.
                    data.ecuColor = ecuList[i].Color != Color.Transparent ? ecuList[i].Color : colors[i];
                    // Without a display name, the "SR_Vehicle" text is used with the accepted
                    // number, for example "<SR_Vehicle> 2".
                    string name = string.IsNullOrEmpty(ecuList[i].DisplayName) ? rm.GetString("SR_Vehicle") + " " + nr.ToString() : ecuList[i].DisplayName;
                    TheDisplayname[data.Workname] = name;
                    TheDisplaynameInt.Add(name);
                    TheColorDictinary[data.Workname] = data.ecuColor;
                    ServiceFleetDataList.Add(data);
                    // Progress runs from 4 to 44 using integer division. With 4 units, after the
                    // second unit it is 4 + 40*2/4 = 24.
                    worker.ReportProgress(4 + 40 * (i + 1) / ecuList.Count);
                }

                // the vehicle pages and the overview page of every tab, in the tabs' order
                string[] tabsKey = CreateMinorTabPage(ServiceReportPage.KeyData, ServiceFleetDataList, MakeItInteractive);
                // The overview HTML is built before WriteTabPages runs, while the vehicle lambda
                // is called once per vehicle, in list order.
                WriteTabPages(ResourceReportFilenames.FilenamePageServiceReportKeyData, tabsKey, ServiceFleetDataList,
                    data => GetHTMLCodeKeyDataFleet(new List<DIWAServiceReportData> { data }, false, null),
                    GetHTMLCodeKeyDataFleet(ServiceFleetDataList, MakeItInteractive, null));
                // Cancellation is checked only after the key data, runtime and service sections,
                // so the adaption and event sections always finish once started.
                if (worker.CancellationPending) { result.ResultIsValid = true; return result; }
                worker.ReportProgress(55);

                string[] tabsRuntime = CreateMinorTabPage(ServiceReportPage.RuntimeData, ServiceFleetDataList, MakeItInteractive);
                WriteTabPages(ResourceReportFilenames.FilenamePageServiceReportRuntimeData, tabsRuntime, ServiceFleetDataList,
                    data => GetHTMLCodeRuntimeDataTab(data, worker),
                    GetHTMLCodeRuntimeDataOverview(ServiceFleetDataList, MakeItInteractive));
                if (worker.CancellationPending) { result.ResultIsValid = true; return result; }
                worker.ReportProgress(70);

                string[] tabsAdaption = CreateMinorTabPage(ServiceReportPage.AdaptionData, ServiceFleetDataList, MakeItInteractive);
                // The adaption overview page gets only its tab bar, because its content is empty.
                WriteTabPages(ResourceReportFilenames.FilenamePageServiceAdaptionData, tabsAdaption, ServiceFleetDataList,
                    data => GetHTMLCodeSingleAdaptionDataTab(data, worker), "");
                worker.ReportProgress(80);

                string[] tabsEvent = CreateMinorTabPage(ServiceReportPage.EventData, ServiceFleetDataList, MakeItInteractive);
                // The lambda captures and increments eventNr, so vehicle event pages get 1, 2, 3…
                // in list order.
                int eventNr = 0;
                WriteTabPages(ResourceReportFilenames.FilenamePageServiceEventMemData, tabsEvent, ServiceFleetDataList,
                    data => GetHTMLCodeSingleEventDataTab(data, ++eventNr, worker),
                    GetHTMLCodeEventDataFleet(ServiceFleetDataList, MakeItInteractive));
                worker.ReportProgress(88);

                string[] tabsService = CreateMinorTabPage(ServiceReportPage.ServiceData, ServiceFleetDataList, MakeItInteractive);
                WriteTabPages(ResourceReportFilenames.FilenamePageServiceService, tabsService, ServiceFleetDataList,
                    data => GetHTMLCodeSingleServiceDataTab(data, worker),
                    GetHTMLCodeServiceDataFleet(ServiceFleetDataList, MakeItInteractive));
                if (worker.CancellationPending) { result.ResultIsValid = true; return result; }
                worker.ReportProgress(95);

                // The vehicle list is written after all section pages.
                CreateVehicleList(ServiceFleetDataList, MakeItInteractive);

                // the main page: header of all vehicles and their basis data
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(ServiceFleetDataList);
                strHTMLCodeContent = GetHTMLCodeBasisData(ServiceFleetDataList, MakeItInteractive, null);
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, string.Empty, JSEndCodeForHeader);
                worker.ReportProgress(100);

                result.ResultIsValid = true;
                // A run in which some units were skipped still writes pages for the rest, but
                // reports PageDataError.
                result.PageState = someUnitsWithoutData ? ReportPageState.PageDataError : ReportPageState.PageOK;
                return result;
            }
            catch (Exception exception)
            {
                // Any exception ends the run. Pages already written stay on disk, and the result
                // is invalid with PageIOError.
                objLogger.Log(exception);
                result.PageState = ReportPageState.PageIOError;
                result.Message = exception.Message;
                result.ResultIsValid = false;
                return result;
            }
        }

        /// <summary>
        /// Writes "Vehicle&lt;n&gt;_&lt;page&gt;" for every vehicle and "Overview_&lt;page&gt;", each
        /// with its tab bar (one bar only when there is at most one vehicle).
        /// </summary>
        private void WriteTabPages(string pageFileName, string[] tabs, List<DIWAServiceReportData> ServiceFleetDataList,
            Func<DIWAServiceReportData, string> vehicleContent, string overviewContent)
        {
            for (int i = 0; i < ServiceFleetDataList.Count; i++)
            {
                // strHTMLCodeHeader is shared, so it must be set right before each WriteHTMLPage
                // call.
                strHTMLCodeHeader = objPageHeaderGen.GetSignleHeaderHTMLTab(ServiceFleetDataList[i]);
                // A missing or short tab array leaves that page without a tab bar.
                string tab = tabs != null && tabs.Length > i ? tabs[i] : "";
                // For the first vehicle and page name X, the file is "Vehicle1_X".
                WriteHTMLPage(Path.Combine(strPathHTMLReport, "Vehicle" + (i + 1).ToString() + "_" + pageFileName),
                    tab + vehicleContent(ServiceFleetDataList[i]), string.Empty, JSEndCodeForHeader);
            }
            // The overview page uses an empty header rather than a vehicle header.
            strHTMLCodeHeader = objPageHeaderGen.GetEmptyHeaderHTMLTab();
            string overviewTab = tabs != null && tabs.Length > ServiceFleetDataList.Count ? tabs[ServiceFleetDataList.Count] : "";
            WriteHTMLPage(Path.Combine(strPathHTMLReport, "Overview_" + pageFileName), overviewTab + overviewContent, string.Empty, JSEndCodeForHeader);
        }
    }
}
