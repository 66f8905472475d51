/*
 * Runs report jobs one at a time on a background worker and turns the worker's progress messages
 * into bindable properties and events. Callers hand requests to SetJob, which enqueues them on a
 * single static ReportQueue shared by every QueuedReportGeneration instance. The worker loop wakes
 * each second, dequeues one request, builds the matching report or Excel export and sends the
 * result back through ReportProgress. ReportQueue decodes reserved progress codes (101 result, 201
 * busy, 202 idle, 401 to 406 job kind) into its internal events, and the outer class maps those
 * onto IsBusy, NrOfJobs, JobInfo, JobPerenctage and its public events. AbortReportGeneration
 * discards pending requests and starts a fresh worker.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Resources;
using System.Text;
using System.Threading;
using VALLAREX.BasicApplicationLayer.Threading;
using VALLAREX.Localization.Resources;

namespace VALLAREX.ReportingFramework.QueuedReporting
{
    /// <summary>
    /// Exposes the queue's state as properties that raise PropertyChanged only when a value
    /// actually changes, and relays job results and plain progress to its own subscribers with
    /// itself as sender.
    /// </summary>
    public class QueuedReportGeneration : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the notifying properties below; the constructor resets them to false,
        /// 0, an empty string and 0.
        /// </summary>
        private bool _IsBusy;
        private int _NrOfJobs;
        private string _JobInfo;
        private int _JobPerenctage;
        /// <summary>
        /// Resource lookup for the Reporter strings; GetReportTexts reads it, so it must be created
        /// before that call.
        /// </summary>
        private ResourceManager rm;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name, and does nothing when no one has
        /// subscribed.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Signatures of the internal events that ReportQueue raises toward this class: busy flag,
        /// number of waiting jobs and kind of the job just started.
        /// </summary>
        public delegate void InternalJobMachineIsBusy(object sender, bool e);
        public delegate void InternalJobMachineNrOfJobs(object sender, int e);
        public delegate void InternalJobMachineTypOfJopEventHandler(object sender, QueuedReportJobs e);

        /// <summary>
        /// Internal progress and result events; the public events below are raised from their
        /// handlers with this instance as sender.
        /// </summary>
        public delegate void InternalJobProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);
        public delegate void InternalJobCompletedChangedEventHandler(object sender, QueuedJobResult e);
        public event JobProgressChangedEventHandler JobProgressChanged;
        public event JobCompletedChangedEventHandler JobCompleted;

        /// <summary>
        /// English fallback captions for JobInfo, one per job kind; the constructor replaces them
        /// with localized text through GetReportTexts.
        /// </summary>
        private string TXT_Create_ECU = "Create ECU Report";
        private string TXT_Create_BDS = "Create BDS Report";
        private string TXT_Create_Fleet = "Create Fleet Report";
        private string TXT_Create_Delta = "Create Delta Report";
        private string TXT_Create_GentelDriver = "Create Driving Report";
        private string TXT_Create_DataExport = "Create Excel Export";

        /// <summary>
        /// Sets the initial state, attaches to the shared queue and loads the localized captions.
        /// </summary>
        public QueuedReportGeneration()
        {
            this._IsBusy = false;
            this._NrOfJobs = 0;
            this._JobInfo = "";
            this._JobPerenctage = 0;

            // The queue and its worker are static, so only the first instance creates them; later
            // instances reuse the same worker and pending requests.
            if (internalReportMaker == null) internalReportMaker = new ReportQueue();
            // Each instance adds its own handlers to the shared queue, so every instance receives
            // the busy, count, job kind, progress and result events of all jobs, whichever
            // instance submitted them.
            internalReportMaker.internalJobProgressChanged += new InternalJobProgressChangedEventHandler(internalReportMaker_internalJobProgressChanged);
            internalReportMaker.internalJobCompletedChanged += new InternalJobCompletedChangedEventHandler(internalReportMaker_internalJobCompletedChanged);
            internalReportMaker.internalJobMachnineIsBusyChanged += new InternalJobMachineIsBusy(internalReportMaker_internalJobMachnineIsBusyChanged);
            internalReportMaker.internalJobMachnineNrOfJobsChanged += new InternalJobMachineNrOfJobs(internalReportMaker_internalJobMachnineNrOfJobsChanged);
            internalReportMaker.internalJobMachnineTypJobsChanged += new InternalJobMachineTypOfJopEventHandler(internalReportMaker_internalJobMachnineTypJobsChanged);

            this.rm = new ResourceManager(
                        "VALLAREX.Localization.Resources.Reporter",
                        typeof(VALLAREX.Localization.Resources.Reporter).Assembly);      
            GetReportTexts();
        }

        /// <summary>
        /// Reloads the six captions from the Reporter resources; ResourceManager.GetString uses the
        /// current UI culture, so calling this again after a culture switch refreshes the text
        /// shown for the next job. A missing key yields null, and the JobInfo setter then ignores
        /// that caption and keeps the previous text.
        /// </summary>
        public void GetReportTexts()
        {
            this.TXT_Create_ECU = rm.GetString("CreateRepECU");
            this.TXT_Create_BDS = rm.GetString("CreateRepBDS");
            this.TXT_Create_Fleet = rm.GetString("CreateRepFleet");
            this.TXT_Create_Delta = rm.GetString("CreateRepDelta");
            this.TXT_Create_GentelDriver = rm.GetString("CreateRepDrv");
            this.TXT_Create_DataExport = rm.GetString("CreateExcel");
        }



        /// <summary>
        /// Queues a request for the shared worker and returns at once; the worker picks it up about
        /// a second after it finishes whatever it is doing.
        /// </summary>
        public void SetJob(QueuedReportJobRequest job)
        {
            internalReportMaker.SetJob(job);
        }

        /// <summary>
        /// Drops every request not yet started and replaces the worker; see
        /// ReportQueue.AbortReportGenerating for what happens to a job already running.
        /// </summary>
        public void AbortReportGeneration()
        {
            internalReportMaker.AbortReportGenerating();
        }

        /// <summary>
        /// Raised once per job the worker finishes. A job that throws comes here too, with an Error
        /// result that carries the exception's message.
        /// </summary>
        void internalReportMaker_internalJobCompletedChanged(object sender, QueuedJobResult e)
        {
            // Exceptions thrown by JobCompleted subscribers are caught and written to debug output
            // so they do not escape into the worker's progress dispatch.
            try
            {
                if (this.JobCompleted != null) this.JobCompleted(this, e);
            }
            catch (Exception ex) 
            {
                System.Diagnostics.Debug.WriteLine("QueuedReportGeneration: Exception = " + ex.Message + "Wo: " + ex.StackTrace); 
            }
        }

        /// <summary>
        /// Receives only progress values that are not reserved codes, that is, values sent by the
        /// report builders through the worker.
        /// </summary>
        void internalReportMaker_internalJobProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Subscribers see the event before JobPerenctage changes; a builder reporting 57
                // reaches JobProgressChanged first, then JobPerenctage becomes 57 and raises
                // PropertyChanged.
                if (JobProgressChanged != null) this.JobProgressChanged(this, e);
                this.JobPerenctage = e.ProgressPercentage;
            }
            catch (Exception ex) 
            {
                System.Diagnostics.Debug.WriteLine("QueuedReportGeneration: Exception = " + ex.Message + "Wo: " + ex.StackTrace); 
            }
        }

        /// <summary>
        /// Fed by codes 201 and 202; 202 repeats on every idle second, but the setter only notifies
        /// on a real change.
        /// </summary>
        void internalReportMaker_internalJobMachnineIsBusyChanged(object sender, bool e)
        {
            this.IsBusy = e;
        }

        /// <summary>
        /// Receives the queue length read at each progress message, so it counts requests still
        /// waiting, not the one being built.
        /// </summary>
        void internalReportMaker_internalJobMachnineNrOfJobsChanged(object sender, int e)
        {
            this.NrOfJobs = e;
        }

        void internalReportMaker_internalJobMachnineTypJobsChanged(object sender, QueuedReportJobs e)
        {
            // Maps the job kind to its caption; a kind not listed leaves JobInfo unchanged.
            switch (e)
            {
                case QueuedReportJobs.BDS_Report:
                    this.JobInfo = this.TXT_Create_BDS;
                    break;
                case QueuedReportJobs.Difference_Report:
                    this.JobInfo = this.TXT_Create_Delta;
                    break;
                case QueuedReportJobs.ECU_Report:
                    this.JobInfo = this.TXT_Create_ECU;
                    break;
                case QueuedReportJobs.Fleet_DataExport:
                    this.JobInfo = this.TXT_Create_DataExport;
                    break;
                case QueuedReportJobs.Fleet_Report:
                    this.JobInfo = this.TXT_Create_Fleet;
                    break;
                case QueuedReportJobs.GentalDriver_Report:
                    this.JobInfo = this.TXT_Create_GentelDriver;
                    break;
            }
        }

        /// <summary>
        /// Becomes true when the worker first finds a waiting request and false at its next idle
        /// pass, so it stays true while several queued jobs run back to back.
        /// </summary>
        public bool IsBusy
        {
            get { return _IsBusy; }
            set
            {
                // Equal values are skipped so that repeated busy or idle messages raise no
                // PropertyChanged.
                if (_IsBusy != value)
                {
                    _IsBusy = value;
                    SendPropertyChanged("IsBusy");
                }
            }
        }

        public int NrOfJobs
        {
            get { return _NrOfJobs; }
            set
            {
                if (_NrOfJobs != value)
                {
                    _NrOfJobs = value;
                    SendPropertyChanged("NrOfJobs");
                }
            }
        }

        public int JobPerenctage
        {
            get { return _JobPerenctage; }
            set
            {
                if (_JobPerenctage != value)
                {
                    _JobPerenctage = value;
                    SendPropertyChanged("JobPerenctage");
                }
            }
        }

        public string JobInfo
        {
            get { return _JobInfo; }
            set
            {
                // Null is ignored as well as an unchanged value, so a caption that failed to load
                // never clears the previous text.
                if (value != null && _JobInfo != value)
                {
                    _JobInfo = value;
                    SendPropertyChanged("JobInfo");
                }
            }
        }

        /// <summary>
        /// Single path through which every property setter raises PropertyChanged.
        /// </summary>
        private void SendPropertyChanged(string value)
        {
            this.NotifyPropertyChanged(value);
        }

        // This class is used as nested class to the QueuedReportGeneration class
        private static ReportQueue internalReportMaker = null;

        /// <summary>
        /// Owns the pending requests and the BackgroundWorker that processes them, and translates
        /// the worker's progress codes into typed events.
        /// </summary>
        internal class ReportQueue
        {
            public event InternalJobProgressChangedEventHandler internalJobProgressChanged;
            public event InternalJobCompletedChangedEventHandler internalJobCompletedChanged;

            public event InternalJobMachineIsBusy internalJobMachnineIsBusyChanged;
            public event InternalJobMachineNrOfJobs internalJobMachnineNrOfJobsChanged;
            public event InternalJobMachineTypOfJopEventHandler internalJobMachnineTypJobsChanged;

            /// <summary>
            /// Replaced as a whole by AbortReportGenerating; SetJob writes to the current instance,
            /// while a running worker keeps the reference it took when it started.
            /// </summary>
            private volatile ConcurrentQueue<QueuedReportJobRequest> RequestedReports = new ConcurrentQueue<QueuedReportJobRequest>();
            /// <summary>
            /// Current worker; replaced on restart, with the old one left to end on its own after
            /// cancellation.
            /// </summary>
            private BackgroundWorker bw = null;

            public ReportQueue()
            {
                Load(false);
            }

            /// <summary>
            /// Creates and starts a worker when none exists or when restart is true; with restart
            /// false and a worker already present it does nothing.
            /// </summary>
            private void Load(bool restart)
            {
                if (bw == null | restart)
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    BackgroundworkerObserver bwo = new BackgroundworkerObserver();
                    bwo.AddBackgroundWorker(bw);

                    bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    // BackgroundWorker raises ProgressChanged through the synchronization context
                    // captured by RunWorkerAsync, so when Load runs on a UI thread every handler
                    // chained from bw_ProgressChanged runs on that thread.
                    bw.RunWorkerAsync();
                }
            }

            /// <summary>
            /// Decodes the worker's progress value: above 400 names the job kind, 201 and 202 mean
            /// busy and idle, 101 carries a result, and any other value is forwarded as ordinary
            /// progress.
            /// </summary>
            private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                try
                {
                    // Every message, whatever its code, first republishes the number of requests
                    // waiting in the current queue, read at the moment this handler runs.
                    int difference = RequestedReports.Count;
                    if (internalJobMachnineNrOfJobsChanged != null)
                    {
                        internalJobMachnineNrOfJobsChanged(sender, difference);
                    }

                    //forward user state messages
                    if (e.ProgressPercentage > 400)
                    {
                        // Only 401 to 406 are mapped; any other value above 400 is swallowed
                        // without raising an event.
                        if (internalJobMachnineTypJobsChanged != null && e.ProgressPercentage == 401)
                        {
                            internalJobMachnineTypJobsChanged(sender, QueuedReportJobs.ECU_Report);
                        }
                        else if (internalJobMachnineTypJobsChanged != null && e.ProgressPercentage == 402)
                        {
                            internalJobMachnineTypJobsChanged(sender, QueuedReportJobs.BDS_Report);
                        }
                        else if (internalJobMachnineTypJobsChanged != null && e.ProgressPercentage == 403)
                        {
                            internalJobMachnineTypJobsChanged(sender, QueuedReportJobs.Difference_Report);
                        }
                        else if (internalJobMachnineTypJobsChanged != null && e.ProgressPercentage == 404)
                        {
                            internalJobMachnineTypJobsChanged(sender, QueuedReportJobs.Fleet_Report);
                        }
                        else if (internalJobMachnineTypJobsChanged != null && e.ProgressPercentage == 405)
                        {
                            internalJobMachnineTypJobsChanged(sender, QueuedReportJobs.GentalDriver_Report);
                        }
                        else if (internalJobMachnineTypJobsChanged != null && e.ProgressPercentage == 406)
                        {
                            internalJobMachnineTypJobsChanged(sender, QueuedReportJobs.Fleet_DataExport);
                        }

                    }
                    else if (e.ProgressPercentage == 201)
                    {
                        //send true
                        if (internalJobMachnineIsBusyChanged != null)
                        {
                            // Code 201 is sent each time the worker finds a request waiting,
                            // before it dequeues it.
                            internalJobMachnineIsBusyChanged(sender, true);
                        }
                    }
                    else if (e.ProgressPercentage == 202)
                    {
                        //send false
                        if (internalJobMachnineIsBusyChanged != null)
                        {
                            // Code 202 is sent on every idle pass, roughly once per second while
                            // the queue is empty.
                            internalJobMachnineIsBusyChanged(sender, false);
                        }
                    }
                    else if (e.ProgressPercentage == 101)
                    {
                        // The result travels in UserState; a UserState that is not a
                        // QueuedJobResult reaches subscribers as null.
                        if (internalJobCompletedChanged != null) { internalJobCompletedChanged(sender, e.UserState as QueuedJobResult); }
                    }
                    else
                    {
                        // Values from the report builders, such as percentages from 0 to 100, end
                        // up here and are passed on unchanged.
                        if (internalJobProgressChanged != null) { internalJobProgressChanged(sender, e); }
                    }
                }
                catch (Exception ex) 
                {
                    System.Diagnostics.Debug.WriteLine("QueuedReportGeneration: Exception = " + ex.Message + "Wo: " + ex.StackTrace); 
                }
            }

            /// <summary>
            /// Worker loop: sleeps one second, stops if cancellation was requested, then either
            /// processes one request or reports idle. Jobs therefore start at most once per second
            /// and run strictly one after another.
            /// </summary>
            private void bw_DoWork(object sender, DoWorkEventArgs e)
            {
                BackgroundWorker worker = sender as BackgroundWorker;

                // running is never cleared, so the loop ends only through the cancellation check.
                bool running = true;
                // This worker serves only the queue that was current when it started.
                ConcurrentQueue<QueuedReportJobRequest> ownQueue = RequestedReports;
                do
                {
                    Thread.Sleep(1000);
                    // Cancellation is only seen here, between jobs; a job already under way runs
                    // to its end unless the called builder itself checks the worker.
                    if (worker.CancellationPending)
                    {
                        break;
                    }
                    // Reads ownQueue, not RequestedReports, so after an abort this worker never
                    // touches requests queued for its replacement.
                    if (ownQueue.Count > 0)
                    {
                        //Report that we are busy....
                        worker.ReportProgress(201, null);
                        try
                        {
                            QueuedReportJobRequest jobitem;
                            // TryDequeue fails if the queue emptied after the Count check; then
                            // nothing more is reported and the next pass decides again between
                            // busy and idle.
                            bool dequeueSucceeds = ownQueue.TryDequeue(out jobitem);
                            if (dequeueSucceeds)
                            {
                                // A fresh Report is built per job, and each case first reports its
                                // 40x code so JobInfo names the job before the builder starts
                                // sending percentages.
                                Report rep = new VALLAREX.ReportingFramework.Report();
                                QueuedJobResult qjr = new QueuedJobResult();
                                // A job kind matched by no case still produces a 101 message,
                                // carrying a QueuedJobResult with no result set.
                                switch (jobitem.TypOfJob)
                                {
                                    case QueuedReportJobs.ECU_Report:
                                        worker.ReportProgress(401, null);
                                        qjr.HTMLReportResult = rep.CreateReport(jobitem.job_ECU.Filename, worker);
                                        qjr.TypOfView = ReportingViewTyps.HTML;
                                        qjr.HTMLReportTyp = HTMLReportTyp.SingleFile;
                                        break;

                                    case QueuedReportJobs.BDS_Report:
                                        worker.ReportProgress(402, null);
                                        qjr.HTMLReportResult = rep.CreateBDSReport(jobitem.job_BDS.Filename, jobitem.job_BDS.iAxle, jobitem.job_BDS.rDyn, worker);
                                        qjr.TypOfView = ReportingViewTyps.HTML;
                                        qjr.HTMLReportTyp = HTMLReportTyp.SingleFile;
                                        break;

                                    case QueuedReportJobs.Difference_Report:
                                        worker.ReportProgress(403, null);
                                        qjr.HTMLReportResult = rep.CreateServiceDifferenceReport(jobitem.job_Delta.ECUDataA,
                                                                                                       jobitem.job_Delta.ECUDataB,
                                                                                                       worker,
                                                                                                       jobitem.job_Delta.Filenames,
                                                                                                       jobitem.job_Delta.ColorA,
                                                                                                       jobitem.job_Delta.ColorB,
                                                                                                       jobitem.job_Delta.ColorDelta,
                                                                                                       jobitem.job_Delta.DisplayNameA,
                                                                                                       jobitem.job_Delta.DisplayNameB,
                                                                                                       jobitem.job_Delta.DisplayNameDelta);
                                        qjr.TypOfView = ReportingViewTyps.HTML;
                                        qjr.HTMLReportTyp = HTMLReportTyp.DeltaFile;
                                        break;

                                    case QueuedReportJobs.Fleet_Report:
                                        worker.ReportProgress(404, null);
                                        qjr.HTMLReportResult = rep.CreateServiceFleetReport(jobitem.job_Fleet.ECUDataList, worker, jobitem.job_Fleet.MakeItInteractive, jobitem.job_Fleet.Filenames);
                                        qjr.TypOfView = ReportingViewTyps.HTML;
                                        qjr.HTMLReportTyp = HTMLReportTyp.Fleet;
                                        break;

                                    case QueuedReportJobs.GentalDriver_Report:
                                        worker.ReportProgress(405, null);
                                        qjr.HTMLReportResult = rep.CreateDrivingAnalysisReport(
                                                                               jobitem.job_GentelDriver.ECUDataA,
                                                                               jobitem.job_GentelDriver.ECUDataB,
                                                                               jobitem.job_GentelDriver.ECUDataC,
                                                                               jobitem.job_GentelDriver.ECUDataD,
                                                                               jobitem.job_GentelDriver.VerbrauchFirstDrive,
                                                                               jobitem.job_GentelDriver.VerbrauchSecondDrive,
                                                                               jobitem.job_GentelDriver.CostsPerLiter,
                                                                               jobitem.job_GentelDriver.YearlyMileage,
                                                                               jobitem.job_GentelDriver.CurrencyFactor,
                                                                               jobitem.job_GentelDriver.CurrencyUnit,
                                                                               worker,
                                                                               jobitem.job_GentelDriver.Filenames);
                                        qjr.TypOfView = ReportingViewTyps.HTML;
                                        qjr.HTMLReportTyp = HTMLReportTyp.GentelDriver;
                                        break;

                                    // The Excel export fills ExcelReportResult instead of
                                    // HTMLReportResult and sets no HTMLReportTyp.
                                    case QueuedReportJobs.Fleet_DataExport:
                                        worker.ReportProgress(406, null);
                                        VALLAREX.Service.ExcelExportManager excelExp = new VALLAREX.Service.ExcelExportManager();
                                        qjr.ExcelReportResult = excelExp.ExportFleetData(jobitem.job_ExportFleetData.ECUDataList,
                                                    jobitem.job_ExportFleetData.FleetOperator,
                                                    jobitem.job_ExportFleetData.FleetDescription,
                                                    jobitem.job_ExportFleetData.FleetAuthor,
                                                    worker,
                                                    jobitem.job_ExportFleetData.ExportEventMem,
                                                    jobitem.job_ExportFleetData.ExportServiceData,
                                                    jobitem.job_ExportFleetData.ExportSPconfiguration,
                                                    jobitem.job_ExportFleetData.ExportSpecificParameters,
                                                    jobitem.job_ExportFleetData.ExportKeyData,
                                                    jobitem.job_ExportFleetData.ExportKeyDataE200,
                                                    jobitem.job_ExportFleetData.ExportRuntimeData,
                                                    jobitem.job_ExportFleetData.ExportRuntimeDataE200,
                                                    jobitem.job_ExportFleetData.ExportAdaptionData,
                                                    jobitem.job_ExportFleetData.ExportAdaptionDataHybrid,
                                                    jobitem.job_ExportFleetData.ExportEOL,
                                                    jobitem.job_ExportFleetData.ExportDataSet
                                                    );
                                        qjr.TypOfView = ReportingViewTyps.EXCEL;
                                        break;
                                }
                                // Kept apart from the outer catch so that a failure while
                                // reporting the result is only logged and not turned into a
                                // second, Error result for the same job.
                                try
                                {
                                    worker.ReportProgress(101, qjr);
                                }
                                catch (Exception ex) 
                                {
                                    System.Diagnostics.Debug.WriteLine("QueuedReportGeneration: Exception = " + ex.Message + "Wo: " + ex.StackTrace); 
                                }
                            }
                        }
                        catch (Exception ex) 
                        {
                            // A job that throws is answered like a built one, with an Error result
                            // that carries the exception's message, and the loop goes on with the
                            // next request.
                            System.Diagnostics.Debug.WriteLine("QueuedReportGeneration: Exception = " + ex.Message + "Wo: " + ex.StackTrace); 
                            // The Error result fills only HTMLReportResult, so a failed Excel
                            // export also arrives with its message in HTMLReportResult and
                            // TypOfView left at its default.
                            worker.ReportProgress(101, new QueuedJobResult { HTMLReportResult = new ReportResult { State = ReportingResultState.Error, Message = ex.Message } });
                        }
                    }
                    else
                    {
                        // Report is ready....
                        worker.ReportProgress(202, null);
                    }
                }while(running);

            }

            /// <summary>
            /// ConcurrentQueue.Enqueue may be called from any thread while the worker dequeues.
            /// </summary>
            public void SetJob(QueuedReportJobRequest job)
            {
                RequestedReports.Enqueue(job);
            }

            public void AbortReportGenerating()
            {
                // Detaching first means any message the old worker still sends, including the
                // result of a job it finishes after the abort, is dropped instead of reaching
                // subscribers.
                bw.ProgressChanged -= new ProgressChangedEventHandler(bw_ProgressChanged);
                // CancelAsync only sets CancellationPending; the old worker stops at its next
                // check, after its current sleep or job.
                bw.CancelAsync();
                // Pending requests are discarded by swapping in an empty queue; the old worker
                // keeps the old queue but exits at its cancellation check before reading it again.
                RequestedReports = new ConcurrentQueue<QueuedReportJobRequest>();
                // Starts a new worker that takes the new queue as its own; its first idle message,
                // about a second later, sets NrOfJobs back to 0 and IsBusy to false.
                Load(true);
            }
        }
    }
}
