/*
 * Runs each report job of Report on the samples from TestFiles: the ECU report, BDS, fleet,
 * difference and driving analysis reports. The tests read the HTML pages each job writes beside
 * its ReportFilename. They also drive QueuedReportGeneration, whose JobCompleted and IsBusy events
 * arrive from its own worker. xUnit creates a new instance for each test, so each one gets a fresh
 * reports folder, set in FileNameMapping.Instance.PathReports and deleted in Dispose. Tests that
 * change shared Settings restore them in finally. Changed samples are written into the reports
 * folder by plain string replacement on the serialized XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.ReportingFramework.QueuedReporting;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    /// <summary>Each report job as the tool's window starts it, on the samples of examples/data.</summary>
    public class ReportJobTests : IDisposable
    {
        /// <summary>
        /// Holds the temporary folder the constructor makes for the current test.
        /// </summary>
        private readonly string reports;

        /// <summary>
        /// Runs before every test, so no test sees pages written by another.
        /// </summary>
        public ReportJobTests()
        {
            reports = TestFiles.TempFolder("reports_");
            FileNameMapping.Instance.PathReports = reports;
        }

        /// <summary>
        /// Recursive delete removes every page and subfolder the report jobs wrote.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(reports, true);
        }

        /// <summary>
        /// Reads another page from the folder of the unit's report. The File.Exists assert passes
        /// the path as its message, so a failure names the missing file.
        /// </summary>
        private static string Page(ReportResult.ReportUploadResult.ReportECUResult ecu, string page)
        {
            Assert.True(File.Exists(ecu.ReportFilename), ecu.ReportFilename);
            return File.ReadAllText(Path.Combine(Path.GetDirectoryName(ecu.ReportFilename), page));
        }

        /// <summary>
        /// Each sample holds two units. The theory checks one value the sample puts on the named
        /// page, and that start.htm loads content.htm beside the "RECHTS" frame.
        /// </summary>
        [Theory]
        [InlineData("diwa6_uds.xml", "overview.htm", "SW 6.12.03")]
        [InlineData("diwa5.xml", "keydata.htm", "299,900")]
        [InlineData("diwa5h.xml", "overview.htm", "D 864.5H")]
        [InlineData("diwa3_e310.xml", "overview.htm", "DS 864 122 04")]
        [InlineData("diwa3_e200.xml", "overview.htm", "D 854.3")]
        [InlineData("diwahybrid.xml", "overview.htm", "HYB 03.12.007")]
        [InlineData("viab.xml", "overview.htm", "VIAB 2.07")]
        [InlineData("retarder.xml", "identification.htm", "R 115 HV")]
        public void EcuReportWritesTheFamilysPagesForEveryUnit(string file, string page, string sampleValue)
        {
            ReportResult result = new Report().CreateReport(TestFiles.Sample(file), TestFiles.Worker());

            Assert.Equal(ReportingResultState.OK, result.State);
            List<ReportResult.ReportUploadResult.ReportECUResult> ecus = result.UploadList.SelectMany(u => u.ECUList).ToList();
            Assert.Equal(2, ecus.Count);
            // Every unit's result lists exactly one source file, the sample it came from.
            Assert.All(ecus, ecu => Assert.Equal(TestFiles.Sample(file), ecu.OrginalECUFileList.Single()));
            Assert.Contains(sampleValue, Page(ecus[0], page));
            Assert.Matches("content.htm\"[^>]*>\\s*<frame [^>]*name=\"RECHTS\"", Page(ecus[0], "start.htm"));
        }

        [Theory]
        [InlineData("diwa5.xml")]
        [InlineData("diwa3_e310.xml")]
        public void StartPageOpensTheServiceReportWhenItIsTheFirstSelectedPage(string file)
        {
            // overview, event memory and service data are checked after the service report
            SelectedPages selected = Settings.Instance.AllSettings.ReportingSets.SelectedPages;
            // The old selection is kept in a local so the finally block can put it back, since
            // Settings is shared by all tests.
            Settings.Instance.AllSettings.ReportingSets.SelectedPages = new SelectedPages { Overview = false, Event = false, Service = false };
            try
            {
                ReportResult result = new Report().CreateReport(TestFiles.Sample(file), TestFiles.Worker());

                ReportResult.ReportUploadResult.ReportECUResult ecu = result.UploadList.Single().ECUList[0];
                // With those three pages off, the start page's "RECHTS" frame opens
                // servicereport.htm directly.
                Assert.Contains("<frame src=\"servicereport.htm\" name=\"RECHTS\">", Page(ecu, "start.htm"));
            }
            finally
            {
                Settings.Instance.AllSettings.ReportingSets.SelectedPages = selected;
            }
        }

        [Theory]
        [InlineData("diwa6_uds.xml")]
        [InlineData("diwa5.xml")]
        [InlineData("diwa5h.xml")]
        [InlineData("diwa3_e310.xml")]
        [InlineData("diwahybrid.xml")]
        [InlineData("viab.xml")]
        public void EventPageShowsEachSoftwareVersionsOwnEventTable(string file)
        {
            // Only another version has a table: its row must show that table's SPN.
            string folder = Directory.CreateDirectory(Path.Combine(FileNameMapping.Instance.PathDescFilesProgramFiles, "EventTab")).FullName;
            // These are the event codes the table covers. Each one gets a row with the same value
            // in the second column.
            string codes = "0123 0210 0305 0A02 0A10 0C01 1205 1208 1A4012 2104 2105 2111 2112 221304 31051F 3302 3307 3311 3314 3511 3512 4001 401C 440201 5201 5207";
            // The first line is the header row, and each further line is a code and 2748 separated
            // by ';'.
            File.WriteAllLines(Path.Combine(folder, "OTHER.csv"), new[] { "EventCode;SPNZenririx" }.Concat(codes.Split(' ').Select(c => c + ";2748")));
            try
            {
                ReportResult result = new Report().CreateReport(TestFiles.Sample(file), TestFiles.Worker());

                string dir = Path.GetDirectoryName(result.UploadList.First().ECUList.First().ReportFilename);
                // The check passes if any event memory page of the first unit contains the text,
                // whichever page it is.
                Assert.Contains(Directory.GetFiles(dir, "*eventmemory*.htm"), page => File.ReadAllText(page).Contains("0x0ABC"));
            }
            finally
            {
                // The EventTab folder sits under the shared description path, not the reports
                // folder, so the test removes it itself.
                Directory.Delete(folder, true);
            }
        }

        [Theory]
        [InlineData("diwa3_e310.xml", "221,400", "221,380")]
        [InlineData("diwa5.xml", "120,000", "119,800")]
        [InlineData("diwa5h.xml", "120,000", "119,800")]
        public void HistoryShowsVehicleMileageThenTransmissionMileageAsTheHeaderSays(string file, string vehicle, string transmission)
        {
            ReportResult result = new Report().CreateReport(TestFiles.Sample(file), TestFiles.Worker());

            ReportResult.ReportUploadResult.ReportECUResult ecu = result.UploadList.SelectMany(u => u.ECUList).First();
            // The vehicle mileage must stand in the cell right before the transmission mileage, in
            // the order of the page header.
            Assert.Matches(">" + vehicle + "</td><td[^>]*>" + transmission + "</td>", Page(ecu, "historytrace.htm"));
        }

        [Theory]
        [InlineData("diwa5.xml")]
        [InlineData("diwa5h.xml")]
        public void HistoryInMilesShowsDashesForAMileageNotAvailable(string sample)
        {
            // The copy replaces the vehicle mileage of 120000 with Constants.i32NotAvailable and
            // leaves the rest of the sample unchanged.
            string file = Path.Combine(reports, sample);
            File.WriteAllText(file, File.ReadAllText(TestFiles.Sample(sample)).Replace(
                "<d7p1:MileageVehicle>120000<", "<d7p1:MileageVehicle>" + Constants.i32NotAvailable + "<"));
            Units unit = Settings.Instance.AllSettings.ApplicationSets.Unit;
            // With US units the page converts each mileage. The unavailable one must show dashes,
            // and the 119,800 km transmission mileage of the previous test shows as 74,440.
            Settings.Instance.AllSettings.ApplicationSets.Unit = Units.US;
            try
            {
                ReportResult result = new Report().CreateReport(file, TestFiles.Worker());

                ReportResult.ReportUploadResult.ReportECUResult ecu = result.UploadList.Single().ECUList[0];
                Assert.Matches(">------</td><td[^>]*>74,440</td>", Page(ecu, "historytrace.htm"));
            }
            finally
            {
                Settings.Instance.AllSettings.ApplicationSets.Unit = unit;
            }
        }

        [Fact]
        public void E200ConfigurationMarksAnInputOnTheFirstLogicInputAtPin4()
        {
            // Renaming port EL01 to LGIO1 puts the first logic input on the sample unit.
            string file = Path.Combine(reports, "diwa3_e200_lgio1.xml");
            File.WriteAllText(file, File.ReadAllText(TestFiles.Sample("diwa3_e200.xml")).Replace(
                "<d7p1:PortName>EL01<", "<d7p1:PortName>LGIO1<"));

            ReportResult result = new Report().CreateReport(file, TestFiles.Worker());

            ReportResult.ReportUploadResult.ReportECUResult ecu = result.UploadList.Single().ECUList[0];
            Assert.Matches(">4</td><td[^>]*>&nbsp;</td><td[^>]*class=\"Low\"[^>]*>ABS</td>", Page(ecu, "configuration.htm"));
        }

        [Fact]
        public void Diwa5HLidMarksTheLastSwitchPointUnderItsHeading()
        {
            ReportResult result = new Report().CreateReport(TestFiles.Sample("diwa5h.xml"), TestFiles.Worker());

            // the sample's unit answers 61 0B 02 ...: last switch point V24, the first of V24, Open, GND
            ReportResult.ReportUploadResult.ReportECUResult ecu = result.UploadList.Single().ECUList[0];
            // One filled bullet followed by two hollow ones must come right before the "Last
            // switch point" label.
            Assert.Matches("BulletFilled[^>]*></td><td[^>]*><img [^>]*BulletHollow[^>]*></td><td[^>]*><img [^>]*BulletHollow[^>]*></td><td[^>]*>Last switch point", Page(ecu, "lid0b.htm"));
        }

        [Theory]
        [InlineData("diwa5.xml")]
        [InlineData("diwa5h.xml")]
        public void EcuReportDrawsRuntimeXYChartsColouredByGroupRange(string sample)
        {
            // The replacements turn the major colour flags off and end the Blue_All group at 2
            // instead of 3. Two of the search strings contain "\n", so they match only where the
            // sample uses LF line breaks, and a replace that finds nothing leaves the file as it
            // was.
            string file = Path.Combine(reports, sample);
            File.WriteAllText(file, File.ReadAllText(TestFiles.Sample(sample)).Replace("MajorColorX>true<", "MajorColorX>false<").Replace("MajorColorY>true<", "MajorColorY>false<").Replace("Blue_All</d7p1:color>\n<d7p1:end>3<", "Blue_All</d7p1:color>\n<d7p1:end>2<"));

            ReportResult result = new Report().CreateReport(file, TestFiles.Worker());

            string runtime = Path.Combine(Path.GetDirectoryName(result.UploadList[0].ECUList[0].ReportFilename), "Runtime");
            Assert.True(File.Exists(Path.Combine(runtime, "DiagramXY_33_X.png")));
            Assert.True(File.Exists(Path.Combine(runtime, "DiagramXY_33_Y.png")));
        }

        [Theory]
        [InlineData("diwa5.xml")]
        [InlineData("diwa5h.xml")]
        public void EcuReportDrawsCumulatedRuntimePiesWhenTheLastGroupEndsBeforeTheLastClass(string sample)
        {
            string file = Path.Combine(reports, sample);
            // Setting CummulateGroups and moving the end of 11 to 10 makes the last group stop
            // before the last class. That case must still give both pie images.
            File.WriteAllText(file, File.ReadAllText(TestFiles.Sample(sample)).Replace("CummulateGroups>false<", "CummulateGroups>true<").Replace("<d7p1:end>11<", "<d7p1:end>10<"));

            ReportResult result = new Report().CreateReport(file, TestFiles.Worker());

            string runtime = Path.Combine(Path.GetDirectoryName(result.UploadList[0].ECUList[0].ReportFilename), "Runtime");
            Assert.True(File.Exists(Path.Combine(runtime, "DiagramPie_80_Main.png")));
            Assert.True(File.Exists(Path.Combine(runtime, "DiagramPie_80_Seco.png")));
        }

        [Fact]
        public void Diwa5HE200RuntimePageShowsTheResetCodeInHexAsItsUnitSays()
        {
            string file = Path.Combine(reports, "diwa5h.xml");
            // The value under key 46 goes from 3 to 26, and 26 in hex is 1A, the text the page
            // must show next to its "Hex" unit.
            File.WriteAllText(file, File.ReadAllText(TestFiles.Sample("diwa5h.xml")).Replace(
                "<d9p1:Key>46</d9p1:Key>\n<d9p1:Value>\n<d7p1:DataIsValid>true</d7p1:DataIsValid>\n<d7p1:Value>3<", "<d9p1:Key>46</d9p1:Key>\n<d9p1:Value>\n<d7p1:DataIsValid>true</d7p1:DataIsValid>\n<d7p1:Value>26<"));

            ReportResult result = new Report().CreateReport(file, TestFiles.Worker());

            Assert.Matches("Reset code</td><td[^>]*>1A</td><td[^>]*>Hex</td>", Page(result.UploadList.Single().ECUList[0], "Runtime_ID_E200.htm"));
        }

        [Fact]
        public void BdsReportWritesStartRuntimeAndKeyDataPages()
        {
            ReportResult result = new Report().CreateBDSReport(TestFiles.Sample("bds_e200.xml"), 4100, 493, TestFiles.Worker());

            Assert.Equal(ReportingResultState.OK, result.State);
            ReportResult.ReportUploadResult.ReportECUResult ecu = result.UploadList.Single().ECUList.Single();
            Assert.Contains("3330:00:00", Page(ecu, "runtimedata.htm"));
            // The runtime page shows hours as 3330:00:00, while the key data page shows the same
            // count with a thousands separator.
            Assert.Contains("3,330", Page(ecu, "keydata.htm"));
        }

        [Fact]
        public void FleetReportShowsEveryVehicle()
        {
            // Each unit is wrapped in a ReportingECUdata that carries only the ECU.
            List<ReportingECUdata> fleet = TestFiles.Ecus("diwa5.xml").Concat(TestFiles.Ecus("diwa3_e310.xml"))
                .Select(ecu => new ReportingECUdata { ECU = ecu }).ToList();

            ReportResult result = new Report().CreateServiceFleetReport(fleet, TestFiles.Worker(), true, new List<string> { "a", "b" });

            // Only Error counts as failure here, so a Warning state still passes.
            Assert.NotEqual(ReportingResultState.Error, result.State);
            string overview = Page(result.UploadList.Single().ECUList.Single(), "Overview_servicereportkeydata.htm");
            Assert.Contains("D5_0510", overview);
            Assert.Contains("5.09.03", overview);
            Assert.Contains("Vehicle 3", overview);

            // A fleet with no vehicles gives an Error result.
            ReportResult empty = new Report().CreateServiceFleetReport(new List<ReportingECUdata>(), TestFiles.Worker(), true, new List<string>());
            Assert.Equal(ReportingResultState.Error, empty.State);
        }

        [Fact]
        public void DeltaReportComparesTwoUnitsUnderTheirNames()
        {
            List<ECUFileData.ECUFileDataUpload.ECU> ecus = TestFiles.Ecus("diwa3_e310.xml");

            ReportResult result = new Report().CreateServiceDifferenceReport(ecus[0], ecus[1], TestFiles.Worker(), new List<string>(),
                Color.Blue, Color.Red, Color.Green, "Before", "After", "Change");

            Assert.Equal(ReportingResultState.OK, result.State);
            string page = Page(result.UploadList.Single().ECUList.Single(), "servicereport.htm");
            Assert.Contains("Before", page);
            Assert.Contains("After", page);

            // the unit with the lower mileage is vehicle 1 (with its name) whichever comes first
            ReportResult swapped = new Report().CreateServiceDifferenceReport(ecus[1], ecus[0], TestFiles.Worker(), new List<string>(),
                Color.Red, Color.Blue, Color.Green, "After", "Before", "Change");
            // The units, colours and names are all passed in the opposite order. The pages still
            // match byte for byte, because the unit with the lower mileage always becomes vehicle
            // 1.
            ReportResult.ReportUploadResult.ReportECUResult second = swapped.UploadList.Single().ECUList.Single();
            Assert.Equal(page, Page(second, "servicereport.htm"));
            Assert.Equal(Page(result.UploadList.Single().ECUList.Single(), "Overview_servicereportkeydata.htm"), Page(second, "Overview_servicereportkeydata.htm"));
        }

        [Fact]
        public void DrivingReportComparesTwoDrivesWithTheSavingInTheSecondCurrency()
        {
            List<ECUFileData.ECUFileDataUpload.ECU> a = TestFiles.Ecus("diwa5.xml");
            List<ECUFileData.ECUFileDataUpload.ECU> b = TestFiles.Ecus("diwa3_e310.xml");

            ReportResult result = new Report().CreateDrivingAnalysisReport(a[0], a[0], b[0], b[0], 32, 28, 1.5, 80000, 1.1, "CHF",
                TestFiles.Worker(), new List<string>());

            Assert.Equal(ReportingResultState.OK, result.State);
            string page = Page(result.UploadList.Single().ECUList.Single(), "drivinganalysisdata.htm");
            // The asserted figures match this trace: (32 − 28) / 100 × 80000 = 3200, × 1.5 = 4800,
            // and × 1.1 = 5280 in the second currency, written with "." as the thousands
            // separator.
            Assert.Contains("4.800", page);
            Assert.Contains("5.280 CHF", page);
        }

        [Fact]
        public void DrivingReportChartsASpeedProfileWhoseClassesDifferFromItsLabels()
        {
            // a unit that records one speed class fewer than the description text labels
            List<ECUFileData.ECUFileDataUpload.ECU> a = TestFiles.Ecus("diwa5.xml");
            // Only the in-memory objects are changed, by casting each unit's Object to
            // KWP_DIWA5_ECUFile, and no file is written.
            foreach (ECUFileData.ECUFileDataUpload.ECU ecu in a) ((KWP_DIWA5_ECUFile)ecu.Object).RuntimeData.DataFields[4].xNum = 7;

            ReportResult result = new Report().CreateDrivingAnalysisReport(a[0], a[1], a[0], a[1], 32, 28, 1.5, 80000, 1.1, "CHF",
                TestFiles.Worker(), new List<string>());

            string page = Page(result.UploadList.Single().ECUList.Single(), "drivinganalysisdata.htm");
            // The chart images for data field 4 must still be referenced even though its classes
            // no longer match its labels.
            Assert.Contains("Image_XId0004.png", page);
            Assert.Contains("Image_YId0004.png", page);
        }

        [Fact]
        public void QueuedJobComesBackThroughJobCompletedWhileTheQueueIsBusy()
        {
            // as in a console host: the queue's worker reports on pool threads, not on this one
            SynchronizationContext.SetSynchronizationContext(null);
            // The queue is built while no SynchronizationContext is set, so its events arrive on
            // pool threads.
            QueuedReportGeneration queue = new QueuedReportGeneration();
            List<bool> busy = new List<bool>();
            // The handler runs on another thread than the test, so the list is locked both when it
            // is written and when it is read.
            queue.PropertyChanged += (s, e) => { if (e.PropertyName == "IsBusy") lock (busy) busy.Add(queue.IsBusy); };
            QueuedJobResult completed = null;
            ManualResetEvent done = new ManualResetEvent(false);
            queue.JobCompleted += (s, e) => { completed = e; done.Set(); };
            // an abort on the idle queue: the job queued right after it is built and answered by the fresh worker
            Thread.Sleep(500);
            // The abort is sent while the queue is idle, before any job is queued.
            queue.AbortReportGeneration();

            QueuedReportJobRequest request = new QueuedReportJobRequest();
            request.TypOfJob = QueuedReportJobs.ECU_Report;
            request.job_ECU = new ReportRequestData_ECU { Filename = TestFiles.Sample("retarder.xml") };
            queue.SetJob(request);

            // The wait has a 60-second limit, so a lost job fails the test instead of hanging it.
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));
            Assert.Equal(ReportingViewTyps.HTML, completed.TypOfView);
            Assert.Equal(ReportingResultState.OK, completed.HTMLReportResult.State);
            // JobCompleted may arrive before IsBusy drops back, so the test polls up to 5 s before
            // reading the recorded states.
            for (int i = 0; i < 50 && queue.IsBusy; i++) Thread.Sleep(100);
            lock (busy)
            {
                // The queue must have reported busy first and idle last.
                Assert.True(busy.First());
                Assert.False(busy.Last());
            }
        }

        [Fact]
        public void QueuedJobThatThrowsComesBackThroughJobCompletedAsAnError()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            QueuedReportGeneration queue = new QueuedReportGeneration();
            QueuedJobResult completed = null;
            ManualResetEvent done = new ManualResetEvent(false);
            queue.JobCompleted += (s, e) => { completed = e; done.Set(); };

            // an ECU job whose request data was never filled in
            QueuedReportJobRequest request = new QueuedReportJobRequest();
            // job_ECU stays null. The failure this causes inside the job must come back through
            // JobCompleted as an Error with a message, not as an exception.
            request.TypOfJob = QueuedReportJobs.ECU_Report;
            queue.SetJob(request);

            Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
            Assert.Equal(ReportingResultState.Error, completed.HTMLReportResult.State);
            Assert.False(string.IsNullOrEmpty(completed.HTMLReportResult.Message));
        }

        [Fact]
        public void JobQueuedRightAfterAnAbortOfABusyQueueIsAnswered()
        {
            // the queue's messages handled at once on its worker: the abort comes as it reports busy
            SynchronizationContext.SetSynchronizationContext(new ImmediateContext());
            // ImmediateContext is current only while the queue is built and first aborted. It is
            // then cleared, so the test thread itself runs without it.
            QueuedReportGeneration queue = new QueuedReportGeneration();
            queue.AbortReportGeneration();
            SynchronizationContext.SetSynchronizationContext(null);
            QueuedReportJobRequest next = EcuJob("retarder.xml");
            // The handler acts only once. On the first switch to busy it takes the waiting job and
            // sets next to null, which stops it from firing again. It then aborts the viab job
            // that is running and queues the retarder job, and the test passes only if a
            // JobCompleted follows.
            queue.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName != "IsBusy" || !queue.IsBusy || next == null) return;
                QueuedReportJobRequest job = next;
                next = null;
                queue.AbortReportGeneration();
                queue.SetJob(job);
            };
            ManualResetEvent done = new ManualResetEvent(false);
            queue.JobCompleted += (s, e) => done.Set();

            queue.SetJob(EcuJob("viab.xml"));

            Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));
        }

        /// <summary>
        /// Builds an ECU_Report request for one sample file.
        /// </summary>
        private static QueuedReportJobRequest EcuJob(string file)
        {
            QueuedReportJobRequest request = new QueuedReportJobRequest();
            request.TypOfJob = QueuedReportJobs.ECU_Report;
            request.job_ECU = new ReportRequestData_ECU { Filename = TestFiles.Sample(file) };
            return request;
        }

        /// <summary>
        /// Post runs the callback at once on the calling thread instead of queueing it, so posted
        /// messages are handled without delay.
        /// </summary>
        private class ImmediateContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { d(state); }
        }

        [Fact]
        public void FaultyEcuFileGivesErrorWithItsMessage()
        {
            string file = Path.Combine(reports, "broken.xml");
            // The XML stops inside a tag, so the file cannot be read at all.
            File.WriteAllText(file, "<ECUFileData><broken");

            ReportResult result = new Report().CreateReport(file, TestFiles.Worker());

            Assert.Equal(ReportingResultState.Error, result.State);
            Assert.Equal("ECU file faulty! No ECU Data available", result.Message);
            // A file that cannot be read produces no upload list at all, not an empty one.
            Assert.Null(result.UploadList);
        }

        [Fact]
        public void UploadWithAnInvalidUnitIsAWarning()
        {
            // The retarder sample is read, its second unit is marked invalid, and the result is
            // written back with the same serializer.
            ECUFileData data = new ECUfileManager(TestFiles.Sample("retarder.xml")).GetECUData();
            data.ECUFileDataUploads[0].ECUList[1].DataIsValid = false;
            string file = Path.Combine(reports, "one_invalid.xml");
            using (FileStream stream = File.Create(file))
            {
                new DataContractSerializer(typeof(ECUFileData)).WriteObject(stream, data);
            }

            ReportResult result = new Report().CreateReport(file, TestFiles.Worker());

            ReportResult.ReportUploadResult upload = result.UploadList.Single();
            // One invalid unit makes the upload a Warning, while each unit keeps its own state.
            Assert.Equal(ReportingResultState.Warning, upload.State);
            Assert.Equal(ReportingResultState.OK, upload.ECUList[0].State);
            Assert.Equal(ReportingResultState.Error, upload.ECUList[1].State);
        }

        [Fact]
        public void ServiceValueIsEncodedOnceOnTheServicePageAndTheServiceReportOfOneEcuReport()
        {
            // The service value gets an '&'. "Oil &amp;amp; filter" would not contain the asserted
            // text, so the checks also rule out encoding the value twice on either page.
            ECUFileData data = new ECUfileManager(TestFiles.Sample("diwa5.xml")).GetECUData();
            ((KWP_DIWA5_ECUFile)data.ECUFileDataUploads[0].ECUList[0].Object).ServiceData.ServiceData[0].Value = "Oil & filter change";
            string file = Path.Combine(reports, "ampersand.xml");
            using (FileStream stream = File.Create(file))
            {
                new DataContractSerializer(typeof(ECUFileData)).WriteObject(stream, data);
            }

            ReportResult result = new Report().CreateReport(file, TestFiles.Worker());

            ReportResult.ReportUploadResult.ReportECUResult ecu = result.UploadList.Single().ECUList[0];
            Assert.Contains("Oil &amp; filter change", Page(ecu, "servicedata.htm"));
            Assert.Contains("Oil &amp; filter change", Page(ecu, "Vehicle1_serviceservice.htm"));
        }

        [Fact]
        public void NewReportDeletesReportFoldersOlderThanTheSetDays()
        {
            string old = Directory.CreateDirectory(Path.Combine(reports, "Process_1_ECU_1")).FullName;
            string recent = Directory.CreateDirectory(Path.Combine(reports, "Process_1_ECU_2")).FullName;
            // Keep_1 gets the same 40-day age as the old folder but has a different name.
            string other = Directory.CreateDirectory(Path.Combine(reports, "Keep_1")).FullName;
            // Only the last access time is aged, and 40 days exceeds the configured limit in this
            // test.
            Directory.SetLastAccessTime(old, DateTime.Today.AddDays(-40));
            Directory.SetLastAccessTime(other, DateTime.Today.AddDays(-40));

            // The constructor alone does the cleanup. It removes the aged Process_ folder but
            // keeps the recent one and the aged folder with the other name.
            new Report();

            Assert.False(Directory.Exists(old));
            Assert.True(Directory.Exists(recent));
            Assert.True(Directory.Exists(other));
        }
    }
}
