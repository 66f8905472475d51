using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using VALLAREX.DiagnosticLayer.ECUFile;
using Xunit;

// The report jobs share FileNameMapping.Instance and the settings, so the test classes run one
// after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALLAREX.ReportingFramework.Tests
{
    /// <summary>The sample files of examples/data and the worker the tool hands to a job.</summary>
    internal static class TestFiles
    {
        public static string Sample(string name)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "examples", "data", name)))
            {
                dir = dir.Parent;
            }
            Assert.NotNull(dir);
            return Path.Combine(dir.FullName, "examples", "data", name);
        }

        public static List<ECUFileData.ECUFileDataUpload.ECU> Ecus(string name)
        {
            ECUFileData data = new ECUfileManager(Sample(name)).GetECUData();
            return data.ECUFileDataUploads.SelectMany(u => u.ECUList).ToList();
        }

        public static BackgroundWorker Worker()
        {
            return new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        }

        public static string TempFolder(string prefix)
        {
            string folder = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
