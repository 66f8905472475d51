/*
 * Plain data holders for queued report work, with no behaviour beyond getters, setters and
 * constructor defaults. A QueuedReportJobRequest carries a QueuedReportJobs kind and six payload
 * slots, one per request class defined below. A QueuedJobResult carries a ReportingViewTyps kind,
 * an Excel result string and an HTML ReportResult. Nothing in these classes links TypOfJob to the
 * slot that is filled, or TypOfView to the result field that is set, so code that reads them has
 * to make that match itself. Every setter stores the value it is given with no checks.
 */
using System;
using System.Collections.Generic;
using static VALLAREX.DiagnosticLayer.ECUFile.ECUFileData.ECUFileDataUpload;
using VALLAREX.ReportingFramework.QueuedReporting;
using System.Collections.Concurrent;
using System.Drawing;

namespace VALLAREX.ReportingFramework.QueuedReporting
{
    /// <summary>
    /// Output of one queued job. Check TypOfView before reading either report field. A job that
    /// threw comes back with TypOfView NotAvailable and an Error HTMLReportResult.
    /// </summary>
    public class QueuedJobResult
    {
        /// <summary>
        /// The defaults leave a result that holds no report. ExcelReportResult starts as an empty
        /// string but HTMLReportResult starts as null, so a reader must check the two fields
        /// differently.
        /// </summary>
        public QueuedJobResult()
        {
            _HTMLReportTyp =HTMLReportTyp.SingleFile;
            _TypOfView=ReportingViewTyps.NotAvailable;
            _ExcelReportResult=string.Empty;
            _HTMLReportResult=null;
        }

        /// <summary>
        /// Backing field for TypOfView. Because the constructor sets it to NotAvailable, a result
        /// that was never filled in reports no view.
        /// </summary>
        private ReportingViewTyps _TypOfView;

        public HTMLReportTyp HTMLReportTyp
        {
            get { return _HTMLReportTyp; }
            set { _HTMLReportTyp = value; }
        }

        public ReportingViewTyps TypOfView
        {
            get { return _TypOfView; }
            set { _TypOfView = value; }
        }

        private string _ExcelReportResult;
        public string ExcelReportResult
        {
            get { return _ExcelReportResult; }
            set { _ExcelReportResult = value; }
        }

        /// <summary>
        /// This field is declared below the property that uses it. C# resolves class members
        /// regardless of their order, so this placement has no effect.
        /// </summary>
        private HTMLReportTyp _HTMLReportTyp;

        private ReportResult _HTMLReportResult;
        public ReportResult HTMLReportResult
        {
            get { return _HTMLReportResult; }
            set { _HTMLReportResult = value; }
        }

    }

    /// <summary>
    /// Describes a single queued job: a kind plus one slot for each request payload type.
    /// </summary>
    public class QueuedReportJobRequest
    {

        /// <summary>
        /// A new request names no job, and all six payload slots are null. The caller sets TypOfJob
        /// and at least the matching slot. Nothing here stops several slots from being filled at
        /// once, or a slot from disagreeing with TypOfJob.
        /// </summary>
        public QueuedReportJobRequest()
        {
        _TypOfJob=QueuedReportJobs.NotAvailable;
        _job_ECU=null;
        _job_BDS=null;
        _job_Fleet=null;
        _job_Delta=null;
        _job_GentelDriver=null;
        _job_ExportFleetData=null;

        }

        /// <summary>
        /// Holds the job kind. Its setter does not look at which payload slot is non-null.
        /// </summary>
        private QueuedReportJobs _TypOfJob;
        private ReportRequestData_ECU _job_ECU;
        private ReportRequestData_BDS _job_BDS;
        private ReportRequestData_Fleet _job_Fleet;
        private ReportRequestData_Difference _job_Delta;
        private ReportRequestData_GentelDriver _job_GentelDriver;
        private ReportRequestData_FleetExport _job_ExportFleetData;

        public QueuedReportJobs TypOfJob
        {
            get { return _TypOfJob; }
            set { _TypOfJob = value; }
        }
        public ReportRequestData_ECU job_ECU
        {
            get { return _job_ECU; }
            set { _job_ECU = value; }
        }
        public ReportRequestData_BDS job_BDS
        {
            get { return _job_BDS; }
            set { _job_BDS = value; }
        }
        public ReportRequestData_Fleet job_Fleet
        {
            get { return _job_Fleet; }
            set { _job_Fleet = value; }
        }
        public ReportRequestData_Difference job_Delta
        {
            get { return _job_Delta; }
            set { _job_Delta = value; }
        }
        public ReportRequestData_GentelDriver job_GentelDriver
        {
            get { return _job_GentelDriver; }
            set { _job_GentelDriver = value; }
        }
        public ReportRequestData_FleetExport job_ExportFleetData
        {
            get { return _job_ExportFleetData; }
            set { _job_ExportFleetData = value; }
        }
    }

    /// <summary>
    /// Payload for the ECU job kind. It holds a single Filename, which starts as an empty string
    /// rather than null.
    /// </summary>
    public class ReportRequestData_ECU
    {
        public ReportRequestData_ECU()
        {
            _Filename =string.Empty;
        }

        private string _Filename;
        public string Filename
        {
            get { return _Filename; }
            set { _Filename = value; }
        }
    }

    public class ReportRequestData_BDS
    {
        /// <summary>
        /// iAxle and rDyn start at 1, not at the int default of 0. Their setters accept any int,
        /// including zero and negative values.
        /// </summary>
        public ReportRequestData_BDS()
        {
            _Filename = string.Empty;
            _iAxle = 1;
            _rDyn = 1;
        }

        private string _Filename;
        private int _iAxle;
        private int _rDyn;

        public string Filename
        {
            get { return _Filename; }
            set { _Filename = value; }
        }
        public int iAxle
        {
            get { return _iAxle; }
            set { _iAxle = value; }
        }

        public int rDyn
        {
            get { return _rDyn; }
            set { _rDyn = value; }
        }
    }

    /// <summary>
    /// Payload for the fleet job kind: a list of ReportingECUdata, a list of file names and a flag.
    /// </summary>
    public class ReportRequestData_Fleet
    {
        /// <summary>
        /// Both lists start as null, not as empty lists, so code that reads them has to handle null
        /// until a caller assigns a list.
        /// </summary>
        public ReportRequestData_Fleet()
        {
        _ECUDataList=null;
        _Filenames=null;
        _MakeItInteractive=false;
        }

        /// <summary>
        /// The list setters store the caller's list reference, not a copy. Any change the caller
        /// makes to that list later is visible through this object.
        /// </summary>
        private List<ReportingECUdata> _ECUDataList;
        private bool _MakeItInteractive;
        private List<string> _Filenames;
        public List<ReportingECUdata> ECUDataList
        {
            get { return _ECUDataList; }
            set { _ECUDataList = value; }
        }
        public List<string> Filenames
        {
            get { return _Filenames; }
            set { _Filenames = value; }
        }

        public bool MakeItInteractive
        {
            get { return _MakeItInteractive; }
            set { _MakeItInteractive = value; }
        }
    }

    /// <summary>
    /// Payload for the difference job kind: two ECU objects, A and B, each with a colour and a
    /// display name, plus a colour and a display name for the delta between them.
    /// </summary>
    public class ReportRequestData_Difference
    {
        public ReportRequestData_Difference()
        {
        _ECUDataA=null;
        _ECUDataB=null;
        _Filenames=null;
        // Color is a struct and cannot be null, so "not chosen" is represented explicitly as
        // Color.Transparent.
        objColorA= Color.Transparent;
        objColorB = Color.Transparent;
        objColorDelta = Color.Transparent;
        strWorknameA = string.Empty;
        strWorknameB = string.Empty;
        strWorknameDelta = string.Empty;
        }

        private ECU _ECUDataA;
        private ECU _ECUDataB;
        /// <summary>
        /// These fields have no access modifier, so they are private. Each objColorX field backs
        /// the ColorX property, and each strWorknameX field backs the DisplayNameX property.
        /// </summary>
        Color objColorA;
        Color objColorB;
        Color objColorDelta;
        string strWorknameA;
        string strWorknameB;
        string strWorknameDelta;


        public ECU ECUDataA
        {
            get { return _ECUDataA; }
            set { _ECUDataA = value; }
        }


        public ECU ECUDataB
        {
            get { return _ECUDataB; }
            set { _ECUDataB = value; }
        }


        /// <summary>
        /// Starts as null. The setter stores the caller's list reference.
        /// </summary>
        private List<string> _Filenames;
        public List<string> Filenames
        {
            get { return _Filenames; }
            set { _Filenames = value; }
        }

        public Color ColorA
        {
            get { return objColorA; }
            set { objColorA=value; }
        }

        public Color ColorB
        {
            get { return objColorB; }
            set { objColorB = value; }
        }

        public Color ColorDelta
        {
            get { return objColorDelta; }
            set { objColorDelta = value; }
        }

        /// <summary>
        /// DisplayNameDelta reads and writes strWorknameDelta, the delta counterpart of
        /// DisplayNameA and DisplayNameB.
        /// </summary>
        public string DisplayNameDelta
        {
            get { return strWorknameDelta; }
            set { strWorknameDelta = value; }
        }
        public string DisplayNameA
        {
            get { return strWorknameA; }
            set { strWorknameA = value; }
        }
        public string DisplayNameB
        {
            get { return strWorknameB; }
            set { strWorknameB = value; }
        }


    }

    /// <summary>
    /// Payload for the GentelDriver job kind: up to four ECU objects (A to D), a file list, five
    /// numeric values and a currency unit string.
    /// </summary>
    public class ReportRequestData_GentelDriver
    {
        public ReportRequestData_GentelDriver()
        {
        _ECUDataA=null;
        _ECUDataB=null;
        _ECUDataC=null;
        _ECUDataD=null;
        _Filenames=null;
        // The five doubles start at Constants.dNotAvailable instead of 0.0. A reader can therefore
        // tell a value that was never set from a real zero by comparing against that constant, not
        // against 0.
        dVerbrauchFirstDrive=BasicApplicationLayer.Defines.Constants.dNotAvailable;
        dVerbrauchSecondDrive = BasicApplicationLayer.Defines.Constants.dNotAvailable;
        dyearlyMileage = BasicApplicationLayer.Defines.Constants.dNotAvailable;
        dCostsperLiter = BasicApplicationLayer.Defines.Constants.dNotAvailable;
        dCurrencyFactor = BasicApplicationLayer.Defines.Constants.dNotAvailable;
        strCurrencyUnit = string.Empty;
    }

        private ECU _ECUDataA;
        private ECU _ECUDataB;
        private ECU _ECUDataC;
        private ECU _ECUDataD;
        /// <summary>
        /// These fields have no access modifier, so they are private. They are reached only through
        /// the matching properties below.
        /// </summary>
        double dVerbrauchFirstDrive;
        double dVerbrauchSecondDrive;
        double dyearlyMileage;
        double dCostsperLiter;
        double dCurrencyFactor;
        string strCurrencyUnit;

        /// <summary>
        /// The numeric properties pass values straight through. No range check is made, and
        /// dNotAvailable can be stored back through them.
        /// </summary>
        public double VerbrauchFirstDrive
        {
        get { return dVerbrauchFirstDrive; }
        set { dVerbrauchFirstDrive=value; }
    }

        public double VerbrauchSecondDrive
    {
        get { return dVerbrauchSecondDrive; }
        set { dVerbrauchSecondDrive = value; }
    }

        public double YearlyMileage
      {
        get { return dyearlyMileage; }
        set { dyearlyMileage = value; }
    }

        public double CostsPerLiter
        {
        get { return dCostsperLiter; }
        set { dCostsperLiter = value; }
    }

        public double CurrencyFactor
        {
        get { return dCurrencyFactor; }
        set { dCurrencyFactor = value; }
    }

        public string CurrencyUnit
        {
        get { return strCurrencyUnit; }
        set { strCurrencyUnit = value; }
    }
        /// <summary>
        /// The four ECU slots start as null. Nothing here requires any of them to be set, or checks
        /// that they are set in order from A to D.
        /// </summary>
        public ECU ECUDataA
        {
            get { return _ECUDataA; }
            set { _ECUDataA = value; }
        }


        public ECU ECUDataB
        {
            get { return _ECUDataB; }
            set { _ECUDataB = value; }
        }
        public ECU ECUDataC
        {
            get { return _ECUDataC; }
            set { _ECUDataC = value; }
        }

        public ECU ECUDataD
        {
            get { return _ECUDataD; }
            set { _ECUDataD = value; }
        }


        /// <summary>
        /// Starts as null, like the file lists of the other payload classes. The setter stores the
        /// caller's list reference.
        /// </summary>
        private List<string> _Filenames;
        public List<string> Filenames
        {
            get { return _Filenames; }
            set { _Filenames = value; }
        }

    }

    /// <summary>
    /// Payload for the fleet export job kind: a list of ECU objects, three free-text strings and
    /// twelve boolean flags.
    /// </summary>
    public class ReportRequestData_FleetExport
    {
        /// <summary>
        /// The constructor assigns the same defaults as the field initializers below. Initializers
        /// run first and the constructor body runs after them, so the constructor's values win.
        /// Changing a default in only one of the two places therefore has effect only when it is
        /// the constructor that changes.
        /// </summary>
        public ReportRequestData_FleetExport()
        {
        // Defaults: nine flags are true, and three (ExportAdaptionDataHybrid, ExportEOL,
        // ExportDataSet) are false. The three strings are empty and the ECU list is null.
        _ECUDataList=null;
        strFleetDescription = "";
        strFleetOperator = "";
        strFleetAuthor = "";
        exportEventMem = true;
        exportServiceData = true;
        exportSPconfiguration = true;
        exportSpecificParameters = true;
        exportKeyData = true;
        exportRuntimeData = true;
        exportKeyDataE200 = true;
        exportRuntimeDataE200 = true;
        exportAdaptionData = true;
        exportAdaptionDataHybrid = false;
        exportEOL = false;
        exportDataSet = false;
    }

        /// <summary>
        /// This list holds ECU objects, unlike the fleet payload, whose list holds
        /// ReportingECUdata. It is null until a caller assigns one, and the setter keeps the
        /// caller's reference.
        /// </summary>
        private List<ECU> _ECUDataList;


        /// <summary>
        /// FIELDS FOR FLEET DESCRIPTION DIALOG RESPONSE
        /// </summary>
        private string strFleetDescription = "";
        private string strFleetOperator = "";
        private string strFleetAuthor = "";
        /// <summary>
        /// Each flag backs the Export property with the same name and is private. The flags are
        /// independent: nothing here checks combinations of them.
        /// </summary>
        private Boolean exportEventMem = true;
        private Boolean exportServiceData = true;
        private Boolean exportSPconfiguration = true;
        private Boolean exportSpecificParameters = true;
        private Boolean exportKeyData = true;
        private Boolean exportRuntimeData = true;
        private Boolean exportKeyDataE200 = true;
        private Boolean exportRuntimeDataE200 = true;
        private Boolean exportAdaptionData = true;
        private Boolean exportAdaptionDataHybrid = false;
        private Boolean exportEOL = false;
        private Boolean exportDataSet = false;



        public List<ECU> ECUDataList
        {
            get { return _ECUDataList; }
            set { _ECUDataList = value; }
        }

        /// <summary>
        /// The three string properties accept null. Only the defaults guarantee an empty string.
        /// </summary>
        public string FleetDescription
        {
            get { return strFleetDescription; }
            set { strFleetDescription = value; }
        }
        public string FleetOperator
        {
            get { return strFleetOperator; }
            set { strFleetOperator = value; }
        }
        public string FleetAuthor
        {
            get { return strFleetAuthor; }
            set { strFleetAuthor = value; }
        }
        public Boolean ExportEventMem
        {
            get { return exportEventMem; }
            set { exportEventMem = value; }
        }
        public Boolean ExportServiceData
        {
            get { return exportServiceData; }
            set { exportServiceData = value; }
        }
        public Boolean ExportSPconfiguration
        {
            get { return exportSPconfiguration; }
            set { exportSPconfiguration = value; }
        }
        public Boolean ExportSpecificParameters
        {
            get { return exportSpecificParameters; }
            set { exportSpecificParameters = value; }
        }
        public Boolean ExportKeyData
        {
            get { return exportKeyData; }
            set { exportKeyData = value; }
        }
        public Boolean ExportRuntimeData
        {
            get { return exportRuntimeData; }
            set { exportRuntimeData = value; }
        }
        public Boolean ExportKeyDataE200
        {
            get { return exportKeyDataE200; }
            set { exportKeyDataE200 = value; }
        }
        public Boolean ExportRuntimeDataE200
        {
            get { return exportRuntimeDataE200; }
            set { exportRuntimeDataE200 = value; }
        }

        public Boolean ExportAdaptionData
        {
            get { return exportAdaptionData; }
            set { exportAdaptionData = value; }
        }
        /// <summary>
        /// Defaults to false, while its sibling ExportAdaptionData defaults to true.
        /// </summary>
        public Boolean ExportAdaptionDataHybrid
        {
            get { return exportAdaptionDataHybrid; }
            set { exportAdaptionDataHybrid = value; }
        }
        /// <summary>
        /// ExportEOL and ExportDataSet both default to false, so they are included only when a
        /// caller sets them to true.
        /// </summary>
        public Boolean ExportEOL
        {
            get { return exportEOL; }
            set { exportEOL = value; }
        }
        public Boolean ExportDataSet
        {
            get { return exportDataSet; }
            set { exportDataSet = value; }
        }
    }
}
