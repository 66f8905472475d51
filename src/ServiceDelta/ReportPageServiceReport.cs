/*
 *  Purpose: Report generation in HTML-Format
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.RuntimeData;
using static VALLAREX.DiagnosticLayer.ECUFile.ECUFileData.ECUFileDataUpload;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    /// <summary>
    /// Class for generating report reader pages (HTML-Pages) in HyperText Markup Language
    /// </summary>
    public partial class ReportPageServiceReport : ReportPage
    {
        #region Metode.

        //Image Path
        private string ImagesPath = "ServiceImages";
        /// <summary>
        /// Holds the XML reader for the reporter runtime texts. The constructor opens it from the
        /// German or the English file, depending on the configured language.
        /// </summary>
        private XMLReader xmlTextaccessBDaxels;

        /// <summary>
        /// Starts as a bare file name. CreateDeltaPage turns it into a full path inside the images
        /// folder of the output directory.
        /// </summary>
        private string FilenameImageSort = "Application.png";

        /// <summary>
        /// Like FilenameImageSort, this is a bare name that CreateDeltaPage combines with the
        /// images folder path.
        /// </summary>
        private string FilenameImageG4analysis = "G4Analysis.png";

        private int RunID = 0;

        /// <summary>
        /// Constructor of class ReportPageServiceReport
        /// </summary>
        /// <param name="path">Path to HTML-Files output folder</param>
        public ReportPageServiceReport(string path)
        {
            // Base output folder. Every page path and link in this class is combined with it or
            // made relative to it, including the main page, the Vehicle1_/Vehicle2_ pages, the
            // Overview_ pages and the images folder.
            strPathHTMLReport = path;

            // Localized strings for tab captions, default vehicle names and the no-report message
            // come from this manager through SR_ keys.
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            // The configured runtime description language is compared as its string form. Only the
            // exact value "de" selects the German XML file.
            string language = Settings.Instance.AllSettings.ApplicationSets.ActualRtDescLanguage.ToString();
            // Any other language, including one with no translation of its own, falls back to the
            // English runtime XML.
            if (language == "de")
            {
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML);
            }
            else
            {
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML_EN);
            }                        
        }

        /// <summary>
        /// Create web-page: service report delta display of two ECUs
        /// </summary>
        /// <param name="ecuA">ECU-Data 1</param>
        /// <param name="ecuB">ECU-Data 2</param>
        /// <param name="worker">Background worker for progress reporting</param>
        /// <returns>ReportPageResult, result object with state and message</returns>
        public ReportPageResult CreateDeltaPage(ECU ecuA, ECU ecuB, Color ColorA, Color ColorB, Color ColorDelta, string DisplayNameA, string DisplayNameB, string DisplayNameDelta, BackgroundWorker worker)
        {
            // Exceptions from path building, directory creation or page writing are turned into an
            // error result instead of being thrown. Exceptions inside CreateServiceDeltaContent
            // are already caught there and never reach this handler.
            try
            {
                // A new header generator is created for each call. CreateServiceDeltaContent uses
                // it for the vehicle and delta sub-page headers, so it must exist before that
                // call.
                objPageHeaderGen = new ReportPageHeaderGenerator();

                // The main service report page goes straight into the output folder. Its file name
                // matches the first major tab link, so the "SR_SpecPara" tab leads back to this
                // page.
                strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceReport);

                // The images folder name becomes a path below the output folder. The two image
                // file names are then combined with that path.
                ImagesPath = Path.Combine(strPathHTMLReport, ImagesPath);
                // Directory.CreateDirectory also succeeds when the folder already exists, so
                // repeated report runs into the same folder do not fail here.
                Directory.CreateDirectory(ImagesPath);
                FilenameImageSort = Path.Combine(ImagesPath, FilenameImageSort);
                FilenameImageG4analysis = Path.Combine(ImagesPath, FilenameImageG4analysis);


                // Progress starts at 4 percent. CreateServiceDeltaContent reports 4 again and then
                // raises it in steps up to 90, before this method finishes with 100.
                worker.ReportProgress(4);
                // Fills strHTMLCodeContent and writes all vehicle and delta sub-pages. It has to
                // run before the main page is written, because the main page writes that content
                // field.
                CreateServiceDeltaContent(ecuA, ecuB, ColorA, ColorB, ColorDelta, DisplayNameA, DisplayNameB, DisplayNameDelta, worker);
                 
                // The inherited header field is set to the empty tab header before the main page
                // is written.
                strHTMLCodeHeader = objPageHeaderGen.GetEmptyHeaderHTMLTab();
                // The main page gets the major tab control plus the basis delta table. If no
                // comparable data was found or an error occurred, it gets the no-report message
                // instead. Either way the page is written.
                this.WriteHTMLPage(strFilenamePage, strHTMLCodeContent, string.Empty, JSEndCodeForHeader);
                worker.ReportProgress(100);
                // The success result sets only ResultIsValid. PageState and Message keep whatever
                // defaults ReportPageResult has.
                ReportPageResult result = new ReportPageResult();
                result.ResultIsValid = true;
                return result;
            }
            catch (Exception exception)
            {
                // The exception is logged, and the caller receives PageIOError with the exception
                // message and ResultIsValid false.
                objLogger.Log(exception);
                ReportPageResult result = new ReportPageResult();
                result.PageState = ReportPageState.PageIOError;
                result.Message = exception.Message.ToString();
                result.ResultIsValid = false;
                return result;                
            }     
        }

        private void CreateServiceDeltaContent(ECU ecuA, ECU ecuB, Color ColorA, Color ColorB, Color ColorDelta, string DisplayNameA, string DisplayNameB, string DisplayNameDelta, BackgroundWorker worker)
        {
            try
            {
                // These three names are assigned when a comparison is possible. The sub-page files
                // themselves are written from separately built paths further down.
                string filenamekeydata = "";
                string filenameruntimdata = "";
                string filenameadaptiondata = "";
                // data1/data2 hold the service report of each vehicle, and dataD holds the
                // computed delta. All stay null when no matching valid ECU file is found.
                DIWAServiceReportData data1 = null;
                DIWAServiceReportData data2 = null;
                DIWAServiceReportData dataD = null;
                DIWAKeyFigues keyDataECU1 = null;
                DIWAKeyFigues keyDataECU2 = null;
                Dictionary<int, RuntimeDataField> RuntimeDataECU1 = null;
                Dictionary<int, RuntimeDataField> RuntimeDataECU2 = null;
                // These are set only for E200 files, which provide no key figures or runtime
                // fields. For E200 files the delta is computed from the files themselves.
                KWP_DIWA3_E200_ECUFile ecu3_1 = null;
                KWP_DIWA3_E200_ECUFile ecu3_2 = null;
                // One manager serves both vehicles and the delta calculation.
                ServiceReportManager srm = new ServiceReportManager();


                worker.ReportProgress(4);
                // A null ECU object skips the first block entirely. data1 then stays null and the
                // no-report message is produced.
                object obj = ecuA.Object;
                // first ECU
                if (obj != null)
                {
                    #region ecu6

                    // The check compares exact types, so an instance of a derived class matches
                    // none of the five branches and leaves everything null. At most one branch can
                    // match per ECU.
                    if (obj.GetType() == typeof(UDS_DIWA6_ECUFile))
                    {
                        UDS_DIWA6_ECUFile ecu6 = obj as UDS_DIWA6_ECUFile;
                        // An ECU file whose DataIsValid is false contributes nothing. The
                        // comparison condition below then fails and the no-report message is
                        // shown.
                        if (ecu6.DataIsValid)
                        {
                            data1 = srm.GetServiceReportData(ecu6);

                            // A new key-figure manager is created per branch. The key figures and
                            // the runtime data fields are both needed by the delta calculation for
                            // non-E200 files.
                            KeyFigureManager keym = new KeyFigureManager();
                            keyDataECU1 = keym.GetDIWAKeyFigures(ecu6);
                            RuntimeDataECU1 = ecu6.RuntimeData.DataFields;
                        }
                    }

                    #endregion ecu6

                    #region ecu5

                    // DIWA5 files supply the same three inputs as DIWA6: service report, key
                    // figures and runtime fields.
                    if (obj.GetType() == typeof(KWP_DIWA5_ECUFile))
                    {
                        KWP_DIWA5_ECUFile ecu5 = obj as KWP_DIWA5_ECUFile;
                        if (ecu5.DataIsValid)
                        {
                            data1 = srm.GetServiceReportData(ecu5);

                            KeyFigureManager keym = new KeyFigureManager();
                            keyDataECU1 = keym.GetDIWAKeyFigures(ecu5);
                            RuntimeDataECU1 = ecu5.RuntimeData.DataFields;
                            
                        }
                    }

                    #endregion ecu5

                    #region ecu5H

                    // The 5H variant is handled exactly like DIWA5.
                    if (obj.GetType() == typeof(KWP_DIWA5H_ECUFile))
                    {
                        KWP_DIWA5H_ECUFile ecu5H = obj as KWP_DIWA5H_ECUFile;
                        if (ecu5H.DataIsValid)
                        {
                            data1 = srm.GetServiceReportData(ecu5H);

                            KeyFigureManager keym = new KeyFigureManager();
                            keyDataECU1 = keym.GetDIWAKeyFigures(ecu5H);
                            RuntimeDataECU1 = ecu5H.RuntimeData.DataFields;

                        }
                    }

                    #endregion ecu5H

                    #region ecu3_310

                    // The E310 variant of DIWA3 provides key figures and runtime fields, unlike
                    // E200 below.
                    if (obj.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                    {
                        KWP_DIWA3_E310_ECUFile ecu3_310 = obj as KWP_DIWA3_E310_ECUFile;
                        if (ecu3_310.DataIsValid)
                        {
                            data1 = srm.GetServiceReportData(ecu3_310);

                            KeyFigureManager keym = new KeyFigureManager();
                            keyDataECU1 = keym.GetDIWAKeyFigures(ecu3_310);
                            RuntimeDataECU1 = ecu3_310.RuntimeData.DataFields;
                        }
                    }

                    #endregion ecu3_310

                    #region ecu3

                    // E200 files only yield the service report. The file itself is kept in ecu3_1
                    // so the file-based GetDeltaData overload can be used.
                    if (obj.GetType() == typeof(KWP_DIWA3_E200_ECUFile))
                    {
                        KWP_DIWA3_E200_ECUFile ecu3 = obj as KWP_DIWA3_E200_ECUFile;
                        if (ecu3.DataIsValid)
                        {
                            // keyDataECU1 and RuntimeDataECU1 stay null for E200, so this vehicle
                            // can only be compared with another E200 file.
                            data1 = srm.GetServiceReportData(ecu3);
                            ecu3_1 = ecu3;
                        }
                    }
                    #endregion ecu3
                    
                }

                // second ECU
                obj = ecuB.Object;
                // The second ECU goes through the same type dispatch and fills the *2 variables.
                if (obj != null)
                {
                    #region ecu6

                    if (obj.GetType() == typeof(UDS_DIWA6_ECUFile))
                    {
                        UDS_DIWA6_ECUFile ecu6 = obj as UDS_DIWA6_ECUFile;
                        if (ecu6.DataIsValid)
                        {
                            // Fills data2, keyDataECU2 and RuntimeDataECU2, the counterparts of
                            // the first ECU's DIWA6 values.
                            data2 = srm.GetServiceReportData(ecu6);

                            KeyFigureManager keym = new KeyFigureManager();
                            keyDataECU2 = keym.GetDIWAKeyFigures(ecu6);
                            RuntimeDataECU2 = ecu6.RuntimeData.DataFields;
                        }
                    }

                    #endregion ecu6

                    #region ecu5

                    if (obj.GetType() == typeof(KWP_DIWA5_ECUFile))
                    {
                        KWP_DIWA5_ECUFile ecu5 = obj as KWP_DIWA5_ECUFile;
                        if (ecu5.DataIsValid)
                        {
                            // This is the DIWA5 counterpart for the second vehicle.
                            data2 = srm.GetServiceReportData(ecu5);

                            KeyFigureManager keym = new KeyFigureManager();
                            keyDataECU2 = keym.GetDIWAKeyFigures(ecu5);
                            RuntimeDataECU2 = ecu5.RuntimeData.DataFields;
                        }
                    }

                    #endregion ecu5

                    #region ecu5H

                    if (obj.GetType() == typeof(KWP_DIWA5H_ECUFile))
                    {
                        KWP_DIWA5H_ECUFile ecu5H = obj as KWP_DIWA5H_ECUFile;
                        if (ecu5H.DataIsValid)
                        {
                            // This is the DIWA5H counterpart for the second vehicle.
                            data2 = srm.GetServiceReportData(ecu5H);

                            KeyFigureManager keym = new KeyFigureManager();
                            keyDataECU2 = keym.GetDIWAKeyFigures(ecu5H);
                            RuntimeDataECU2 = ecu5H.RuntimeData.DataFields;
                        }
                    }

                    #endregion ecu5H

                    #region ecu3_310

                    if (obj.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                    {
                        KWP_DIWA3_E310_ECUFile ecu3_310 = obj as KWP_DIWA3_E310_ECUFile;
                        if (ecu3_310.DataIsValid)
                        {
                            // This is the E310 counterpart for the second vehicle.
                            data2 = srm.GetServiceReportData(ecu3_310);

                            KeyFigureManager keym = new KeyFigureManager();
                            keyDataECU2 = keym.GetDIWAKeyFigures(ecu3_310);
                            RuntimeDataECU2 = ecu3_310.RuntimeData.DataFields;
                        }
                    }

                    #endregion ecu3_310

                    #region ecu3

                    if (obj.GetType() == typeof(KWP_DIWA3_E200_ECUFile))
                    {
                        KWP_DIWA3_E200_ECUFile ecu3 = obj as KWP_DIWA3_E200_ECUFile;
                        if (ecu3.DataIsValid)
                        {
                            // For the second vehicle the E200 file is kept in ecu3_2, and it has
                            // no key figures or runtime fields.
                            data2 = srm.GetServiceReportData(ecu3);
                            ecu3_2 = ecu3;
                        }
                    }
                    #endregion ecu3
                }

                // A comparison needs both service reports plus either two E200 files or key
                // figures and runtime data for both vehicles. Example: an E200 file against a
                // DIWA6 file sets ecu3_1 but leaves ecu3_2 and keyDataECU1 null, so both
                // alternatives fail and the no-report message is shown.
                if (data1 != null && data2 != null && (
                    ((ecu3_2 != null && ecu3_1 != null))
                    || (keyDataECU1 != null && keyDataECU2 != null && RuntimeDataECU1 != null && RuntimeDataECU2 !=null)
                    ))
                {
                    // If ecu3_1 is null, the condition above can only have passed through the
                    // key-figure alternative. The else branch is therefore reached only when both
                    // files are E200.
                    if (ecu3_1 == null)
                    {
                        // The vehicles are ordered by raw total mileage, lower first. Example: A
                        // at 120000 and B at 80000 are swapped, so data1 is B. Equal mileage keeps
                        // the given order.
                        if (data1.ServiceReportKeyData.TotalMileage.RawValue >data2.ServiceReportKeyData.TotalMileage.RawValue )
                        {
                            DIWAServiceReportData temp = data1;
                            // Key figures, runtime fields, color and display name are swapped
                            // together with the report, so each vehicle's inputs stay aligned
                            // after reordering.
                            Dictionary<int, RuntimeDataField> tempdic = RuntimeDataECU1;
                            DIWAKeyFigues tempk = keyDataECU1;
                            Color tempc = ColorA;
                            string temps = DisplayNameA;

                            data1 = data2;
                            keyDataECU1 = keyDataECU2;
                            RuntimeDataECU1 = RuntimeDataECU2;
                            DisplayNameA=DisplayNameB;
                            ColorA = ColorB;

                            data2 = temp;
                            keyDataECU2 = tempk;
                            RuntimeDataECU2 = tempdic;
                            ColorB = tempc;
                            DisplayNameB=temps;
                        }

                        // Delta from the two service reports together with their key figures and
                        // runtime fields, always passed lower-mileage vehicle first.
                        dataD = srm.GetDeltaData(data1, data2, keyDataECU1, keyDataECU2, RuntimeDataECU1, RuntimeDataECU2);
                    }
                    else
                    {
                        // E200 pairs are ordered by mileage the same way. Here the E200 files are
                        // swapped instead of key figures and runtime fields.
                        if (data1.ServiceReportKeyData.TotalMileage.RawValue > data2.ServiceReportKeyData.TotalMileage.RawValue)
                        {
                            DIWAServiceReportData temp = data1;
                            KWP_DIWA3_E200_ECUFile tempe =ecu3_1;
                            Color tempc = ColorA;
                            string temps = DisplayNameA;

                            data1 = data2;
                            ecu3_1 = ecu3_2;
                            DisplayNameA = DisplayNameB;
                            ColorA = ColorB;

                            data2 = temp;
                            ecu3_2 = tempe;
                            ColorB = tempc;
                            DisplayNameB = temps;
                        }
                        // The file-based overload computes the E200 delta from the two files, in
                        // mileage order.
                        dataD = srm.GetDeltaData(ecu3_1,ecu3_2);
                    }

                    // Display name for delta
                    if (DisplayNameA != null && DisplayNameA != string.Empty) data1.Workname = DisplayNameA;
                    else data1.Workname = rm.GetString("SR_Vehicle") + " " + rm.GetString("SR_Old");

                    // A null or empty name falls back to localized defaults. After the mileage
                    // ordering, data1 is labeled as the old vehicle and data2 as the new one.
                    if (DisplayNameB != null && DisplayNameB != string.Empty) data2.Workname = DisplayNameB;
                    else data2.Workname = rm.GetString("SR_Vehicle") + " " + rm.GetString("SR_New");

                    if (DisplayNameDelta != null && DisplayNameDelta != string.Empty) dataD.Workname = DisplayNameDelta;
                    else dataD.Workname = rm.GetString("SR_Vehicle") + " " + rm.GetString("SR_Delta");

                    // Display color for delta
                    if (ColorA != Color.Transparent) data1.ecuColor = ColorA;
                    // Color.Transparent means that no color was chosen. The data object then keeps
                    // its existing ecuColor, which the runtime tabs use later.
                    if (ColorB != Color.Transparent) data2.ecuColor = ColorB;
                    if (ColorDelta != Color.Transparent) dataD.ecuColor = ColorDelta;

                    // Reports 5 percent progress.
                    worker.ReportProgress(5);

                    filenamekeydata = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceReportKeyData);
                    filenameruntimdata = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceReportRuntimeData);
                    filenameadaptiondata = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceAdaptionData);

                    #region MajorTabPage

                    // These four tabs form the tab bar of the main page. Apart from the main page
                    // link, the tabs point to the Vehicle1_ sub-pages.
                    HTMLTabPage ht1 = new HTMLTabPage();
                    ht1.Name = rm.GetString("SR_SpecPara");
                    ht1.Link = ResourceReportFilenames.FilenamePageServiceReport;
                    HTMLTabPage ht2 = new HTMLTabPage();
                    ht2.Name = rm.GetString("SR_Keys");
                    ht2.Link = "Vehicle1_" + ResourceReportFilenames.FilenamePageServiceReportKeyData;
                    HTMLTabPage ht3 = new HTMLTabPage();
                    ht3.Name = rm.GetString("SR_RTime");
                    ht3.Link = "Vehicle1_" + ResourceReportFilenames.FilenamePageServiceReportRuntimeData;
                    HTMLTabPage ht4 = new HTMLTabPage();
                    ht4.Name = rm.GetString("SR_Adapt");
                    ht4.Link = "Vehicle1_" + ResourceReportFilenames.FilenamePageServiceAdaptionData;
                    List<HTMLTabPage> lst = new List<HTMLTabPage>();


                    // The SpecPara tab is marked current because this tab bar is shown on the main
                    // page itself.
                    ht1.Current = true;
                    ht2.Current = false;
                    ht3.Current = false;
                    ht4.Current = false;
                    lst.Add(ht1);
                    // The SpecPara tab is always listed. The other three appear only when the
                    // matching security flag of data1 is set. These are the flags of the
                    // lower-mileage vehicle after ordering, and they apply to all pages.
                    if (data1.SecurityShowKeyDataData == true) lst.Add(ht2);
                    if (data1.SecurityShowRuntimeData == true) lst.Add(ht3);
                    if (data1.SecurityShowAdaptionDataData == true) lst.Add(ht4);

                    // The tab control is rendered to a string now, so clearing and reusing lst
                    // later does not change the main page.
                    strHTMLCodeContent = HTMLWriter.TabControl(lst).ToString();

                    #endregion MajorTabPage

                    worker.ReportProgress(7);

                    #region MinorTabPage

                    // Each array holds the minor tab code per page. Index 0 is used for vehicle 1,
                    // 1 for vehicle 2 and 2 for the delta pages. The arrays are built once and
                    // shared by all pages of the same kind.
                    string[] strCodeContentA = CreateMinorTabPageDelta(ServiceReportPage.KeyData,data1.Workname,data2.Workname,dataD.Workname);
                    string[] strCodeContentB = CreateMinorTabPageDelta(ServiceReportPage.RuntimeData, data1.Workname, data2.Workname,dataD.Workname);
                    string[] strCodeContentC = CreateMinorTabPageDelta(ServiceReportPage.AdaptionData, data1.Workname, data2.Workname, dataD.Workname);
                    // Minor tab creation moves progress to 8, and the vehicle loop begins at 10.
                    worker.ReportProgress(8);

                    #endregion MinorTabPage

                    worker.ReportProgress(10);
                    // i is 1 for data1 and 2 for data2. It forms the "Vehicle1_"/"Vehicle2_" file
                    // prefix and selects strCodeContent*[i - 1].
                    for (int i = 1; i <= 2; i++)
                    {
                        #region MajorTabPage[i]

                        // New tab objects are made for each vehicle, so each vehicle's tab bar
                        // links to its own prefixed pages.
                        HTMLTabPage ht21 = new HTMLTabPage();
                        ht21.Name = rm.GetString("SR_SpecPara");
                        ht21.Link = ResourceReportFilenames.FilenamePageServiceReport;
                        HTMLTabPage ht22 = new HTMLTabPage();
                        ht22.Name = rm.GetString("SR_Keys");
                        ht22.Link = "Vehicle" + i.ToString() + "_" + ResourceReportFilenames.FilenamePageServiceReportKeyData;
                        HTMLTabPage ht23 = new HTMLTabPage();
                        ht23.Name = rm.GetString("SR_RTime");
                        ht23.Link = "Vehicle" + i.ToString() + "_" + ResourceReportFilenames.FilenamePageServiceReportRuntimeData;
                        HTMLTabPage ht24 = new HTMLTabPage();
                        ht24.Name = rm.GetString("SR_Adapt");
                        ht24.Link = "Vehicle" + i.ToString() + "_" + ResourceReportFilenames.FilenamePageServiceAdaptionData;
                        // The shared list is emptied before each page's tab bar is built. The main
                        // page bar was already rendered, so it is unaffected.
                        lst.Clear();
                        #endregion

                        #region Runtime

                        // Each sub-page marks its own tab as current: runtime here, then key data,
                        // then adaption data.
                        ht21.Current = false;
                        ht22.Current = false;
                        ht23.Current = true;
                        ht24.Current = false;
                        lst.Add(ht21);
                        if (data1.SecurityShowKeyDataData == true) lst.Add(ht22);
                        if (data1.SecurityShowRuntimeData == true)lst.Add(ht23);
                        if (data1.SecurityShowAdaptionDataData == true)lst.Add(ht24);
                        string strHTMLCodeContent21 = "";
                        if (i == 1)
                        {
                            // A vehicle page is made of the single-vehicle header, the tab bar,
                            // the minor tabs for this vehicle, and the runtime table drawn in that
                            // vehicle's ecuColor.
                            strHTMLCodeContent21 = objPageHeaderGen.GetSignleHeaderHTMLTab(data1) + HTMLWriter.TabControl(lst).ToString() + "<br>" + strCodeContentB[i - 1];
                            strHTMLCodeContent21 = strHTMLCodeContent21 + "<br>" + this.GetHTMLCodeRuntimeDataTab(data1, worker, data1.ecuColor);
                        }
                        else
                        {
                            strHTMLCodeContent21 = objPageHeaderGen.GetSignleHeaderHTMLTab(data2) + HTMLWriter.TabControl(lst).ToString() + "<br>" + strCodeContentB[i - 1];
                            strHTMLCodeContent21 = strHTMLCodeContent21 + "<br>" + this.GetHTMLCodeRuntimeDataTab(data2, worker, data2.ecuColor);
                        }

                        #endregion

                        #region KeyData

                        // The same tab set is rebuilt for the key data page, with the key tab
                        // current.
                        lst.Clear();
                        ht21.Current = false;
                        ht22.Current = true;
                        ht23.Current = false;
                        ht24.Current = false;
                        lst.Add(ht21);
                        if (data1.SecurityShowKeyDataData == true) lst.Add(ht22);
                        if (data1.SecurityShowRuntimeData == true) lst.Add(ht23);
                        if (data1.SecurityShowAdaptionDataData == true) lst.Add(ht24);

                        string strHTMLCodeContent22 = "";
                        if (i == 1)
                        {

                            // The key data page uses the minor tab code from strCodeContentA and
                            // the key data table of the selected vehicle.
                            strHTMLCodeContent22 = objPageHeaderGen.GetSignleHeaderHTMLTab(data1) + HTMLWriter.TabControl(lst).ToString() + "<br>" + strCodeContentA[i - 1];
                            strHTMLCodeContent22 = strHTMLCodeContent22 + "<br>" + this.GetHTMLCodeKeyDataTab(data1,worker);
                        }
                        else
                        {
                            strHTMLCodeContent22 = objPageHeaderGen.GetSignleHeaderHTMLTab(data2) + HTMLWriter.TabControl(lst).ToString() + "<br>" + strCodeContentA[i - 1];
                            strHTMLCodeContent22 = strHTMLCodeContent22 + "<br>" + this.GetHTMLCodeKeyDataTab(data2,worker);

                        }

                        #endregion

                        #region AdaptionData
                        // Same rebuild for the adaption data page, with the adaption tab current.
                        lst.Clear();
                        ht21.Current = false;
                        ht22.Current = false;
                        ht23.Current = false;
                        ht24.Current = true;
                        lst.Add(ht21);
                        if (data1.SecurityShowKeyDataData == true)lst.Add(ht22);
                        if (data1.SecurityShowRuntimeData == true) lst.Add(ht23);
                        if (data1.SecurityShowAdaptionDataData == true) lst.Add(ht24);

                        string strHTMLCodeContent23 = "";
                        if (i == 1)
                        {
                            // The adaption page uses strCodeContentC and the adaption table of the
                            // selected vehicle.
                            strHTMLCodeContent23 = objPageHeaderGen.GetSignleHeaderHTMLTab(data1) + HTMLWriter.TabControl(lst).ToString() + "<br>" + strCodeContentC[i - 1];
                            strHTMLCodeContent23 = strHTMLCodeContent23 + "<br>" + this.GetHTMLCodeAdaptionDataTab(data1,worker); 
                        }
                        else
                        {
                            strHTMLCodeContent23 = objPageHeaderGen.GetSignleHeaderHTMLTab(data2) + HTMLWriter.TabControl(lst).ToString() + "<br>" + strCodeContentC[i - 1];
                            strHTMLCodeContent23 = strHTMLCodeContent23 + "<br>" + this.GetHTMLCodeAdaptionDataTab(data2,worker);
                        }

                        #endregion
                        
                        // A page is written only if its tab is listed, so no link points to a
                        // missing file and no unlisted page is produced. All three pages are still
                        // built as strings.
                        if (data1.SecurityShowKeyDataData == true)
                        this.WriteHTMLPage(Path.Combine(strPathHTMLReport, "Vehicle" + i.ToString() + "_" + ResourceReportFilenames.FilenamePageServiceReportKeyData), strHTMLCodeContent22, "", JSEndCodeForHeader);
                        // Only runtime pages pass a script that calls CallAndDec(). The key and
                        // adaption pages pass an empty string.
                        if (data1.SecurityShowRuntimeData == true)
                        this.WriteHTMLPage(Path.Combine(strPathHTMLReport, "Vehicle" + i.ToString() + "_" + ResourceReportFilenames.FilenamePageServiceReportRuntimeData), strHTMLCodeContent21, "<script type='text/javascript'> CallAndDec(); </script>", JSEndCodeForHeader);
                        if (data1.SecurityShowAdaptionDataData == true)
                        this.WriteHTMLPage(Path.Combine(strPathHTMLReport, "Vehicle" + i.ToString() + "_" + ResourceReportFilenames.FilenamePageServiceAdaptionData), strHTMLCodeContent23, "", JSEndCodeForHeader);

                        // Progress rises to 35 after vehicle 1 and to 60 after vehicle 2.
                        worker.ReportProgress( 10 + (25 * i));
                    }

                    worker.ReportProgress(60);

                    #region Delta MajorTabPage

                    // The delta pages use the "Overview_" prefix. Like the vehicle pages, each of
                    // the three delta pages further down is written only if its security flag is
                    // set.
                    HTMLTabPage ht31 = new HTMLTabPage();
                    // The delta tab bar uses the same captions as the vehicle pages. The main page
                    // link stays unprefixed.
                    ht31.Name = rm.GetString("SR_SpecPara");
                    ht31.Link = ResourceReportFilenames.FilenamePageServiceReport;
                    HTMLTabPage ht32 = new HTMLTabPage();
                    ht32.Name = rm.GetString("SR_Keys");
                    ht32.Link = "Overview_" + ResourceReportFilenames.FilenamePageServiceReportKeyData;
                    HTMLTabPage ht33 = new HTMLTabPage();
                    ht33.Name = rm.GetString("SR_RTime");
                    ht33.Link = "Overview_" + ResourceReportFilenames.FilenamePageServiceReportRuntimeData;
                    HTMLTabPage ht34 = new HTMLTabPage();
                    ht34.Name = rm.GetString("SR_Adapt");
                    ht34.Link = "Overview_" + ResourceReportFilenames.FilenamePageServiceAdaptionData;
                    lst.Clear();

                    // The runtime tab is current because the delta runtime page is built first,
                    // just below.
                    ht31.Current = false;
                    ht32.Current = false;
                    ht33.Current = true;
                    ht34.Current = false;
                    lst.Add(ht31);
                    if (data1.SecurityShowKeyDataData == true) lst.Add(ht32);
                    if (data1.SecurityShowRuntimeData == true) lst.Add(ht33);
                    if (data1.SecurityShowAdaptionDataData == true) lst.Add(ht34);

                    #endregion Delta MajorTabPage

                   
                    #region CheckValuesD

                    List<DIWAServiceReportData> DeltaList = new List<DIWAServiceReportData>();
                    DeltaList.Add(dataD);

                    #endregion CheckValuesD

                    #region RunTimeDataD

                    // Delta pages use the empty header instead of a single-vehicle header and take
                    // the third minor tab entry.
                    string strHTMLCodeContentD32 = objPageHeaderGen.GetEmptyHeaderHTMLTab() + HTMLWriter.TabControl(lst).ToString() + "<br>" + strCodeContentB[2];
                    // The runtime table is drawn from the delta data in the delta color.
                    strHTMLCodeContentD32 = strHTMLCodeContentD32 + "<br>" + this.GetHTMLCodeRuntimeDataTab(dataD, worker, dataD.ecuColor);

                    #endregion RunTimeDataD

                    worker.ReportProgress(80);
                    #region KeyDataD

                    // The list is rebuilt with the key tab current for the delta key data page.
                    lst.Clear();
                    ht31.Current = false;
                    ht32.Current = true;
                    ht33.Current = false;
                    ht34.Current = false;
                    lst.Add(ht31);
                    if (data1.SecurityShowKeyDataData == true) lst.Add(ht32);
                    if (data1.SecurityShowRuntimeData == true) lst.Add(ht33);
                    if (data1.SecurityShowAdaptionDataData == true) lst.Add(ht34);
                    string strHTMLCodeContentD31 = objPageHeaderGen.GetEmptyHeaderHTMLTab() + HTMLWriter.TabControl(lst).ToString() + "<br>" + strCodeContentA[2];
                    // Unlike the vehicle pages, the delta key data table receives both vehicles
                    // and the delta, so it can show them side by side.
                    strHTMLCodeContentD31 = strHTMLCodeContentD31 + "<br>" + this.GetHTMLCodeKeyDataTabDelta(data1, data2, dataD);

                    #endregion KeyDataD

                    
                    #region AdaptionD

                    // The list is rebuilt with the adaption tab current for the delta adaption
                    // page.
                    lst.Clear();
                    ht31.Current = false;
                    ht32.Current = false;
                    ht33.Current = false;
                    ht34.Current = true;
                    lst.Add(ht31);
                    if (data1.SecurityShowKeyDataData == true) lst.Add(ht32);
                    if (data1.SecurityShowRuntimeData == true) lst.Add(ht33);
                    if (data1.SecurityShowAdaptionDataData == true) lst.Add(ht34);
                    string strHTMLCodeContentD33 = objPageHeaderGen.GetEmptyHeaderHTMLTab() + HTMLWriter.TabControl(lst).ToString() + "<br>" + strCodeContentC[2];
                    // The adaption delta table also receives all three data sets.
                    strHTMLCodeContentD33 = strHTMLCodeContentD33 + "<br>" + this.GetHTMLCodeAdaptionDataTabDelta(data1, data2, dataD);
                    worker.ReportProgress(90);

                    #endregion AdaptionD

                    // As with the vehicle pages, each Overview_ page is written only if its tab is
                    // listed in the bar.
                    if (data1.SecurityShowKeyDataData == true)
                    this.WriteHTMLPage(Path.Combine(strPathHTMLReport, "Overview_" + ResourceReportFilenames.FilenamePageServiceReportKeyData), strHTMLCodeContentD31, "", JSEndCodeForHeader);
                    if (data1.SecurityShowRuntimeData == true)
                    this.WriteHTMLPage(Path.Combine(strPathHTMLReport, "Overview_" + ResourceReportFilenames.FilenamePageServiceReportRuntimeData), strHTMLCodeContentD32, "<script type='text/javascript'> CallAndDec(); </script>", JSEndCodeForHeader);
                    if (data1.SecurityShowAdaptionDataData == true)
                    this.WriteHTMLPage(Path.Combine(strPathHTMLReport, "Overview_" + ResourceReportFilenames.FilenamePageServiceAdaptionData), strHTMLCodeContentD33, "", JSEndCodeForHeader);

                    // The basis delta table is appended below the major tab bar stored at 397.
                    // This completes the content that CreateDeltaPage writes as the main page.
                    strHTMLCodeContent = strHTMLCodeContent + "<br>" + this.GetHTMLCodeBasisDataDelta(data1, data2, dataD);
                }
                else
                {
                    // If no comparable pair was found, only the localized no-report message with
                    // the attention image is shown, and no sub-pages are written.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("SR_NoRep"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Regular).ToString();
                }
            }
            catch (Exception exception)
            {
                // Any content built so far is replaced by the no-report message. Sub-pages written
                // before the exception stay on disk. The exception is not passed to
                // CreateDeltaPage.
                objLogger.Log(exception);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("SR_NoRep"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Regular).ToString();
            }
        }
        #endregion Metode.

    }
}
