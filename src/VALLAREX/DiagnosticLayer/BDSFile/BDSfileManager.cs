/*
 * Loads a BDS recording from an XML file written by DataContractSerializer and always returns an
 * object, never null. On any failure it returns a fresh one with DataIsValid false. The
 * constructor only stores the path, and each GetBDSData call reads the file again.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.DiagnosticLayer.BDSFile
{
    /// <summary>
    /// Reads a BDS recording: the XML that DataContractSerializer writes for
    /// KWP_DIWA3_E200_BDSFile.
    /// </summary>
    public class BDSfileManager
    {
        private string filename;

        public BDSfileManager(string filename)
        {
            this.filename = filename;
        }

        /// <summary>
        /// The recording. A missing, unreadable or malformed file gives an object with
        /// DataIsValid false and the file names filled in.
        /// </summary>
        public KWP_DIWA3_E200_BDSFile GetBDSData()
        {
            KWP_DIWA3_E200_BDSFile result = null;

            try
            {
                if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
                {
                    // FileShare.Read lets other processes keep reading the file while it is open
                    // here.
                    using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(stream, new XmlDictionaryReaderQuotas()))
                    {
                        DataContractSerializer serializer = new DataContractSerializer(typeof(KWP_DIWA3_E200_BDSFile));
                        // The "as" cast gives null when the root is another type, so that case
                        // falls to the fallback object below.
                        result = serializer.ReadObject(reader) as KWP_DIWA3_E200_BDSFile;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while opening or parsing is handled like a missing file.
                result = null;
            }

            if (result == null)
            {
                result = new KWP_DIWA3_E200_BDSFile();
                result.DataIsValid = false;
            }

            // The names are set on a read object and on the fallback alike, so a failed load still
            // shows which file was meant; "C:\data\rec.bds" gives BasicFilename "rec.bds" and
            // BasicPath "C:\data".
            if (!string.IsNullOrEmpty(filename))
            {
                result.BasicFilename = Path.GetFileName(filename);
                result.BasicPath = Path.GetDirectoryName(filename);
                result.FullPath = filename;
            }

            return result;
        }
    }
}
