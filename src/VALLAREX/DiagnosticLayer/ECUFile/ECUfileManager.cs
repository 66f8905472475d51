using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Reads an ECU file: the XML that DataContractSerializer writes for ECUFileData, with the
    /// family data classes as known types of ECU.Object.
    /// </summary>
    public class ECUfileManager
    {
        private string filename;

        public ECUfileManager(string filename)
        {
            this.filename = filename;
        }

        /// <summary>
        /// The file's content, or null when the file is missing, unreadable or not an ECU file.
        /// </summary>
        public ECUFileData GetECUData()
        {
            try
            {
                if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                {
                    return null;
                }

                using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(stream, new XmlDictionaryReaderQuotas()))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(ECUFileData));
                    return serializer.ReadObject(reader) as ECUFileData;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
