/*
 * Turns diagnostic ECU data, BDS data and prepared comparison data into HTML report folders, and
 * returns a ReportResult that rolls per-ECU states up into per-upload and whole-file states.
 * CreateReport reads an ECU file, counts its valid ECUs, and sends each one through
 * CreatECUReport. CreatECUReport picks a type-specific builder by the ECU's Typ, and that builder
 * writes its pages into a folder from CreateReportsFolders. The BDS, fleet, difference and
 * driving-analysis entry points each build one folder with a fixed page sequence. All folder names
 * share the Process_ prefix and the instance's FolderCounter, and the constructor purges stale
 * folders first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.BDSFile;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using System.IO;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.ApplicationInformation;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Settings;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using VALLAREX.ReportingFramework.Pages;
using System.Drawing;
using VALLAREX.BasicApplicationLayer.Defines;
using System.Windows.Forms;

namespace VALLAREX.ReportingFramework
{
    /// <summary>
    /// Entry point for report generation. One instance keeps a running folder counter, so report
    /// folders created through the same instance get increasing numbers. Every public method
    /// catches its own exceptions and reports failure through the returned ReportResult rather than
    /// by throwing. The one exception to this is the cancellation path of the fleet report, which
    /// returns null.
    /// </summary>
    public class Report
    {
        #region GeneralFields

        /// <summary>
        /// Supplies the current process ID that CreateReportsFolders puts into every folder name,
        /// so that several running processes write to distinct folders.
        /// </summary>
        private CApplicationInformation objAppInfo;
        /// <summary>
        /// Shared sink for every exception caught in this class. The public methods log here and
        /// then return an Error result, so the log is the only place where the exception details
        /// survive.
        /// </summary>
        private Logger objLogger;
        /// <summary>
        /// Prefix of every report folder name. CreateReportsFolders builds names from it and
        /// DeleteOldReports selects folders for deletion by it. If the two stop agreeing, existing
        /// folders are no longer cleaned up.
        /// </summary>
        private string strFolderTempReport = "Process_";
        /// <summary>
        /// Message placed in the fresh result that each public method's catch block returns after
        /// an exception has been logged.
        /// </summary>
        private string strTXTUnexcpectedError = "Unerwarteter Fehler in Report-Erzeugung. Für weitere Informationen bitte Log-File prüfen.";
        /// <summary>
        /// Message used by CreateReport whenever the file yields no usable ECU data or none of its
        /// valid ECUs produced a report.
        /// </summary>
        private string strTXTFaultyECUFile = "ECU file faulty! No ECU Data available";
        /// <summary>
        /// Message used when only part of the ECUs produced a report. It is set both on individual
        /// uploads and on the overall result of CreateReport.
        /// </summary>
        private string strTXTFaultyECUUploads = "Mindestens ein Report konnte nicht erzeugt werden";
        /// <summary>
        /// Message given to an ECU whose own data is flagged invalid, either before any builder
        /// runs or when the typed object inside it is invalid.
        /// </summary>
        private string strTXTFaultyECU = "ECU Daten sind ungültig!";
        /// <summary>
        /// Message used whenever CreateReportsFolders returned the not-available sentinel instead
        /// of a usable folder path.
        /// </summary>
        private string strTXTFaultyPath = "IO Fehler! Der Report Ordner konnte nicht erstellt werden!";
        /// <summary>
        /// Message used when the fleet list is null. The difference and driving-analysis reports
        /// use it as well when one of their required ECUs is null.
        /// </summary>
        private string strTXTFaultyFleetList = "Die ECU Liste ist ungültig!";
        /// <summary>
        /// Set by the fleet report when its service page reports a data error. It is also assigned
        /// to the overall result message on every successful fleet run.
        /// </summary>
        private string strTXTFaultyECUServiceData = "Mindestens eine ECU enthält keine gültigen Service Report Daten!";

        /// <summary>
        /// Candidate number for the next report folder. It only grows: CreateReportsFolders
        /// increments it past every folder that already exists and never resets it, so it persists
        /// across all calls on this instance.
        /// </summary>
        private int FolderCounter = 1;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructing a Report has side effects: it reads the application settings and file
        /// mapping, and it deletes expired report folders from disk.
        /// </summary>
        public Report()
        {
            // Created before DeleteOldReports runs so that the logger is ready if the cleanup
            // throws.
            objAppInfo = new CApplicationInformation();
            objLogger = new VALLAREX.BasicApplicationLayer.IO.Logging.Logger();

            // Runs on every construction, so stale folders are removed before this instance
            // creates any new ones. Cleanup failures are logged and do not prevent construction.
            DeleteOldReports();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Create a report for the given filename. The result contains further informations about the results of the report generating process. 
        /// This function supports ecufiles and service archives. 
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        public ReportResult CreateReport(string filename, BackgroundWorker worker)
        {
            // The whole method runs inside one try block. Any exception from reading or building
            // is logged and turned into an Error result carrying the unexpected-error message.
            // That result has no BasicFilename and no UploadList entries.
            try
            {
                // Result for the normal path. State, Message and UploadList are filled in by one
                // of the branches below before it is returned.
                ReportResult result = new ReportResult();

                // Only the file name is kept, without its directory. For example,
                // C:\data\bus12.ecu becomes bus12.ecu.
                result.BasicFilename = Path.GetFileName(filename).ToString();

                // The worker is dereferenced here without a null check, so a null worker ends in
                // the catch block with an Error result.
                worker.ReportProgress(0);

                //decrypt, decompress and read the file...

                ECUfileManager EFM = new ECUfileManager(filename);

                // The manager was built from the filename on the preceding line. The data it
                // returns is checked for null and for its own validity flag before anything else
                // is read from it.
                ECUFileData tmpECUFileData = EFM.GetECUData();

                // An invalid or missing ECUFileData skips all report generation and falls through
                // to the error branch at the end, which clears UploadList.
                if (tmpECUFileData != null && tmpECUFileData.DataIsValid)
                {
                    // A file without uploads is treated like a faulty file: same message, Error
                    // state and a null UploadList.
                    if (tmpECUFileData.ECUFileDataUploads != null && tmpECUFileData.ECUFileDataUploads.Count > 0)
                    {
                        // First pass counts only valid ECUs in valid, non-empty uploads. This
                        // total is the target for the final success comparison and the denominator
                        // of the progress text. For example, two uploads with three and two ECUs,
                        // one of them invalid, give numberOfReports = 4.
                        int numberOfReports = 0;

                        foreach (ECUFileData.ECUFileDataUpload upload in tmpECUFileData.ECUFileDataUploads)
                        {
                            if (upload.ECUList != null && upload.ECUList.Count > 0 && upload.DataIsValid)
                            {
                                foreach (ECUFileData.ECUFileDataUpload.ECU singleECU in upload.ECUList)
                                {
                                    if (singleECU.DataIsValid)
                                    {
                                        numberOfReports++;
                                    }
                                }
                            }
                        }

                        // If no ECU qualified in the first pass, no folders are created and the
                        // else branch reports the whole file as faulty.
                        if (numberOfReports > 0)
                        {
                            // A new list is created here only. Every other branch of this method
                            // leaves UploadList null.
                            result.UploadList = new List<ReportResult.ReportUploadResult>();

                            // One-based running index passed to each builder for the progress text
                            // ECU n of m. It advances for every ECU of a qualifying upload, valid
                            // or not.
                            int currentReportCount = 1;

                            // Counts, across the whole file, the ECUs whose builder returned OK or
                            // Warning. It is compared with numberOfReports at the end.
                            int successCount = 0;

                            foreach (ECUFileData.ECUFileDataUpload upload in tmpECUFileData.ECUFileDataUploads)
                            {
                                // Per-upload success count. It decides this upload's state
                                // together with numberOfECUsinUpload.
                                int uploadSuccessCount = 0;

                                // Stays 0 for uploads that fail the filter below. Such uploads add
                                // no entry to UploadList.
                                int numberOfECUsinUpload = 0;

                                // Same filter as in the counting pass, so both passes agree on
                                // which uploads contribute reports.
                                if (upload.ECUList != null && upload.ECUList.Count > 0 && upload.DataIsValid)
                                {
                                    numberOfECUsinUpload = upload.ECUList.Count;

                                    ReportResult.ReportUploadResult resultUpload = new ReportResult.ReportUploadResult();

                                    // The upload entry takes its date from the upload, not from
                                    // the file.
                                    resultUpload.Date = upload.UploadDate;

                                    foreach (ECUFileData.ECUFileDataUpload.ECU singleECU in upload.ECUList)
                                    {
                                        // Each ECU of the upload gets an entry in
                                        // resultUpload.ECUList, whether or not a report is built
                                        // for it.
                                        ReportResult.ReportUploadResult.ReportECUResult resultECU = new ReportResult.ReportUploadResult.ReportECUResult();

                                        // Identification data is copied up front so that an
                                        // invalid ECU still appears in the result with its
                                        // operator, bus number and serial number. For valid ECUs
                                        // this object is replaced below by the builder's result,
                                        // which copies the same fields itself when its folder
                                        // could be created.
                                        resultECU.Betreiber = singleECU.Operator;
                                        resultECU.BusNumber = singleECU.BusNumber;
                                        resultECU.DataSet = singleECU.DataSet;
                                        resultECU.Date = singleECU.UploadDate;
                                        resultECU.ECUsrcAdr = singleECU.ECUsrcAdr;
                                        resultECU.HardwareTyp = singleECU.HardwareTyp;
                                        resultECU.Mileage = singleECU.Mileage;
                                        resultECU.NrOfEvents = singleECU.NrOfEvents;
                                        resultECU.OperatingHours = singleECU.OperatingHours;
                                        resultECU.ProjectTyp = singleECU.ProjectTyp;
                                        resultECU.SerialNumber = singleECU.SerialNumber;
                                        resultECU.Software = singleECU.Software;

                                        if (singleECU.DataIsValid)
                                        {
                                            // Delegates to the type dispatch, which creates a
                                            // folder and writes the pages. The returned object
                                            // replaces the pre-filled one.
                                            resultECU = CreatECUReport(singleECU, currentReportCount, numberOfReports, worker);

                                            // An Error result counts toward nothing and keeps no
                                            // source file. OK and Warning are handled alike: both
                                            // count as success, and both record the source file so
                                            // the caller can tell which file the report came from.
                                            if (resultECU.State == ReportingResultState.Error)
                                            {
                                                
                                            }
                                            else if (resultECU.State == ReportingResultState.Warning)
                                            {
                                                // Both counters move together. successCount decides
                                                // the file state and uploadSuccessCount decides this
                                                // upload's state.
                                                successCount++;
                                                uploadSuccessCount++;

                                                resultECU.OrginalECUFileList = new List<string>();
                                                resultECU.OrginalECUFileList.Add(filename);
                                            }
                                            else
                                            {
                                                // Same handling as the Warning branch: the ECU is
                                                // counted as success and its source file is
                                                // recorded.
                                                successCount++;
                                                uploadSuccessCount++;

                                                resultECU.OrginalECUFileList = new List<string>();
                                                resultECU.OrginalECUFileList.Add(filename);
                                            }
                                        }
                                        else
                                        {
                                            // Invalid ECUs get no folder and no pages, only the
                                            // pre-filled identification with an Error state.
                                            resultECU.State = ReportingResultState.Error;
                                            resultECU.Message = strTXTFaultyECU;
                                        }

                                        // Added after the branches so that every ECU of a
                                        // qualifying upload, whether it succeeded, failed or was
                                        // invalid, is listed in order.
                                        resultUpload.ECUList.Add(resultECU);

                                        // Incremented for every ECU of the upload, so progress
                                        // numbering follows list position.
                                        currentReportCount++;
                                    }

                                    // Upload state. With three ECUs: three successes give OK, one
                                    // or two give Warning, and none gives Error. Warning and Error
                                    // carry the same message.
                                    if (uploadSuccessCount > 0 && uploadSuccessCount == numberOfECUsinUpload)
                                    {
                                        resultUpload.State = ReportingResultState.OK;
                                    }
                                    else if (uploadSuccessCount > 0)
                                    {
                                        resultUpload.State = ReportingResultState.Warning;
                                        resultUpload.Message = strTXTFaultyECUUploads;
                                    }
                                    else
                                    {
                                        resultUpload.State = ReportingResultState.Error;
                                        resultUpload.Message = strTXTFaultyECUUploads;
                                    }

                                    // Only uploads that passed the filter are added, so UploadList
                                    // can hold fewer entries than the file has uploads.
                                    result.UploadList.Add(resultUpload);
                                }
                            }

                            // The overall date is the file's date. It is set only on this path;
                            // the error branches leave it unset.
                            result.Date = tmpECUFileData.Date;

                            // Overall state compares successes against valid ECUs only. With four
                            // valid ECUs and four successes the file is OK, even if an invalid ECU
                            // made its upload Warning. Three of four gives Warning, and zero gives
                            // Error with the faulty-file message.
                            if (successCount == numberOfReports)
                            {
                                result.State = ReportingResultState.OK;
                            }
                            else if (successCount < numberOfReports && successCount > 0)
                            {
                                result.State = ReportingResultState.Warning;
                                result.Message = strTXTFaultyECUUploads;
                            }
                            else
                            {
                                result.Message = strTXTFaultyECUFile;
                                result.State = ReportingResultState.Error;
                            }
                        }
                        else
                        {
                            // Reached when uploads exist but none contains a valid ECU. No folder
                            // is created.
                            result.Message = strTXTFaultyECUFile;
                            result.State = ReportingResultState.Error;
                            result.UploadList = null;
                        }
                    }
                    else
                    {
                        // Reached when the file data is valid but its upload list is null or
                        // empty.
                        result.Message = strTXTFaultyECUFile;
                        result.State = ReportingResultState.Error;
                        result.UploadList = null;
                    }
                }
                else
                {
                    // Reached when the manager returned null or data flagged invalid.
                    result.Message = strTXTFaultyECUFile;
                    result.State = ReportingResultState.Error;
                    result.UploadList = null;
                }

                return result;
            }
            catch (Exception ex)
            {
                // Logged first so that the exception details are kept. The caller only sees the
                // generic message.
                objLogger.Log(ex);

                ReportResult result = new ReportResult();
                result.State = ReportingResultState.Error;
                result.Message = strTXTUnexcpectedError;

                return result;
            }
        }

        /// <summary>
        /// Create a report for the given filename. The result contains further informations about the results of the report generating process. 
        /// This function supports bds files. 
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        public ReportResult CreateBDSReport(string filename, int iAxle, int rDyn, BackgroundWorker worker)
        {
            // Produces a single-folder report from one BDS file. Unlike the per-ECU builders, a
            // failing page here marks the result Error but does not stop the remaining pages, so
            // later pages are still attempted. When several pages fail, the last failure's message
            // is the one that remains.
            try
            {
                // Starts as OK with an empty message. Only folder failure or page failures change
                // that.
                ReportResult result = new ReportResult();
                ReportPageResult pageResult = new ReportPageResult();

                result.Message = "";
                result.State = ReportingResultState.OK;
                // Same file-name-only convention as CreateReport.
                result.BasicFilename = Path.GetFileName(filename).ToString();

                ////create folder for the report of the ECUs which are included in the bds file.
                string extractFolderName = CreateReportsFolders(111);

                // CreateReportsFolders signals failure with this sentinel instead of throwing, so
                // the comparison is the only guard before pages are written.
                if (extractFolderName != Constants.strNotAvailable)
                {
                    // The single ECU entry this method returns. It is wrapped into one upload at
                    // the end.
                    ReportResult.ReportUploadResult.ReportECUResult ecuResult = new ReportResult.ReportUploadResult.ReportECUResult();

                    ecuResult.Message = "";
                    ecuResult.ReportFilename = "";
                    ecuResult.State = ReportingResultState.OK;

                    // The BDS file itself is recorded as the source of this report.
                    ecuResult.OrginalECUFileList = new List<string>();
                    ecuResult.OrginalECUFileList.Add(filename);

                    //Lets create the report pages
                    //Start page
                    VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageStart(extractFolderName);
                    // The BDS-specific start page variant. It takes no ECU data.
                    pageResult = startpage.CreatePageForBDSView();

                    if (!pageResult.ResultIsValid)
                    {
                        ecuResult.State = ReportingResultState.Error;
                        ecuResult.Message = "Page creation error: start-page!";
                    }

                    // BDS reports count as one step, so the status text is always ECU 1 of 1.
                    ReportProgress(worker, 15, 1, 1);

                    //Content Page
                    VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageContent(extractFolderName);
                    // BDS list variant of the content page, built before any BDS data is read.
                    pageResult = page_Content.CreatePageForBDSList();

                    if (!pageResult.ResultIsValid)
                    {
                        ecuResult.State = ReportingResultState.Error;
                        ecuResult.Message = "Page creation error: content-page!";
                    }

                    ReportProgress(worker, 20, 1, 1);

                    //create an ECU file of DIWA3, variant 200, from the bds data ...
                    BDSfileManager bdsFM = new BDSfileManager(filename);

                    // Reading and decoding the file happens only after the first two pages exist.
                    // A failure here throws into the catch block, leaving those pages on disk.
                    KWP_DIWA3_E200_BDSFile bdsData = bdsFM.GetBDSData();

                    // The BDS data is repackaged as an E200 ECU object so that the E200 runtime,
                    // key data and service report pages can be reused unchanged.
                    KWP_DIWA3_E200_ECUFile fromBDS = new KWP_DIWA3_E200_ECUFile();

                    fromBDS.BasicFilename = bdsData.BasicFilename;
                    fromBDS.BasicPath = bdsData.BasicPath;
                    fromBDS.FullPath = bdsData.FullPath;
                    // Identification fields the BDS file does not provide are filled with n.a.
                    // placeholders, so pages that print them show that text.
                    fromBDS.Dataset = "n.a.";
                    fromBDS.Software = "n.a.";
                    fromBDS.ToolVersion = "n.a.";
                    fromBDS.Tool = "n.a.";
                    fromBDS.User = "n.a.";
                    // Empty sub-objects are created for event memory, adaption, GPS and
                    // identification so that the pages find non-null objects.
                    fromBDS.EventMemoryData = new KWP_DIWA3_E200_EcuEventDataField();
                    fromBDS.AdaptionData = new KWP_DIWA3_E200_ECUAdaptionDataField();
                    fromBDS.GPS = new GPScoordinates();
                    fromBDS.IdentificationData = new KWP_DIWA3_E200_EcuIdentDataField();

                    // Both the file and its runtime block must be valid. Otherwise fromBDS keeps
                    // the project type and validity that the E200 object starts with, and no
                    // runtime data or SmartBox info is attached.
                    if (bdsData.RuntimeData.DataIsValid && bdsData.DataIsValid)
                    {
                        fromBDS.ProjectTyp = ProjectTyp.DIWA3_K_KWP_IK_E200;

                        fromBDS.RuntimeData = new KWP_DIWA3_E200_EcuRuntimeDataField();
                        // The dictionary constructor copies the entries into a new dictionary.
                        // Adding or removing keys on the report object therefore does not change
                        // bdsData's dictionary. The values themselves are shared.
                        fromBDS.RuntimeData.DataFields = new Dictionary<int, E200_RuntimeField>(bdsData.RuntimeData.DataFields);
                        fromBDS.RuntimeData.DataIsValid = true;
                        fromBDS.DataIsValid = true;

                        // Axle and dynamic tyre radius come from the caller, not from the file,
                        // and are stored on the SmartBox info that the pages read.
                        fromBDS.SmartBoxInfoData = new SmartBoxInfo();
                        fromBDS.SmartBoxInfoData.Axle = iAxle;
                        fromBDS.SmartBoxInfoData.DynamicTyreRadius = rDyn;
                        fromBDS.DataIsValid = true;
                    }

                    ReportProgress(worker, 40, 1, 1); 

                    //Runtime Page
                    VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageRuntime page_Runtime = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageRuntime(extractFolderName);
                    // The runtime, key data and service report pages are called whether or not the
                    // validity gate above passed. On invalid data they receive fromBDS without
                    // runtime data.
                    pageResult = page_Runtime.CreatePage(fromBDS);

                    if (!pageResult.ResultIsValid)
                    {
                        ecuResult.State = ReportingResultState.Error;
                        ecuResult.Message = "Page creation error: Runtime-page!";
                    }

                    ReportProgress(worker, 60, 1, 1);


                    //Keydata Page
                    VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageKeydata page_KeyData = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageKeydata(extractFolderName);
                    pageResult = page_KeyData.CreatePage(fromBDS);

                    if (!pageResult.ResultIsValid)
                    {
                        ecuResult.State = ReportingResultState.Error;
                        ecuResult.Message = "Page creation error: Keydata-page!";
                    }

                    VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageServiceReport page_ServiceReport = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageServiceReport(extractFolderName);
                    pageResult = page_ServiceReport.CreatePage(fromBDS);

                    if (!pageResult.ResultIsValid)
                    {
                        ecuResult.State = ReportingResultState.Error;
                        ecuResult.Message = "Page creation error: ServiceReport-page!";
                    }

                    ReportProgress(worker, 80, 1, 1);

                    // The report is entered through start.htm inside the report folder. The caller
                    // opens that path.
                    string strEcuReportFilename = Path.Combine(extractFolderName, "start.htm");

                    ecuResult.ReportFilename = strEcuReportFilename;

                    // The single ECU result is wrapped into one upload, which copies its state and
                    // message.
                    ReportResult.ReportUploadResult UploadResult = new ReportResult.ReportUploadResult();
                    UploadResult.Date = ecuResult.Date;
                    UploadResult.ECUList.Add(ecuResult);
                    UploadResult.State = ecuResult.State;
                    UploadResult.Message = ecuResult.Message;

                    // Adds to the UploadList the ReportResult already carries. This method does
                    // not create that list itself.
                    result.UploadList.Add(UploadResult);
                    ReportProgress(worker, 100, 1, 1);
                }
                else
                {
                    // Without a folder no page is written, and UploadList gets no entry.
                    result.State = ReportingResultState.Error;
                    result.Message = strTXTFaultyPath;
                }
                
                return result;
            }
            catch (Exception ex)
            {
                // Logged, then returned as a fresh Error result without BasicFilename.
                objLogger.Log(ex);

                ReportResult result = new ReportResult();
                result.State = ReportingResultState.Error;
                result.Message = strTXTUnexcpectedError;

                return result;
            }
        }

        /// <summary>
        /// This function create the fleet service report for a given list of ecu data.
        /// </summary>
        /// <param name="ecuList"></param>
        /// <returns></returns>
        public ReportResult CreateServiceFleetReport(List<ReportingECUdata> ecuList, BackgroundWorker worker, bool MakeItInteractive, List<string> AccordingECUFiles)
        {
            //set interface language in this new thread!

            //This is necessary. Otherwise a report which is generated in a thread reports all months end words in english!
            SetUICulture();

            // Builds one folder containing start, content and fleet service pages. Any page
            // failure returns at once with Error. Cancellation between steps returns null instead
            // of a result, so callers must check for null before reading State.
            try
            {
                // Holds no date on the normal path; only the catch block sets Date.
                ReportResult result = new ReportResult();                

                //lets check if we have ecu data...
                if (ecuList != null)
                {
                    // Checked before the folder is created, so an early cancellation leaves
                    // nothing on disk. The worker is dereferenced here without a null check, so a
                    // null worker ends in the catch block.
                    if (worker.CancellationPending)
                        return null;

                    //create folder for this ecu
                    string strEcuFolderName = CreateReportsFolders(112);

                    // On folder failure the result is Error with the path message and no upload.
                    if (strEcuFolderName != Constants.strNotAvailable)
                    {

                        //Lets create the report pages
                        //Start page
                        ReportPageResult pageResult = new ReportPageResult();
                        VALLAREX.ReportingFramework.Pages.ServiceFleet.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.ServiceFleet.ReportPageStart(strEcuFolderName);
                        // Unlike the BDS report, a failed start page ends the method at once. The
                        // folder stays on disk without further pages.
                        pageResult = startpage.CreatePage();

                        if (!pageResult.ResultIsValid)
                        {
                            result.State = ReportingResultState.Error;
                            result.Message = "Page creation error: start-page!";
                            return result;
                        }

                        // Raw percentages 1 and 3 are reported without status text. The fleet page
                        // receives the worker and reports its own progress after this.
                        if (worker != null)
                            worker.ReportProgress(1);

                        // A cancellation here leaves a folder holding only the start page. Nothing
                        // in this method removes it.
                        if (worker.CancellationPending)
                            return null;

                        //Content Page
                        VALLAREX.ReportingFramework.Pages.ServiceFleet.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.ServiceFleet.ReportPageContent(strEcuFolderName);
                        pageResult = page_Content.CreatePage();

                        if (!pageResult.ResultIsValid)
                        {
                            result.State = ReportingResultState.Error;
                            result.Message = "Page creation error: content-page!";
                            return result;
                        }

                        if (worker != null)
                            worker.ReportProgress(3);

                        //service report                     
                        VALLAREX.ReportingFramework.Pages.ServiceFleet.ReportPageServiceReport page_ServiceReport = new VALLAREX.ReportingFramework.Pages.ServiceFleet.ReportPageServiceReport(strEcuFolderName);
                        // The fleet page receives the whole ECU list, the worker and the
                        // interactivity flag. The method waits for it to finish before checking
                        // cancellation again.
                        pageResult = page_ServiceReport.CreateFleetPage(ecuList,worker,MakeItInteractive);

                        if (!pageResult.ResultIsValid)
                        {
                            result.State = ReportingResultState.Error;
                            result.Message = "Page creation error: Service Fleet page!";
                            return result;
                        }

                        if (worker.CancellationPending)
                            return null;

                        // Entry file of the generated fleet report inside the new folder.
                        string strEcuReportFilename = Path.Combine(strEcuFolderName, "start.htm");

                        ReportResult.ReportUploadResult.ReportECUResult ecuResult = new ReportResult.ReportUploadResult.ReportECUResult();

                        // The caller's list object is stored as given, so later changes to that
                        // list show through in the result.
                        ecuResult.OrginalECUFileList = AccordingECUFiles;
                        ecuResult.ReportFilename = strEcuReportFilename;
                        ecuResult.State = ReportingResultState.OK;

                        // A page that completed but flagged a data problem downgrades the report
                        // to Warning instead of Error, and the report file is still returned.
                        if (pageResult.PageState == ReportPageState.PageDataError)
                        {
                            ecuResult.State = ReportingResultState.Warning;
                        }

                        // A last cancellation check. If it is pending here the pages are finished
                        // but the caller still gets null.
                        if (worker.CancellationPending)
                            return null;

                        // One upload with one ECU entry. The upload mirrors the ECU state, and the
                        // Warning message is attached only when the state is Warning.
                        ReportResult.ReportUploadResult uploadResult = new ReportResult.ReportUploadResult();
                        uploadResult.State = ecuResult.State;

                        uploadResult.ECUList.Add(ecuResult);
                        if (uploadResult.State == ReportingResultState.Warning)
                        {
                            uploadResult.Message = strTXTFaultyECUServiceData;
                        }

                        // The overall state is copied from the single upload.
                        result.State = uploadResult.State;
                        result.UploadList.Add(uploadResult);
                        result.Message = strTXTFaultyECUServiceData;
                    }
                    else
                    {
                        // No folder means no pages and no upload entry.
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyPath;
                    }
                }
                else
                {
                    // A null list is the only input rejected before any folder is created. An
                    // empty list still goes on to page creation.
                    result.Message = strTXTFaultyFleetList;
                    result.State = ReportingResultState.Error;
                }

                return result;
            }
            catch (Exception ex)
            {
                // Unlike CreateReport, the error result from this catch carries the current time
                // as its date.
                objLogger.Log(ex);

                ReportResult result = new ReportResult();
                result.Date = DateTime.Now;
                result.State = ReportingResultState.Error;
                result.Message = strTXTUnexcpectedError;

                return result;
            }
        }

        public ReportResult CreateServiceDifferenceReport(ECUFileData.ECUFileDataUpload.ECU ecuA, ECUFileData.ECUFileDataUpload.ECU ecuB, BackgroundWorker worker, List<string> AccordingECUFiles,
            Color ColorA, Color ColorB, Color ColorDelta, string DisplayNameA, string DisplayNameB, string DisplayNameDelta)
        {
            //This is necessary. Otherwise a report which is generated in a thread reports all months end words in english!
            SetUICulture();

            // Builds a three-page folder comparing two ECUs. Colours and display names for A, B
            // and the delta are passed through to the delta page unchanged. Any page failure
            // returns at once with Error. This method has no cancellation checks.
            try
            {
                ReportResult result = new ReportResult();  
                
                // Both ECUs must be present. If either is null, the result is Error with the
                // fleet-list message and no folder is created.
                if(ecuA != null && ecuB != null)
                {
                    //create folder for this ecu
                    string strEcuFolderName = CreateReportsFolders(113);
                  
                    // The sentinel check guards all page creation, as in the other entry points.
                    if (strEcuFolderName != Constants.strNotAvailable)
                    {

                        //Lets create the report pages
                        //Start page
                        ReportPageResult pageResult = new ReportPageResult();
                        VALLAREX.ReportingFramework.Pages.ServiceDelta.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.ServiceDelta.ReportPageStart(strEcuFolderName);
                        // Start and content pages come from the delta namespace and take no ECU
                        // data.
                        pageResult = startpage.CreatePage();

                        if (!pageResult.ResultIsValid)
                        {
                            result.State = ReportingResultState.Error;
                            result.Message = "Page creation error: start-page!";
                            return result;
                        }

                        // Progress is raw percentage only, with no status text. A null worker is
                        // allowed because both calls are null-checked.
                        if (worker != null)
                            worker.ReportProgress(1);

                        //Content Page
                        VALLAREX.ReportingFramework.Pages.ServiceDelta.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.ServiceDelta.ReportPageContent(strEcuFolderName);
                        pageResult = page_Content.CreatePage();

                        if (!pageResult.ResultIsValid)
                        {
                            result.State = ReportingResultState.Error;
                            result.Message = "Page creation error: content-page!";
                            return result;
                        }

                        if (worker != null)
                            worker.ReportProgress(3);

                        //service report                     
                        VALLAREX.ReportingFramework.Pages.ServiceDelta.ReportPageServiceReport page_ServiceReport = new VALLAREX.ReportingFramework.Pages.ServiceDelta.ReportPageServiceReport(strEcuFolderName);
                        // The single page that holds the comparison data. It also receives the
                        // worker and reports its own progress.
                        pageResult = page_ServiceReport.CreateDeltaPage(ecuA,ecuB, ColorA, ColorB, ColorDelta, DisplayNameA, DisplayNameB, DisplayNameDelta, worker);

                        if (!pageResult.ResultIsValid)
                        {
                            result.State = ReportingResultState.Error;
                            // The failure message names the fleet page although the failing page
                            // is the delta page; callers receive this text as it stands.
                            result.Message = "Page creation error: Service Fleet page!";
                            return result;
                        }

                        string strEcuReportFilename = Path.Combine(strEcuFolderName, "start.htm");

                        ReportResult.ReportUploadResult.ReportECUResult ecuResult = new ReportResult.ReportUploadResult.ReportECUResult();

                        // The caller's list is stored by reference as the source files of this
                        // report.
                        ecuResult.OrginalECUFileList = AccordingECUFiles;
                        ecuResult.ReportFilename = strEcuReportFilename;
                        // Success here is always OK. No Warning path exists for the difference
                        // report.
                        ecuResult.State = ReportingResultState.OK;
        
                        ReportResult.ReportUploadResult uploadResult = new ReportResult.ReportUploadResult();
                        uploadResult.State = ecuResult.State;

                        uploadResult.ECUList.Add(ecuResult);
                      
                        // The overall state comes from the single upload and no message is set on
                        // success.
                        result.State = uploadResult.State;
                        result.UploadList.Add(uploadResult);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyPath;
                    }
                }
                else
                {
                    // Uses the fleet-list message for a missing ECU.
                    result.Message = strTXTFaultyFleetList;
                    result.State = ReportingResultState.Error;
                }

                return result;
            }
            catch (Exception ex)
            {
                // The error result from this catch is dated now, matching the fleet report.
                objLogger.Log(ex);

                ReportResult result = new ReportResult();
                result.Date = DateTime.Now;
                result.State = ReportingResultState.Error;
                result.Message = strTXTUnexcpectedError;

                return result;
            }
        }

        public ReportResult CreateDrivingAnalysisReport(ECUFileData.ECUFileDataUpload.ECU ecuA, ECUFileData.ECUFileDataUpload.ECU ecuB,
            ECUFileData.ECUFileDataUpload.ECU ecuC, ECUFileData.ECUFileDataUpload.ECU ecuD,
            double fuelConsuptionDrive1, double fuelConsuptionDrive2,
            double costsPerLiter, double yearlyMileage,
            double currencyFactor, string currencyUnit,
            BackgroundWorker worker,
            List<string> AccordingECUFiles)
        {
            //This is necessary. Otherwise a report which is generated in a thread reports all months end words in english!
            SetUICulture();
        
            // Builds the driving-analysis folder from up to four ECUs and the cost parameters. The
            // structure matches the difference report: start, content, then one data page. Any
            // failure returns at once with Error, and a successful run is always OK.
            try
            {
                ReportResult result = new ReportResult();  
                
                // Only ecuA and ecuB are required here; ecuC and ecuD are passed on to the page
                // without a null check.
                if(ecuA != null && ecuB != null)
                {
                    //create folder for this ecu
                    string strEcuFolderName = CreateReportsFolders(113);
                  
                    // Folder failure yields Error with the path message, as in the other reports.
                    if (strEcuFolderName != Constants.strNotAvailable)
                    {

                        //Lets create the report pages
                        //Start page
                        ReportPageResult pageResult = new ReportPageResult();
                        VALLAREX.ReportingFramework.Pages.DrivingAnalysis.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.DrivingAnalysis.ReportPageStart(strEcuFolderName);
                        // Start and content pages from the driving-analysis namespace; neither
                        // takes data.
                        pageResult = startpage.CreatePage();

                        if (!pageResult.ResultIsValid)
                        {
                            result.State = ReportingResultState.Error;
                            result.Message = "Page creation error: start-page!";
                            return result;
                        }

                        // Raw progress 1 and 3 without status text, null-checked like the
                        // difference report.
                        if (worker != null)
                            worker.ReportProgress(1);

                        //Content Page
                        VALLAREX.ReportingFramework.Pages.DrivingAnalysis.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.DrivingAnalysis.ReportPageContent(strEcuFolderName);
                        pageResult = page_Content.CreatePage();

                        if (!pageResult.ResultIsValid)
                        {
                            result.State = ReportingResultState.Error;
                            result.Message = "Page creation error: content-page!";
                            return result;
                        }

                        if (worker != null)
                            worker.ReportProgress(3);

                        //service report                     
                        VALLAREX.ReportingFramework.Pages.DrivingAnalysis.ReportPageDrivingReport page_ServiceReport = new VALLAREX.ReportingFramework.Pages.DrivingAnalysis.ReportPageDrivingReport(strEcuFolderName);
                        // Fuel consumption for two drives, cost per litre, yearly mileage and the
                        // currency factor and unit are handed to the page unchanged. This method
                        // does no calculation with them.
                        pageResult = page_ServiceReport.CreateDrivingAnalysisPage(ecuA, ecuB, 
                            ecuC, ecuD, 
                            fuelConsuptionDrive1, fuelConsuptionDrive2, 
                            costsPerLiter, yearlyMileage, 
                            currencyFactor, currencyUnit,
                            worker);

                        if (!pageResult.ResultIsValid)
                        {
                            result.State = ReportingResultState.Error;
                            // A failure of the data page returns Error at once. The folder with
                            // start and content pages remains.
                            result.Message = "Page creation error: Driving data page!";
                            return result;
                        }

                        string strEcuReportFilename = Path.Combine(strEcuFolderName, "start.htm");

                        ReportResult.ReportUploadResult.ReportECUResult ecuResult = new ReportResult.ReportUploadResult.ReportECUResult();

                        // Source files are recorded by reference, as in the other comparison
                        // reports.
                        ecuResult.OrginalECUFileList = AccordingECUFiles;
                        ecuResult.ReportFilename = strEcuReportFilename;
                        ecuResult.State = ReportingResultState.OK;
        
                        ReportResult.ReportUploadResult uploadResult = new ReportResult.ReportUploadResult();
                        uploadResult.State = ecuResult.State;

                        uploadResult.ECUList.Add(ecuResult);
                      
                        // The overall state is copied from the single upload, which is always OK
                        // on this path.
                        result.State = uploadResult.State;
                        result.UploadList.Add(uploadResult);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyPath;
                    }
                }
                else
                {
                    // Same fleet-list message as the difference report when ecuA or ecuB is null.
                    result.Message = strTXTFaultyFleetList;
                    result.State = ReportingResultState.Error;
                }

                return result;
            }
            catch (Exception ex)
            {
                // Logged, then returned as an Error result dated now.
                objLogger.Log(ex);

                ReportResult result = new ReportResult();
                result.Date = DateTime.Now;
                result.State = ReportingResultState.Error;
                result.Message = strTXTUnexcpectedError;

                return result;
            }
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// This function reports the progress to the caller (passing a message about current step and total steps)
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="progress">Progress in %</param>
        /// <param name="currentstep">Current processed ECU</param>
        /// <param name="numberofSteps">Number of total steps (number of ECUs)</param>
        private void ReportProgress(BackgroundWorker worker, int progress, int currentstep, int numberofSteps)
        {
            // Progress reporting never interrupts report creation. A null worker is skipped, and
            // any exception from ReportProgress, for instance on a worker that was not set up to
            // report progress, is logged and swallowed.
            try
            {
                if (worker != null)
                {
                    // Status text built from the step counters. For example, currentstep 2 and
                    // numberofSteps 5 give ECU 2 of 5, sent with the given percentage.
                    string status = "ECU " + currentstep.ToString() + " of " + numberofSteps.ToString();
                    worker.ReportProgress(progress, status);
                }
            }
            catch (Exception ex)
            {
                // Logging is the only effect of a failure here; the caller continues with the next
                // page.
                objLogger.Log(ex);
            }
            
        }

        /// <summary>
        /// Creates the report for a single ecu.
        /// </summary>
        /// <param name="ecu">ECU Data</param>
        /// <param name="currentReportNumber">Number of the ecu at all ecus.</param>
        /// <param name="numberOfReports">Number of ecus.</param>
        /// <param name="worker">The worker (used to report the progress)</param>
        /// <returns></returns>
        private ReportResult.ReportUploadResult.ReportECUResult CreatECUReport(ECUFileData.ECUFileDataUpload.ECU ecu, int currentReportNumber, int numberOfReports, BackgroundWorker worker)
        {
            // Runs on the worker thread, so culture has to be set here for dates and texts on the
            // pages to follow the configured language.
            SetUICulture();

            // Default result. It is replaced by a builder's result when a matching type with valid
            // data is found.
            ReportResult.ReportUploadResult.ReportECUResult result = new ReportResult.ReportUploadResult.ReportECUResult();

            // Every ECU gets its own new folder, even before its type has been checked.
            string strEcuFolderName = CreateReportsFolders(currentReportNumber);

            // Without a folder no builder runs and the result is Error with the path message.
            // Identification fields are then not copied.
            if (strEcuFolderName != Constants.strNotAvailable)
            {
                // Dispatch compares the stored Typ exactly against each known file type. A Typ
                // matching none of the branches leaves the default result, although the
                // identification fields are still copied below.
                if(ecu.Typ == typeof(UDS_DIWA6_ECUFile))
                {
                    // The as cast yields null if the stored Object is of a different type, so Typ
                    // and Object must agree for the validity check below to work.
                    UDS_DIWA6_ECUFile ecuData = ecu.Object as UDS_DIWA6_ECUFile;

                    // Each typed object carries its own validity flag. Invalid data gives Error
                    // with the faulty-ECU message instead of running the builder.
                    if (ecuData.DataIsValid)
                    {                        
                        // The builder receives the folder and the running numbers, so its progress
                        // text reads ECU n of m across the whole file.
                        result = CreateDIWA6UDSReport(ecuData, strEcuFolderName, worker, currentReportNumber, numberOfReports);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyECU;
                    }
                }
                else if(ecu.Typ == typeof(KWP_DIWA5_ECUFile))
                {
                    KWP_DIWA5_ECUFile ecuData = ecu.Object as KWP_DIWA5_ECUFile;

                    if (ecuData.DataIsValid)
                    {
                        // The KWP variant uses its own builder with the DIWA5 page set.
                        result = CreateDIWA5Report(ecuData, strEcuFolderName, worker, currentReportNumber, numberOfReports);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyECU;
                    }
                }
                else if (ecu.Typ == typeof(KWP_DIWA5H_ECUFile))
                {
                    KWP_DIWA5H_ECUFile ecuData = ecu.Object as KWP_DIWA5H_ECUFile;

                    if (ecuData.DataIsValid)
                    {
                        // Hybrid variant of DIWA5, with its own builder and mostly its own page
                        // namespace.
                        result = CreateDIWA5HReport(ecuData, strEcuFolderName, worker, currentReportNumber, numberOfReports);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyECU;
                    }
                }
                else if (ecu.Typ == typeof(KWP_DIWAhybrid))
                {
                    KWP_DIWAhybrid ecuData = ecu.Object as KWP_DIWAhybrid;

                    if (ecuData.DataIsValid)
                    {
                        // The hybrid DIWA type goes to its own builder, which has a shorter page
                        // set.
                        result = CreateDIWAHybridReport(ecuData, strEcuFolderName, worker, currentReportNumber, numberOfReports);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyECU;
                    }
                }
                else if (ecu.Typ == typeof(KWP_DIWA3_E310_ECUFile))
                {
                    KWP_DIWA3_E310_ECUFile ecuData = ecu.Object as KWP_DIWA3_E310_ECUFile;

                    if (ecuData.DataIsValid)
                    {
                        // The E310 variant goes to the DIWA3 page namespace.
                        result = CreateDIWA3_E310Report(ecuData, strEcuFolderName, worker, currentReportNumber, numberOfReports);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyECU;
                    }
                }
                else if (ecu.Typ == typeof(KWP_DIWA3_E200_ECUFile))
                {
                    KWP_DIWA3_E200_ECUFile ecuData = ecu.Object as KWP_DIWA3_E200_ECUFile;

                    if (ecuData.DataIsValid)
                    {
                        // The E200 variant goes to the DIWA3_E2 page namespace, the same one
                        // CreateBDSReport uses.
                        result = CreateDIWA3_E200Report(ecuData, strEcuFolderName, worker, currentReportNumber, numberOfReports);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyECU;
                    }
                }
                else if (ecu.Typ == typeof(KWP_VIAB_ECUFile))
                {
                    KWP_VIAB_ECUFile ecuData = ecu.Object as KWP_VIAB_ECUFile;

                    if (ecuData.DataIsValid)
                    {
                        // VIAB data uses the VIAB builder.
                        result = CreateVIABReport(ecuData, strEcuFolderName, worker, currentReportNumber, numberOfReports);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyECU;
                    }
                }
                else if (ecu.Typ == typeof(Retarder_ECUFile))
                {
                    Retarder_ECUFile ecuData = ecu.Object as Retarder_ECUFile;

                    if (ecuData.DataIsValid)
                    {
                        // Same method name as the VIAB branch, but the static type
                        // Retarder_ECUFile selects the retarder overload, which writes retarder
                        // pages.
                        result = CreateVIABReport(ecuData, strEcuFolderName, worker, currentReportNumber, numberOfReports);
                    }
                    else
                    {
                        result.State = ReportingResultState.Error;
                        result.Message = strTXTFaultyECU;
                    }
                }

                //copy some import data to the result of each ecu
                result.Betreiber = ecu.Operator;
                // Identification is copied onto whatever result the branch produced, including
                // Error results, so the caller sees which ECU a failed report belongs to.
                result.BusNumber = ecu.BusNumber;
                result.DataSet = ecu.DataSet;
                result.Date = ecu.UploadDate;
                result.ECUsrcAdr = ecu.ECUsrcAdr;
                result.HardwareTyp = ecu.HardwareTyp;
                result.Mileage = ecu.Mileage;
                result.NrOfEvents = ecu.NrOfEvents;
                result.OperatingHours = ecu.OperatingHours;
                result.ProjectTyp = ecu.ProjectTyp;
                result.SerialNumber = ecu.SerialNumber;
                result.Software = ecu.Software;

            }
            else
            {
                // Folder failure has the same consequence for every ECU type.
                result.State = ReportingResultState.Error;
                result.Message = strTXTFaultyPath;
            }

            return result;

        }

        /// <summary>
        /// Decides due to the settings which language is used for the interface.
        /// </summary>
        private void SetUICulture()
        {
            // The configured control language selects a neutral culture for both the UI culture
            // and the formatting culture of the calling thread. A language not listed leaves the
            // thread's cultures as they were.
            switch (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.ActualControlLanguage)
            {
                case VALLAREX.BasicApplicationLayer.LanguageCodesControl.de_DE: //de
                    // Both properties are set: CurrentUICulture selects resources, and
                    // CurrentCulture formats dates and numbers such as month names.
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de");
                    break;
                case VALLAREX.BasicApplicationLayer.LanguageCodesControl.en_EN: //en
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en");
                    break;
                case VALLAREX.BasicApplicationLayer.LanguageCodesControl.es_ES: //es
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es");
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es");
                    break;
                case VALLAREX.BasicApplicationLayer.LanguageCodesControl.it_IT: //it
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it");
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it");
                    break;
                case VALLAREX.BasicApplicationLayer.LanguageCodesControl.pl_PL: //pl
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pl");
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl");
                    break;
                case VALLAREX.BasicApplicationLayer.LanguageCodesControl.zh_zh: //zh
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh");
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh");
                    break;
            }
        }

        /// <summary>
        /// Creates the DIWA6_UDS report.
        /// </summary>
        /// <param name="ecuData">EcU Data</param>
        /// <param name="strTempReportsFolder">The folder for the reports.</param>
        /// <param name="worker">The worker (used to report the progress)</param>
        /// <param name="currentECU">Current Version</param>
        /// <param name="NumberOfECUs">Max. number of Versions</param>
        /// <returns></returns>
        private ReportResult.ReportUploadResult.ReportECUResult CreateDIWA6UDSReport(UDS_DIWA6_ECUFile ecuData, string strTempReportsFolder, BackgroundWorker worker, int currentECU, int NumberOfECUs)
        {
            // Page order for this type: start, banner, event memory, overview and content are
            // mandatory and return Error at once on failure. Identification is optional but also
            // returns Error. All further optional pages only downgrade to Warning and continue, so
            // the message of the last failing page is the one kept.
            ReportResult.ReportUploadResult.ReportECUResult result = new ReportResult.ReportUploadResult.ReportECUResult();
            ReportPageResult pageResult = new ReportPageResult();

            // Reset to a clean OK state. A page failure below overwrites State and Message.
            result.Message = "";
            result.ReportFilename = "";
            result.State = ReportingResultState.OK;

            //Lets create the report pages
            //Start page
            VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageStart(strTempReportsFolder);
            // The start page needs no ECU data and is written first.
            pageResult = startpage.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: start-page!";
                return result;
            }

            // Percentages are fixed milestones per page and are reported whether the optional
            // pages are selected or not.
            ReportProgress(worker, 5,currentECU, NumberOfECUs);

            //Banner Page
            VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageBanner page_Banner = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageBanner(strTempReportsFolder);
            // The banner page takes no ECU data. Its failure is fatal like the start page's.
            pageResult = page_Banner.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: banner-page!";
                return result;
            }

            ReportProgress(worker, 10, currentECU, NumberOfECUs);

            //Event Memory
            VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageEventMemory page_EventMem = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageEventMemory(strTempReportsFolder);
            // The first page that reads ECU data. A failure here stops the builder before any
            // optional page runs.
            pageResult = page_EventMem.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: eventmem page!";
                return result;
            }

            ReportProgress(worker, 15, currentECU, NumberOfECUs);

            //Overview Page
            VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageOverview page_Overview = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageOverview(strTempReportsFolder);
            pageResult = page_Overview.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: overview page!";
                return result;
            }

            ReportProgress(worker, 20, currentECU, NumberOfECUs);

            //Content Page
            VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageContent(strTempReportsFolder);
            // The content page is the last mandatory page. After it, the page selection in the
            // reporting settings decides what is written.
            pageResult = page_Content.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: content-page!";
                return result;
            }

            ReportProgress(worker, 25, currentECU, NumberOfECUs);

            // Each optional page is controlled by a flag in SelectedPages. An unselected page is
            // skipped with no effect on state.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
            {
                //Ident Page
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageIdentification page_Ident = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageIdentification(strTempReportsFolder);
                pageResult = page_Ident.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Error;
                    result.Message = "Page creation error: identification page!";
                    // Identification is the only optional page whose failure ends the build with
                    // Error. Pages after it are then not written.
                    return result;
                }
            }

            ReportProgress(worker, 30, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service)
            {
                //Service Page
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageService page_Service = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageService(strTempReportsFolder);
                pageResult = page_Service.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    // From here on a failed page only downgrades to Warning. CreateReport still
                    // counts the ECU as a success and records its source file.
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: service data page!";
                }
            }

            ReportProgress(worker, 35, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.History)
            {
                //History Page
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageHistory page_History = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageHistory(strTempReportsFolder);
                pageResult = page_History.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: history data page!";
                }
            }

            ReportProgress(worker, 40, currentECU, NumberOfECUs);

            //Adaption
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption)
            {
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageAdaption page_Adaption = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageAdaption(strTempReportsFolder);
                pageResult = page_Adaption.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: adaption data page!";
                }
            }

            ReportProgress(worker, 45, currentECU, NumberOfECUs);

            //EOL
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL)
            {
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageEOL page_EOL = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageEOL(strTempReportsFolder);
                pageResult = page_EOL.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: EOL data page!";
                }
            }

            ReportProgress(worker, 55, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset)
            {
                //Dataset
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageDataSet page_DataSet = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageDataSet(strTempReportsFolder);
                pageResult = page_DataSet.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: dataset data page!";
                }
            }

            ReportProgress(worker, 60, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata)
            {
                //Keydata
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageKeydata page_Key = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageKeydata(strTempReportsFolder);
                pageResult = page_Key.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: key data page!";
                }
            }

            ReportProgress(worker, 65, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport)
            {
                //Service Report
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageServiceReport page_ServiceReport = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageServiceReport(strTempReportsFolder);
                pageResult = page_ServiceReport.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: service report page!";
                }
            }

            // Two milestones in a row with no page between them, so the bar moves from 65 straight
            // to 85.
            ReportProgress(worker, 70, currentECU, NumberOfECUs);

            ReportProgress(worker, 85, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes)
            {
                //Stoptimes
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageStop page_Stop = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageStop(strTempReportsFolder);
                pageResult = page_Stop.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: stoptimes data page!";
                }
            }

            ReportProgress(worker, 90, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime)
            {
                //Runtime Page
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageRuntime page_Runtime = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageRuntime(strTempReportsFolder);
                pageResult = page_Runtime.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: runtime data page!";
                }
            }

            // Configuration follows runtime without its own progress step.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration)
            {
                //Configuration Page
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageConfiguration page_Config = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageConfiguration(strTempReportsFolder);
                pageResult = page_Config.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: Configuration data page!";
                }
            }

            ReportProgress(worker, 92, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer)
            {
                //Scourcer Page
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageScourcer page_scoucer = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageScourcer(strTempReportsFolder);
                pageResult = page_scoucer.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: Scourcer data page!";
                }
            }

            ReportProgress(worker, 95, currentECU, NumberOfECUs);

             // LID page, the last optional page of this builder, reported before the final 100.
             if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs)
            {
                VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageLID page_LID = new VALLAREX.ReportingFramework.Pages.DIWA6_UDS.ReportPageLID(strTempReportsFolder);
                pageResult = page_LID.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: LID data page!";
                }
            }

            // The report is opened through start.htm in this ECU's folder. The path is set even
            // when optional pages failed.
            string strEcuReportFilename = Path.Combine(strTempReportsFolder, "start.htm");

            result.ReportFilename = strEcuReportFilename;
            result.ProjectTyp = ProjectTyp.DIWA5_UDS;

            // Final progress is sent after ReportFilename is set, just before returning.
            ReportProgress(worker, 100, currentECU, NumberOfECUs);

            return result;
        }

        /// <summary>
        /// Creates the DIWA5 report.
        /// </summary>
        /// <param name="ecuData">EcU Data</param>
        /// <param name="strTempReportsFolder">The folder for the reports.</param>
        /// <param name="worker">The worker (used to report the progress)</param>
        /// <param name="currentECU">Current Version</param>
        /// <param name="NumberOfECUs">Max. number of Versions</param>
        /// <returns></returns>
        private ReportResult.ReportUploadResult.ReportECUResult CreateDIWA5Report(KWP_DIWA5_ECUFile ecuData, string strTempReportsFolder, BackgroundWorker worker, int currentECU, int NumberOfECUs)
        {
            // Same structure as the DIWA6 builder but with DIWA5 pages. A banner page is included,
            // SORT is added, and the optional pages run in a different order with finer progress
            // steps.
            ReportResult.ReportUploadResult.ReportECUResult result = new ReportResult.ReportUploadResult.ReportECUResult();
            ReportPageResult pageResult = new ReportPageResult();

            result.Message = "";
            result.ReportFilename = "";
            result.State = ReportingResultState.OK;

            //Lets create the report pages
            //Start page
            VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageStart(strTempReportsFolder);
            // The DIWA5 start page, which the hybrid builder uses as well.
            pageResult = startpage.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: start-page!";
                return result;
            }

            ReportProgress(worker, 5, currentECU, NumberOfECUs);

            //Banner Page
            VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageBanner page_Banner = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageBanner(strTempReportsFolder);
            // Banner failure is fatal, as in the DIWA6 builder.
            pageResult = page_Banner.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: banner-page!";
                return result;
            }

            ReportProgress(worker, 10, currentECU, NumberOfECUs);

            //Event Memory
            VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageEventMemory page_EventMem = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageEventMemory(strTempReportsFolder);
            pageResult = page_EventMem.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: eventmem page!";
                return result;
            }

            ReportProgress(worker, 15, currentECU, NumberOfECUs);

            //Overview Page
            VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageOverview page_Overview = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageOverview(strTempReportsFolder);
            pageResult = page_Overview.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: overview page!";
                return result;
            }

            ReportProgress(worker, 20, currentECU, NumberOfECUs);

            //Content Page
            VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageContent(strTempReportsFolder);
            pageResult = page_Content.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: content-page!";
                return result;
            }

            // Progress after content moves in smaller steps (22, 24, 26...) because more optional
            // pages follow.
            ReportProgress(worker, 22, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
            {
                //Ident Page
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageIdentification page_Ident = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageIdentification(strTempReportsFolder);
                pageResult = page_Ident.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Error;
                    result.Message = "Page creation error: identification page!";
                    // Identification failure returns Error at once, so the remaining optional
                    // pages are not built.
                    return result;
                }
            }

            ReportProgress(worker, 24, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service)
            {
                //Service Page
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageService page_Service = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageService(strTempReportsFolder);
                pageResult = page_Service.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    // Service page failure only downgrades to Warning and the builder continues.
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: service data page!";
                }
            }

            ReportProgress(worker, 26, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.History)
            {
                //History Page
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageHistory page_History = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageHistory(strTempReportsFolder);
                pageResult = page_History.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: history data page!";
                }
            }

            ReportProgress(worker, 28, currentECU, NumberOfECUs);

            //Adaption
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption)
            {
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageAdaption page_Adaption = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageAdaption(strTempReportsFolder);
                pageResult = page_Adaption.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: adaption data page!";
                }
            }

            ReportProgress(worker, 33, currentECU, NumberOfECUs);

            // In this builder Scourcer comes before EOL and Dataset.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer)
            {
                //Scourcer
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageScourcer page_Scourcer = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageScourcer(strTempReportsFolder);
                pageResult = page_Scourcer.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: scourcer data page!";
                }
            }

            ReportProgress(worker, 38, currentECU, NumberOfECUs);

            //EOL
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL)
            {
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageEOL page_EOL = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageEOL(strTempReportsFolder);
                pageResult = page_EOL.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: EOL data page!";
                }
            }

            ReportProgress(worker, 42, currentECU, NumberOfECUs);

            //Dataset
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset)
            {
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageDataSet page_DataSet = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageDataSet(strTempReportsFolder);
                pageResult = page_DataSet.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: dataset data page!";
                }
            }

            ReportProgress(worker, 50, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata)
            {
                //Keydata
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageKeydata page_Key = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageKeydata(strTempReportsFolder);
                pageResult = page_Key.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: key data page!";
                }
            }

            ReportProgress(worker, 53, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport)
            {
                //Service Report
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageServiceReport page_ServiceReport = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageServiceReport(strTempReportsFolder);
                pageResult = page_ServiceReport.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: service report page!";
                }
            }

            // Jumps from 53 to 82 after the service report page.
            ReportProgress(worker, 82, currentECU, NumberOfECUs);

            // SORT page, present in the KWP builders but not in the DIWA6 builder.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.SORT)
            {
                //SORT Page
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageSORT page_SORT = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageSORT(strTempReportsFolder);
                pageResult = page_SORT.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: sort data page!";
                }
            }

            ReportProgress(worker, 85, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration)
            {
                //Configuration Page
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageConfiguration page_Configuration = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageConfiguration(strTempReportsFolder);
                pageResult = page_Configuration.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: configuration data page!";
                }
            }

            ReportProgress(worker, 87, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs)
            {
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageLID page_LID = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageLID(strTempReportsFolder);
                pageResult = page_LID.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: LID data page!";
                }
            }

            ReportProgress(worker, 89, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes)
            {
                //Stoptimes
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageStop page_Stop = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageStop(strTempReportsFolder);
                pageResult = page_Stop.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: stoptimes data page!";
                }
            }

            ReportProgress(worker, 94, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime)
            {
                //Runtime Page
                VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageRuntime page_Runtime = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageRuntime(strTempReportsFolder);
                pageResult = page_Runtime.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: runtime data page!";
                }
            }

            // Entry file inside this ECU's folder, set after all selected pages have been
            // attempted.
            string strEcuReportFilename = Path.Combine(strTempReportsFolder, "start.htm");

            result.ReportFilename = strEcuReportFilename;
            result.ProjectTyp = ProjectTyp.DIWA5_UDS;

            // Final progress after the project type has been set.
            ReportProgress(worker, 100, currentECU, NumberOfECUs);

            return result;
        }

        /// <summary>
        /// Creates the DIWA5 hybrid report.
        /// </summary>
        /// <param name="ecuData">EcU Data</param>
        /// <param name="strTempReportsFolder">The folder for the reports.</param>
        /// /// <param name="worker">The worker (used to report the progress)</param>
        /// <param name="currentECU">Current Version</param>
        /// <param name="NumberOfECUs">Max. number of Versions</param>
        /// <returns></returns>
        private ReportResult.ReportUploadResult.ReportECUResult CreateDIWA5HReport(KWP_DIWA5H_ECUFile ecuData, string strTempReportsFolder, BackgroundWorker worker, int currentECU, int NumberOfECUs)
        {
            // The DIWA5 hybrid builder: the start page comes from the DIWA5 namespace and every
            // other page from DIWA5H. There is no banner page. Fatal and Warning failures are
            // handled as in the other builders.
            ReportResult.ReportUploadResult.ReportECUResult result = new ReportResult.ReportUploadResult.ReportECUResult();
            ReportPageResult pageResult = new ReportPageResult();

            result.Message = "";
            result.ReportFilename = "";
            result.State = ReportingResultState.OK;

            //Lets create the report pages
            //Start page
            VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.DIWA5.ReportPageStart(strTempReportsFolder);
            // Shared start page with plain DIWA5 reports.
            pageResult = startpage.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: start-page!";
                return result;
            }           
            
            // Without a banner page the first milestone is 10.
            ReportProgress(worker, 10, currentECU, NumberOfECUs);           

            //Event Memory
            VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageEventMemory page_EventMem = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageEventMemory(strTempReportsFolder);
            // Event memory is the first page that reads hybrid ECU data, and its failure is fatal.
            pageResult = page_EventMem.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: eventmem page!";
                return result;
            }

            ReportProgress(worker, 15, currentECU, NumberOfECUs);

            //Overview Page
            VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageOverview page_Overview = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageOverview(strTempReportsFolder);
            pageResult = page_Overview.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: overview page!";
                return result;
            }

            ReportProgress(worker, 20, currentECU, NumberOfECUs);

            //Content Page
            VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageContent(strTempReportsFolder);
            // The content page closes the mandatory part. The optional pages follow according to
            // the settings.
            pageResult = page_Content.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: content-page!";
                return result;
            }

            ReportProgress(worker, 25, currentECU, NumberOfECUs);

            //Ident Page
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
            {
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageIdentification page_Ident = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageIdentification(strTempReportsFolder);
                pageResult = page_Ident.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Error;
                    result.Message = "Page creation error: identification page!";
                    // Identification failure ends the build with Error, as in the other builders.
                    return result;
                }
            }

            ReportProgress(worker, 30, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service)
            {
                //Service Page
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageService page_Service = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageService(strTempReportsFolder);
                pageResult = page_Service.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: service data page!";
                }
            }

            ReportProgress(worker, 35, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.History)
            {
                //History Page
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageHistory page_History = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageHistory(strTempReportsFolder);
                pageResult = page_History.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: history data page!";
                }
            }

            ReportProgress(worker, 40, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption)
            {
                //Adaption Page
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageAdaption page_Adaption = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageAdaption(strTempReportsFolder);
                pageResult = page_Adaption.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: adaption data page!";
                }
            }

            ReportProgress(worker, 45, currentECU, NumberOfECUs);

            //Scourcer Page
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer)
            {
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageScourcer page_Scourcer = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageScourcer(strTempReportsFolder);
                pageResult = page_Scourcer.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: scourcer data page!";
                }
            }

            ReportProgress(worker, 50, currentECU, NumberOfECUs);

            //EOL Page
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL)
            {
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageEOL page_EOL = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageEOL(strTempReportsFolder);
                pageResult = page_EOL.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: EOL data page!";
                }
            }


            ReportProgress(worker, 55, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset)
            {
                //Dataset
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageDataSet page_DataSet = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageDataSet(strTempReportsFolder);
                pageResult = page_DataSet.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: dataset data page!";
                }
            }

            ReportProgress(worker, 60, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata)
            {
                //Keydata
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageKeydata page_Key = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageKeydata(strTempReportsFolder);
                pageResult = page_Key.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: key data page!";
                }
            }

            ReportProgress(worker, 65, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport)
            {
                //Service Report
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageServiceReport page_ServiceReport = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageServiceReport(strTempReportsFolder);
                pageResult = page_ServiceReport.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: service report page!";
                }
            }

            // SORT follows the service report page without a progress step between them.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.SORT)
            {
                //Service SORT Page
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageSORT page_SORT = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageSORT(strTempReportsFolder);
                pageResult = page_SORT.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: sort data page!";
                }
            }

            ReportProgress(worker, 70, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration)
            {
                //Configuration Page
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageConfiguration page_Configuration = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageConfiguration(strTempReportsFolder);
                pageResult = page_Configuration.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: configuration data page!";
                }
            }

            ReportProgress(worker, 75, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs)
            {
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageLID page_LID = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageLID(strTempReportsFolder);
                pageResult = page_LID.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: LID data page!";
                }
            }

            ReportProgress(worker, 80, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes)
            {
                //Stoptimes
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageStop page_Stop = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageStop(strTempReportsFolder);
                pageResult = page_Stop.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: stoptimes data page!";
                }
            }

            ReportProgress(worker, 85, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime)
            {
                //Runtime Page
                VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageRuntime page_Runtime = new VALLAREX.ReportingFramework.Pages.DIWA5H.ReportPageRuntime(strTempReportsFolder);
                pageResult = page_Runtime.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: runtime data page!";
                }
            }

            ReportProgress(worker, 90, currentECU, NumberOfECUs);            

            // Entry file inside this ECU's folder.
            string strEcuReportFilename = Path.Combine(strTempReportsFolder, "start.htm");

            result.ReportFilename = strEcuReportFilename;
            // Tagged with the hybrid project type before the final progress.
            result.ProjectTyp = ProjectTyp.DIWA5_UDS_H;

            ReportProgress(worker, 100, currentECU, NumberOfECUs);

            return result;
        }

        /// <summary>
        /// Creates the DIWA3 E310 report.
        /// </summary>
        /// <param name="ecuData">EcU Data</param>
        /// <param name="strTempReportsFolder">The folder for the reports.</param>
        /// /// <param name="worker">The worker (used to report the progress)</param>
        /// <param name="currentECU">Current Version</param>
        /// <param name="NumberOfECUs">Max. number of Versions</param>
        /// <returns></returns>
        private ReportResult.ReportUploadResult.ReportECUResult CreateDIWA3_E310Report(KWP_DIWA3_E310_ECUFile ecuData, string strTempReportsFolder, BackgroundWorker worker, int currentECU, int NumberOfECUs)
        {
            // The DIWA3 E310 builder uses pages from the DIWA3 namespace. It has no banner page,
            // and its optional pages follow the hybrid ordering with SORT after the service
            // report.
            ReportResult.ReportUploadResult.ReportECUResult result = new ReportResult.ReportUploadResult.ReportECUResult();
            ReportPageResult pageResult = new ReportPageResult();

            result.Message = "";
            result.ReportFilename = "";
            result.State = ReportingResultState.OK;

            //Lets create the report pages
            //Start page
            VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageStart(strTempReportsFolder);
            // The DIWA3 start page takes no data.
            pageResult = startpage.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: start-page!";
                return result;
            }

            // A direct percentage report of 5 without status text. Unlike the helper, it is not
            // wrapped in exception handling.
            if (worker != null)
                worker.ReportProgress(5);


            // The usual helper then reports 10 with the ECU n of m status.
            ReportProgress(worker, 10, currentECU, NumberOfECUs);

            //Event Memory
            VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageEventMemory page_EventMem = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageEventMemory(strTempReportsFolder);
            // Event memory is fatal on failure, as in all builders.
            pageResult = page_EventMem.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: eventmem page!";
                return result;
            }

            ReportProgress(worker, 15, currentECU, NumberOfECUs);

            //Overview Page
            VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageOverview page_Overview = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageOverview(strTempReportsFolder);
            pageResult = page_Overview.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: overview page!";
                return result;
            }

            ReportProgress(worker, 20, currentECU, NumberOfECUs);

            //Content Page
            VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageContent(strTempReportsFolder);
            pageResult = page_Content.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: content-page!";
                return result;
            }

            ReportProgress(worker, 25, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
            {
                //Ident Page
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageIdentification page_Ident = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageIdentification(strTempReportsFolder);
                pageResult = page_Ident.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Error;
                    result.Message = "Page creation error: identification page!";
                    // Identification failure returns Error at once.
                    return result;
                }
            }

            ReportProgress(worker, 30, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service)
            {
                //Service Page
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageService page_Service = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageService(strTempReportsFolder);
                pageResult = page_Service.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: service data page!";
                }
            }

            ReportProgress(worker, 35, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.History)
            {
                //History Page
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageHistory page_History = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageHistory(strTempReportsFolder);
                pageResult = page_History.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: history data page!";
                }
            }

            ReportProgress(worker, 40, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption)
            {
                //Adaption Page
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageAdaption page_Adaption = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageAdaption(strTempReportsFolder);
                pageResult = page_Adaption.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: adaption data page!";
                }
            }

            ReportProgress(worker, 45, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Scourcer)
            {
                //Scourcer
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageScourcer page_Scourcer = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageScourcer(strTempReportsFolder);
                pageResult = page_Scourcer.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: scourcer data page!";
                }
            }

            ReportProgress(worker, 50, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.EOL)
            {
                //EOL
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageEOL page_EOL = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageEOL(strTempReportsFolder);
                pageResult = page_EOL.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: EOL data page!";
                }
            }

            ReportProgress(worker, 55, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Dataset)
            {
                //Dataset
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageDataSet page_DataSet = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageDataSet(strTempReportsFolder);
                pageResult = page_DataSet.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: dataset data page!";
                }
            }

            ReportProgress(worker, 60, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata)
            {
                //Keydata
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageKeydata page_Key = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageKeydata(strTempReportsFolder);
                pageResult = page_Key.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: key data page!";
                }
            }

            ReportProgress(worker, 65, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport)
            {
                //Service Report
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageServiceReport page_ServiceReport = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageServiceReport(strTempReportsFolder);
                pageResult = page_ServiceReport.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: service report page!";
                }
            }

            // The SORT page runs straight after the service report with no milestone between.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.SORT)
            {
                //Service SORT Page
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageSORT page_SORT = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageSORT(strTempReportsFolder);
                pageResult = page_SORT.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: sort data page!";
                }
            }

            ReportProgress(worker, 70, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration)
            {
                //Configuration Page
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageConfiguration page_Configuration = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageConfiguration(strTempReportsFolder);
                pageResult = page_Configuration.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: configuration data page!";
                }
            }

            ReportProgress(worker, 75, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs)
            {
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageLID page_LID = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageLID(strTempReportsFolder);
                pageResult = page_LID.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: LID data page!";
                }
            }

            ReportProgress(worker, 80, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Stoptimes)
            {
                //Stoptimes
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageStop page_Stop = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageStop(strTempReportsFolder);
                pageResult = page_Stop.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: stoptimes data page!";
                }
            }

            ReportProgress(worker, 85, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime)
            {
                //Runtime Page
                VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageRuntime page_Runtime = new VALLAREX.ReportingFramework.Pages.DIWA3.ReportPageRuntime(strTempReportsFolder);
                pageResult = page_Runtime.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: runtime data page!";
                }
            }

            ReportProgress(worker, 90, currentECU, NumberOfECUs);

            // Entry file inside this ECU's folder.
            string strEcuReportFilename = Path.Combine(strTempReportsFolder, "start.htm");

            result.ReportFilename = strEcuReportFilename;
            // Tagged with the E310 project type.
            result.ProjectTyp = ProjectTyp.DIWA3_KWP_IK_E310;

            ReportProgress(worker, 100, currentECU, NumberOfECUs);

            return result;
        }

        /// <summary>
        /// Creates the DIWA3 E200 report.
        /// </summary>
        /// <param name="ecuData">EcU Data</param>
        /// <param name="strTempReportsFolder">The folder for the reports.</param>
        /// /// <param name="worker">The worker (used to report the progress)</param>
        /// <param name="currentECU">Current Version</param>
        /// <param name="NumberOfECUs">Max. number of Versions</param>
        /// <returns></returns>
        private ReportResult.ReportUploadResult.ReportECUResult CreateDIWA3_E200Report(KWP_DIWA3_E200_ECUFile ecuData, string strTempReportsFolder, BackgroundWorker worker, int currentECU, int NumberOfECUs)
        {
            // The DIWA3 E200 builder, using the same DIWA3_E2 page namespace as the BDS report. It
            // writes a smaller optional set: runtime, key data, SORT, adaption, configuration,
            // service report and LID, in that order.
            ReportResult.ReportUploadResult.ReportECUResult result = new ReportResult.ReportUploadResult.ReportECUResult();
            ReportPageResult pageResult = new ReportPageResult();

            result.Message = "";
            result.ReportFilename = "";
            result.State = ReportingResultState.OK;

            //Lets create the report pages
            //Start page
            VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageStart(strTempReportsFolder);
            // The standard start page, not the BDS view variant.
            pageResult = startpage.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: start-page!";
                return result;
            }

            // Two milestones in a row because no banner page exists for this type.
            ReportProgress(worker, 5, currentECU, NumberOfECUs);

            ReportProgress(worker, 10, currentECU, NumberOfECUs);

            //Event Memory
            VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageEventMemory page_EventMem = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageEventMemory(strTempReportsFolder);
            // Event memory failure ends the build with Error.
            pageResult = page_EventMem.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: eventmem page!";
                return result;
            }

            ReportProgress(worker, 20, currentECU, NumberOfECUs);

            //Overview Page
            VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageOverview page_Overview = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageOverview(strTempReportsFolder);
            pageResult = page_Overview.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: overview page!";
                return result;
            }

            ReportProgress(worker, 30, currentECU, NumberOfECUs);

            //Content Page
            VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageContent(strTempReportsFolder);
            pageResult = page_Content.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: content-page!";
                return result;
            }

            ReportProgress(worker, 40, currentECU, NumberOfECUs);

            // Identification failure returns at once.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
            {
                //Ident Page
                VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageIdentification page_Ident = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageIdentification(strTempReportsFolder);
                pageResult = page_Ident.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Error;
                    result.Message = "Page creation error: identification page!";
                    return result;
                }
            }

            ReportProgress(worker, 50, currentECU, NumberOfECUs);

            // Runtime comes before key data here, unlike the KWP DIWA5 builders.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Runtime)
            {
                //Runtime Page
                VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageRuntime page_Runtime = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageRuntime(strTempReportsFolder);
                pageResult = page_Runtime.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: runtime data page!";
                }
            }

            ReportProgress(worker, 60, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Keydata)
            {
                //Keydata
                VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageKeydata page_Key = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageKeydata(strTempReportsFolder);
                pageResult = page_Key.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: key data page!";
                }
            }

            ReportProgress(worker, 70, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.SORT)
            {
                //Service SORT Page
                VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageSORT page_SORT = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageSORT(strTempReportsFolder);
                pageResult = page_SORT.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: sort page!";
                }
            }

            ReportProgress(worker, 80, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Adaption)
            {
                //Adaption Page
                VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageAdaption page_Adaption = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageAdaption(strTempReportsFolder);
                pageResult = page_Adaption.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: adaption page!";
                }
            }

            // Configuration follows adaption with no progress step between.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Configuration)
            {
                //Configuration Page
                VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageConfiguration page_Configuration = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageConfiguration(strTempReportsFolder);
                pageResult = page_Configuration.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: configuration data page!";
                }
            }

            ReportProgress(worker, 87, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.ServiceReport)
            {
                //Service Report
                VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageServiceReport page_ServiceReport = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageServiceReport(strTempReportsFolder);
                pageResult = page_ServiceReport.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: service report page!";
                }
            }

            ReportProgress(worker, 89, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.LIDs)
            {
                VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageLID page_LID = new VALLAREX.ReportingFramework.Pages.DIWA3_E2.ReportPageLID(strTempReportsFolder);
                pageResult = page_LID.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Warning;
                    result.Message = "Page creation error: LID data page!";
                }
            }

            ReportProgress(worker, 90, currentECU, NumberOfECUs);

            // Entry file inside this ECU's folder.
            string strEcuReportFilename = Path.Combine(strTempReportsFolder, "start.htm");

            result.ReportFilename = strEcuReportFilename;

            ReportProgress(worker, 100, currentECU, NumberOfECUs);

            // The project type is set after the final progress report, just before returning.
            result.ProjectTyp = ProjectTyp.DIWA3_K_KWP_IK_E200;

            return result;
        }

        /// <summary>
        /// Creates the DIWA3 Hybrid report.
        /// </summary>
        /// <param name="ecuData">EcU Data</param>
        /// <param name="strTempReportsFolder">The folder for the reports.</param>
        /// /// <param name="worker">The worker (used to report the progress)</param>
        /// <param name="currentECU">Current Version</param>
        /// <param name="NumberOfECUs">Max. number of Versions</param>
        /// <returns></returns>
        private ReportResult.ReportUploadResult.ReportECUResult CreateDIWAHybridReport(KWP_DIWAhybrid ecuData, string strTempReportsFolder, BackgroundWorker worker, int currentECU, int NumberOfECUs)
        {
            // The hybrid builder writes start, event memory and overview, then optionally service
            // and identification, and the content page last. Every failure here sets Error.
            ReportResult.ReportUploadResult.ReportECUResult result = new ReportResult.ReportUploadResult.ReportECUResult();
            ReportPageResult pageResult = new ReportPageResult();

            result.Message = "";
            result.ReportFilename = "";
            result.State = ReportingResultState.OK;

            //Lets create the report pages
            //Start page
            VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageStart(strTempReportsFolder);
            // Start page from the hybrid namespace.
            pageResult = startpage.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: start-page!";
                return result;
            }

            // Two milestones at once because no page sits between them.
            ReportProgress(worker, 10, currentECU, NumberOfECUs);

            ReportProgress(worker, 20, currentECU, NumberOfECUs);

            //Event Memory
            VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageEventMemory page_EventMem = new VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageEventMemory(strTempReportsFolder);
            pageResult = page_EventMem.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: eventmem page!";
                return result;
            }

            ReportProgress(worker, 30, currentECU, NumberOfECUs);

            //Overview Page
            VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageOverview page_Overview = new VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageOverview(strTempReportsFolder);
            // Overview failure is fatal.
            pageResult = page_Overview.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: overview-page!";
                return result;
            }

            ReportProgress(worker, 50, currentECU, NumberOfECUs);

            //Service Page
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Service)
            {
                VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageService page_Service = new VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageService(strTempReportsFolder);
                // A failed service page sets Error, but the build continues to identification and
                // content. The ECU then counts as a failure in CreateReport even though a report
                // file is returned.
                pageResult = page_Service.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Error;
                    result.Message = "Page creation error: service-page!";
                }
            }

            ReportProgress(worker, 70, currentECU, NumberOfECUs);

            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
            {
                //Ident Page
                VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageIdentification page_Ident = new VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageIdentification(strTempReportsFolder);
                pageResult = page_Ident.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Error;
                    result.Message = "Page creation error: idetification page!";
                    // Identification failure returns Error at once, so the content page is not
                    // written.
                    return result;
                }
            }

            ReportProgress(worker, 80, currentECU, NumberOfECUs);

            //Content Page
            VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.DIWAhybrid.ReportPageContent(strTempReportsFolder);
            // In this builder the content page comes after the optional pages. A failure here
            // returns without ReportFilename.
            pageResult = page_Content.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: content-page!";
                return result;
            }

            ReportProgress(worker, 100, currentECU, NumberOfECUs);

            // Entry file inside this ECU's folder.
            string strEcuReportFilename = Path.Combine(strTempReportsFolder, "start.htm");

            result.ReportFilename = strEcuReportFilename;

            // Tagged with the hybrid project type.
            result.ProjectTyp = ProjectTyp.DIWA3_B_Hybrid;

            return result;
        }

        /// <summary>
        /// Creates the VIAB report.
        /// </summary>
        /// <param name="ecuData">EcU Data</param>
        /// <param name="strTempReportsFolder">The folder for the reports.</param>
        /// /// <param name="worker">The worker (used to report the progress)</param>
        /// <param name="currentECU">Current Version</param>
        /// <param name="NumberOfECUs">Max. number of Versions</param>
        /// <returns></returns>
        private ReportResult.ReportUploadResult.ReportECUResult CreateVIABReport(KWP_VIAB_ECUFile ecuData, string strTempReportsFolder, BackgroundWorker worker, int currentECU, int NumberOfECUs)
        {
            // The VIAB builder writes start, event memory, overview and content pages, with
            // identification as the only optional page. Every failure is fatal and returns Error
            // at once.
            ReportResult.ReportUploadResult.ReportECUResult result = new ReportResult.ReportUploadResult.ReportECUResult();
            ReportPageResult pageResult = new ReportPageResult();

            result.Message = "";
            result.ReportFilename = "";
            result.State = ReportingResultState.OK;

            //Lets create the report pages
            //Start page
            VALLAREX.ReportingFramework.Pages.VIAB.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.VIAB.ReportPageStart(strTempReportsFolder);
            // VIAB start page, written first.
            pageResult = startpage.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: start-page!";
                return result;
            }

            // Two milestones in a row before the first data page.
            ReportProgress(worker, 10, currentECU, NumberOfECUs);

            ReportProgress(worker, 30, currentECU, NumberOfECUs);

            //Event Memory
            VALLAREX.ReportingFramework.Pages.VIAB.ReportPageEventMemory page_EventMem = new VALLAREX.ReportingFramework.Pages.VIAB.ReportPageEventMemory(strTempReportsFolder);
            // The first page reading VIAB data.
            pageResult = page_EventMem.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: eventmem-page!";
                return result;
            }

            ReportProgress(worker, 50, currentECU, NumberOfECUs);

            //Overview Page
            VALLAREX.ReportingFramework.Pages.VIAB.ReportPageOverview page_Overview = new VALLAREX.ReportingFramework.Pages.VIAB.ReportPageOverview(strTempReportsFolder);
            pageResult = page_Overview.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: overview-page!";
                return result;
            }

            ReportProgress(worker, 60, currentECU, NumberOfECUs);

            //Content Page
            VALLAREX.ReportingFramework.Pages.VIAB.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.VIAB.ReportPageContent(strTempReportsFolder);
            // Content page, mandatory here.
            pageResult = page_Content.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: content-page!";
                return result;
            }

            ReportProgress(worker, 80, currentECU, NumberOfECUs);

            // Identification is the last page and the only one controlled by the settings.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
            {
                //Ident Page
                VALLAREX.ReportingFramework.Pages.VIAB.ReportPageIdentification page_Ident = new VALLAREX.ReportingFramework.Pages.VIAB.ReportPageIdentification(strTempReportsFolder);
                pageResult = page_Ident.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Error;
                    result.Message = "Page creation error: idetification-page!";
                    return result;
                }
            }

            // Entry file inside this ECU's folder, reached only when every written page succeeded.
            string strEcuReportFilename = Path.Combine(strTempReportsFolder, "start.htm");

            result.ReportFilename = strEcuReportFilename;

            // Tagged with the VIAB project type before the final progress.
            result.ProjectTyp = ProjectTyp.Viab;

            ReportProgress(worker, 100, currentECU, NumberOfECUs);
            
            return result;
        }

        /// <summary>
        /// Creates the retarder report.
        /// </summary>
        /// <param name="ecuData">EcU Data</param>
        /// <param name="strTempReportsFolder">The folder for the reports.</param>
        /// /// <param name="worker">The worker (used to report the progress)</param>
        /// <param name="currentECU">Current Version</param>
        /// <param name="NumberOfECUs">Max. number of Versions</param>
        /// <returns></returns>
        private ReportResult.ReportUploadResult.ReportECUResult CreateVIABReport(Retarder_ECUFile ecuData, string strTempReportsFolder, BackgroundWorker worker, int currentECU, int NumberOfECUs)
        {
            // This overload takes retarder data, and overload resolution selects it for the
            // retarder branch of CreatECUReport. It writes start, content and overview pages, plus
            // identification if selected. Every failure is fatal.
            ReportResult.ReportUploadResult.ReportECUResult result = new ReportResult.ReportUploadResult.ReportECUResult();
            ReportPageResult pageResult = new ReportPageResult();

            result.Message = "";
            result.ReportFilename = "";
            result.State = ReportingResultState.OK;

            //Lets create the report pages
            //Start page
            VALLAREX.ReportingFramework.Pages.Retarder.ReportPageStart startpage = new VALLAREX.ReportingFramework.Pages.Retarder.ReportPageStart(strTempReportsFolder);
            // Retarder start page.
            pageResult = startpage.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: start-page!";
                return result;
            }

            ReportProgress(worker, 10, currentECU, NumberOfECUs);

            ReportProgress(worker, 30, currentECU, NumberOfECUs);

            //Content Page
            VALLAREX.ReportingFramework.Pages.Retarder.ReportPageContent page_Content = new VALLAREX.ReportingFramework.Pages.Retarder.ReportPageContent(strTempReportsFolder);
            // In this builder the content page is written before the overview.
            pageResult = page_Content.CreatePage();

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: content-page!";
                return result;
            }

            ReportProgress(worker, 50, currentECU, NumberOfECUs);

            //Overview Page
            VALLAREX.ReportingFramework.Pages.Retarder.ReportPageOverview page_Overview = new VALLAREX.ReportingFramework.Pages.Retarder.ReportPageOverview(strTempReportsFolder);
            // The overview is the first page that reads retarder data.
            pageResult = page_Overview.CreatePage(ecuData);

            if (!pageResult.ResultIsValid)
            {
                result.State = ReportingResultState.Error;
                result.Message = "Page creation error: overview-page!";
                return result;
            }

            ReportProgress(worker, 60, currentECU, NumberOfECUs);

           
            // Identification is the only optional page, and its failure returns Error.
            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.SelectedPages.Ident)
            {
                //Ident Page
                VALLAREX.ReportingFramework.Pages.Retarder.ReportPageIdentification page_Ident = new VALLAREX.ReportingFramework.Pages.Retarder.ReportPageIdentification(strTempReportsFolder);
                pageResult = page_Ident.CreatePage(ecuData);

                if (!pageResult.ResultIsValid)
                {
                    result.State = ReportingResultState.Error;
                    result.Message = "Page creation error: idetification-page!";
                    return result;
                }
            }

            // Entry file inside this ECU's folder.
            string strEcuReportFilename = Path.Combine(strTempReportsFolder, "start.htm");

            result.ReportFilename = strEcuReportFilename;
            // Tagged with the retarder project type.
            result.ProjectTyp = ProjectTyp.Retarder;

            ReportProgress(worker, 100, currentECU, NumberOfECUs);

            return result;
        }   

        /// <summary>
        /// Creates the folder for the reports.
        /// </summary>
        /// <param name="ecuNumber">The number of the ecu.</param>
        /// <returns></returns>
        private string CreateReportsFolders(int ecuNumber)
        {          
            // Returns a newly created, previously absent folder under the reports path, or the
            // not-available sentinel on any error. Callers compare against that sentinel instead
            // of catching exceptions.
            try
            {
                // The name combines the prefix, the process ID and the counter. With process ID
                // 4711 and a counter of 1 it is Process_4711_ECU_1 under PathReports.
                string tempfolder = Path.Combine(FileNameMapping.Instance.PathReports,strFolderTempReport + objAppInfo.ApplicationCurrentProcessID.ToString() + "_ECU_" + FolderCounter.ToString());

                // Existing folders are skipped by raising the counter. The counter is not raised
                // after a successful create, so the next call first finds the folder just made,
                // moves past it, and creates the one after. For example, _1 exists, so the counter
                // becomes 2 and _2 is created.
                while (Directory.Exists(tempfolder))
                {
                    FolderCounter++;

                    tempfolder = Path.Combine(FileNameMapping.Instance.PathReports, strFolderTempReport + objAppInfo.ApplicationCurrentProcessID.ToString() + "_ECU_" + FolderCounter.ToString());
                }

                // Creates the folder, including any missing parent folders. An IO or permission
                // error lands in the catch block.
                Directory.CreateDirectory(tempfolder);

                return tempfolder;
            }
            catch (Exception ex)
            {
                // The error is logged, and the sentinel return makes the caller report the path
                // message.
                objLogger.Log(ex);

                return Constants.strNotAvailable;
            }
        }

        /// <summary>
        /// Deletes the old reports.
        /// </summary>
        private void DeleteOldReports()
        {
            // Deletes the report folders that have not been accessed within the configured number
            // of days. The first failure stops the loop, so folders after it in the listing remain
            // until a later construction.
            try
            {
                
                // Retention period from the reporting settings, in whole days.
                int tempdays = VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ReportingSets.DaysBeforeReportDeleting;

                // The cut-off is midnight today minus the retention period. With 7 days on the
                // 10th, the cut-off is midnight on the 3rd, and anything last accessed before that
                // goes. With 0 days, every folder not accessed since midnight today is deleted.
                DateTime tempdate = System.DateTime.Today.AddDays(- tempdays);      

                // Only direct subfolders whose name starts with the shared prefix are considered,
                // including those created by other process IDs.
                string[] DirectoryArray = Directory.GetDirectories(FileNameMapping.Instance.PathReports, strFolderTempReport + "*");

                foreach (string singleDirectory in DirectoryArray)
                {
                    // The decision uses the last access time, not the creation time, so a folder
                    // that is opened again is kept longer.
                    if (tempdate > Directory.GetLastAccessTime(singleDirectory))
                    {
                        // Recursive delete removes the folder together with all pages inside it.
                        Directory.Delete(singleDirectory, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Written to the debug output as well as to the log. The exception is not
                // rethrown, so the constructor still completes.
                System.Diagnostics.Debug.WriteLine("DeleteReports Exception: " + ex.Message + " ST: " +ex.StackTrace);
                objLogger.Log(ex);
            }
        }

        #endregion


    }
}
