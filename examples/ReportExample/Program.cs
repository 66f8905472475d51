/*
 * Parses the command line into one queued report request per job word, hands every request to a
 * QueuedReportGeneration, prints progress and results from its events, and returns an exit code
 * once all jobs have completed. Main first strips the --reports option and sets the shared report
 * folder. MakeRequest then turns each job word and the words after it into a request, loading ECU
 * data through LoadEcus where the job needs it. Any error while building requests cancels the
 * whole run and prints the usage text. The completion handler counts answers and releases the
 * waiting main thread when the count reaches the number of requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.ReportingFramework;
using VALLAREX.ReportingFramework.QueuedReporting;

namespace ReportExample
{
    /// <summary>
    /// The host's part: points the framework at a reports folder, queues one job per command-line
    /// job, prints the progress and each result, and exits when every job has answered.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Words that start a job, compared after lower-casing. Any argument equal to one of them
        /// begins a new job, so a file literally named ecu or excel cannot be passed as a job
        /// argument.
        /// </summary>
        private static readonly string[] Jobs = { "ecu", "bds", "fleet", "delta", "driving", "excel" };

        private static int Main(string[] args)
        {
            // A mutable copy of args, so the --reports pair can be removed before the jobs are
            // parsed.
            List<string> words = new List<string>(args);
            // The report folder when --reports is absent: a Reports folder under the current
            // working directory.
            string reports = Path.Combine(Environment.CurrentDirectory, "Reports");
            // Only the first --reports is honoured. When it is the last word and has no value, it
            // is not removed: it falls into the argument list of the preceding job, or, as the
            // only word, is taken as a job name and rejected as unknown.
            int at = words.IndexOf("--reports");
            if (at >= 0 && at + 1 < words.Count)
            {
                reports = Path.GetFullPath(words[at + 1]);
                // Both the option and its value are removed, so the option may stand before,
                // between or after jobs.
                words.RemoveRange(at, 2);
            }
            // Creates the folder and any missing parents before the framework is pointed at it; an
            // existing folder is left as it is.
            Directory.CreateDirectory(reports);
            // Set before any job is queued, because every job writes below this shared report
            // path.
            FileNameMapping.Instance.PathReports = reports;

            List<QueuedReportJobRequest> requests = new List<QueuedReportJobRequest>();
            try
            {
                // The index is advanced inside the body. The first remaining word is always taken
                // as a job name, even when it is not in Jobs, and MakeRequest rejects it.
                for (int i = 0; i < words.Count;)
                {
                    string job = words[i++].ToLowerInvariant();
                    // The next loop collects the following words up to the next job word. Example:
                    // ecu a.bin fleet b.bin c.bin yields ecu with [a.bin] and fleet with [b.bin,
                    // c.bin].
                    List<string> rest = new List<string>();
                    while (i < words.Count && Array.IndexOf(Jobs, words[i].ToLowerInvariant()) < 0) rest.Add(words[i++]);
                    requests.Add(MakeRequest(job, rest));
                }
            }
            catch (Exception ex)
            {
                // Missing arguments (an index past the list), unparsable numbers and files without
                // a valid ECU all end up here. The list is emptied, so no job runs and the usage
                // text follows.
                Console.Error.WriteLine(ex.Message);
                requests.Clear();
            }
            // Also reached when no arguments are given at all.
            if (requests.Count == 0)
            {
                Console.Error.WriteLine("usage: ReportExample [--reports DIR] JOB...\n" +
                    "  ecu FILE | bds FILE AXLE RDYN | fleet FILE... | delta FILE_A FILE_B |\n" +
                    "  driving FILE_A FILE_B FILE_C FILE_D FUEL1 FUEL2 [COSTS_PER_LITRE YEARLY_MILEAGE CURRENCY_FACTOR UNIT] | excel FILE...");
                // Exit codes: 2 for usage or argument errors, 1 when at least one job reported an
                // error, 0 when all jobs succeeded.
                return 2;
            }

            int answered = 0;
            bool allOk = true;
            // Starts unsignalled; only the completion handler sets it.
            ManualResetEvent done = new ManualResetEvent(false);
            QueuedReportGeneration queue = new QueuedReportGeneration();
            // queue.JobInfo is read when the event fires, so the text shown is whatever the queue
            // reports at that moment.
            queue.JobProgressChanged += (s, e) => Console.WriteLine("  {0} {1}% {2}", queue.JobInfo, e.ProgressPercentage, e.UserState);
            queue.JobCompleted += (s, e) =>
            {
                // One failed job turns the overall result false for good; later successes cannot
                // reset it.
                allOk &= Print(e);
                // Interlocked keeps the count exact if completions are raised on different
                // threads. The event is set only when the count equals the number of requests, so
                // Main waits for one JobCompleted per queued request.
                if (Interlocked.Increment(ref answered) == requests.Count) done.Set();
            };
            // The handlers are attached before the first SetJob, so a job that completes at once
            // is still printed and counted.
            foreach (QueuedReportJobRequest request in requests) queue.SetJob(request);
            // Blocks until the handler sets the event; there is no timeout.
            done.WaitOne();
            return allOk ? 0 : 1;
        }

        /// <summary>
        /// Each case sets TypOfJob together with the one job_ field that matches it. Too few words
        /// make a[n] throw, and Main reports that as an argument error.
        /// </summary>
        private static QueuedReportJobRequest MakeRequest(string job, List<string> a)
        {
            QueuedReportJobRequest request = new QueuedReportJobRequest();
            switch (job)
            {
                case "ecu":
                    request.TypOfJob = QueuedReportJobs.ECU_Report;
                    // Only the first word is used; any further words are ignored.
                    request.job_ECU = new ReportRequestData_ECU { Filename = Path.GetFullPath(a[0]) };
                    break;
                case "bds":
                    request.TypOfJob = QueuedReportJobs.BDS_Report;
                    // The axle and rDyn values go through int.Parse in the current culture, so
                    // they must be whole numbers.
                    request.job_BDS = new ReportRequestData_BDS { Filename = Path.GetFullPath(a[0]), iAxle = int.Parse(a[1]), rDyn = int.Parse(a[2]) };
                    break;
                case "fleet":
                    request.TypOfJob = QueuedReportJobs.Fleet_Report;
                    List<ReportingECUdata> fleet = new List<ReportingECUdata>();
                    // A file may hold several valid ECUs. Each becomes its own entry, tagged with
                    // the full path of the file it came from.
                    foreach (string file in a)
                        foreach (ECUFileData.ECUFileDataUpload.ECU ecu in LoadEcus(file)) fleet.Add(new ReportingECUdata { ECU = ecu, Filename = Path.GetFullPath(file) });
                    request.job_Fleet = new ReportRequestData_Fleet { ECUDataList = fleet, Filenames = FullPaths(a), MakeItInteractive = true };
                    break;
                case "delta":
                    request.TypOfJob = QueuedReportJobs.Difference_Report;
                    // Only the first valid ECU of each of the first two files is compared.
                    // LoadEcus either returns at least one ECU or throws, so index 0 exists.
                    request.job_Delta = new ReportRequestData_Difference
                    {
                        ECUDataA = LoadEcus(a[0])[0], ECUDataB = LoadEcus(a[1])[0], Filenames = FullPaths(a),
                        ColorA = Color.SteelBlue, ColorB = Color.DarkOrange, ColorDelta = Color.SeaGreen,
                        DisplayNameA = Path.GetFileNameWithoutExtension(a[0]), DisplayNameB = Path.GetFileNameWithoutExtension(a[1]), DisplayNameDelta = "Delta"
                    };
                    break;
                case "driving":
                    request.TypOfJob = QueuedReportJobs.GentalDriver_Report;
                    // Needs at least six words: four files, then two fuel values read through
                    // Number. Filenames takes only the first four words, so the numbers are not
                    // listed as files.
                    ReportRequestData_GentelDriver driving = new ReportRequestData_GentelDriver
                    {
                        ECUDataA = LoadEcus(a[0])[0], ECUDataB = LoadEcus(a[1])[0], ECUDataC = LoadEcus(a[2])[0], ECUDataD = LoadEcus(a[3])[0],
                        VerbrauchFirstDrive = Number(a[4]), VerbrauchSecondDrive = Number(a[5]), Filenames = FullPaths(a.GetRange(0, 4))
                    };
                    // The cost block is all or nothing. With seven to nine words the extra values
                    // are ignored, and words past the tenth are always ignored.
                    if (a.Count >= 10)
                    {
                        driving.CostsPerLiter = Number(a[6]);
                        driving.YearlyMileage = Number(a[7]);
                        driving.CurrencyFactor = Number(a[8]);
                        driving.CurrencyUnit = a[9];
                    }
                    request.job_GentelDriver = driving;
                    break;
                case "excel":
                    request.TypOfJob = QueuedReportJobs.Fleet_DataExport;
                    List<ECUFileData.ECUFileDataUpload.ECU> ecus = new List<ECUFileData.ECUFileDataUpload.ECU>();
                    // The ECUs of all files are merged into one flat list. Unlike fleet, no file
                    // name is attached to them.
                    foreach (string file in a) ecus.AddRange(LoadEcus(file));
                    request.job_ExportFleetData = new ReportRequestData_FleetExport { ECUDataList = ecus, FleetDescription = "Example fleet", FleetOperator = "Example operator", FleetAuthor = Environment.UserName };
                    break;
                default:
                    // Reached for any word that is not a known job, including a first word that is
                    // not in Jobs.
                    throw new ArgumentException("unknown job: " + job);
            }
            return request;
        }

        /// <summary>Every valid ECU of every valid upload of one ECU file.</summary>
        private static List<ECUFileData.ECUFileDataUpload.ECU> LoadEcus(string file)
        {
            List<ECUFileData.ECUFileDataUpload.ECU> ecus = new List<ECUFileData.ECUFileDataUpload.ECU>();
            // The manager is given the full path, while the error message below repeats the path
            // as typed.
            ECUFileData data = new ECUfileManager(Path.GetFullPath(file)).GetECUData();
            // Validity is checked at file, upload and ECU level. An invalid upload is skipped as a
            // whole, even if some of its ECUs are valid.
            if (data != null && data.DataIsValid && data.ECUFileDataUploads != null)
                foreach (ECUFileData.ECUFileDataUpload upload in data.ECUFileDataUploads)
                    if (upload.DataIsValid && upload.ECUList != null)
                        foreach (ECUFileData.ECUFileDataUpload.ECU ecu in upload.ECUList)
                            if (ecu.DataIsValid) ecus.Add(ecu);
            // An empty result becomes an exception, so callers may index [0] without checking.
            if (ecus.Count == 0) throw new InvalidDataException("no valid ECU in " + file);
            return ecus;
        }

        private static List<string> FullPaths(List<string> files)
        {
            // Existing files are made absolute; any other entry passes through unchanged.
            return files.ConvertAll(f => File.Exists(f) ? Path.GetFullPath(f) : f);
        }

        private static double Number(string text)
        {
            // With the invariant culture, 7.5 parses as seven and a half on any system locale. 7,5
            // reads the comma as a group separator and gives 75.
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        private static bool Print(QueuedJobResult e)
        {
            // An Excel job is judged by its output alone: a non-empty path to a file that exists
            // on disk.
            if (e.TypOfView == ReportingViewTyps.EXCEL)
            {
                bool ok = !string.IsNullOrEmpty(e.ExcelReportResult) && File.Exists(e.ExcelReportResult);
                Console.WriteLine("{0} EXCEL {1}", ok ? "OK" : "Error", e.ExcelReportResult);
                return ok;
            }
            ReportResult r = e.HTMLReportResult;
            // A missing HTML result counts as a failure.
            if (r == null)
            {
                Console.WriteLine("Error {0}: no result", e.HTMLReportTyp);
                return false;
            }
            Console.WriteLine("{0} {1} {2} {3}", r.State, e.HTMLReportTyp, r.BasicFilename, r.Message);
            // Per-ECU lines are printed for information only. The return value depends solely on
            // the overall State, so a per-ECU error under a non-error overall state still counts
            // as success.
            if (r.UploadList != null)
                foreach (ReportResult.ReportUploadResult upload in r.UploadList)
                    foreach (ReportResult.ReportUploadResult.ReportECUResult ecu in upload.ECUList)
                        Console.WriteLine("  {0} {1} {2} {3}", ecu.State, ecu.ProjectTyp, ecu.ReportFilename, ecu.Message);
            return r.State != ReportingResultState.Error;
        }
    }
}
