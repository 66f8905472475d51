using System;
using System.IO;

namespace VALLAREX.BasicApplicationLayer.IO
{
    /// <summary>
    /// Folders and files the application works with. They default to folders under the
    /// application folder; the host sets them to the folders of its machine.
    /// </summary>
    public class FileNameMapping
    {
        private static readonly FileNameMapping instance = new FileNameMapping();

        private FileNameMapping()
        {
            string app = AppDomain.CurrentDomain.BaseDirectory;
            PathReports = Path.Combine(app, "Reports");
            PathInternInfos = Path.Combine(app, "InternInfos");
            // the help pages are found by appending the file name directly, so the path ends with a separator
            PathHelpSystem = Path.Combine(app, "Help") + Path.DirectorySeparatorChar;
            PathDIWATroubleShooting = Path.Combine(app, "TroubleShooting");
            PathDescFilesProgramFiles = Path.Combine(app, "Descriptions");
            FilenameReporterRuntimeXML = Path.Combine(PathDescFilesProgramFiles, "ReporterRuntime_de.xml");
            FilenameReporterRuntimeXML_EN = Path.Combine(PathDescFilesProgramFiles, "ReporterRuntime_en.xml");
        }

        /// <summary>The file names and folders of this application.</summary>
        public static FileNameMapping Instance
        {
            get { return instance; }
        }

        /// <summary>Folder the reports are written to.</summary>
        public string PathReports { get; set; }

        /// <summary>Folder of the internal information documents.</summary>
        public string PathInternInfos { get; set; }

        /// <summary>Folder of the help pages (ends with a separator).</summary>
        public string PathHelpSystem { get; set; }

        /// <summary>Folder of the trouble-shooting pages of the event codes.</summary>
        public string PathDIWATroubleShooting { get; set; }

        /// <summary>Folder of the description files installed with the application.</summary>
        public string PathDescFilesProgramFiles { get; set; }

        /// <summary>Runtime data descriptions in German.</summary>
        public string FilenameReporterRuntimeXML { get; set; }

        /// <summary>Runtime data descriptions in English.</summary>
        public string FilenameReporterRuntimeXML_EN { get; set; }

        /// <summary>True when the file exists.</summary>
        public static bool CheckFile(string filename)
        {
            return !string.IsNullOrEmpty(filename) && File.Exists(filename);
        }
    }
}
