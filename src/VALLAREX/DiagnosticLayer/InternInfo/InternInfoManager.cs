using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.InternInfo
{
    /// <summary>
    /// The internal information notes, read from InternInfos.xml in the description files
    /// folder when the manager is made:
    /// &lt;InternInfos&gt;&lt;Info Name="" DescDE="" DescEN="" SerialFrom="" SerialTo=""
    /// Projects="ProjectTyp names, comma separated" DTCs="hex codes, comma separated" /&gt;...
    /// A missing or unreadable file gives an empty list.
    /// </summary>
    public partial class InternInfoManager
    {
        public List<InternInformation> InfoList { get; private set; }

        public InternInfoManager()
        {
            InfoList = ReadInfos();
        }

        /// <summary>The notes that concern a transmission of the project with this serial number.</summary>
        public List<InternInformation> GetRelevantInfos(int serialNumber, ProjectTyp project)
        {
            return InfoList.FindAll(info => info.ConcernsSerialNumber(serialNumber)
                && (info.Projects.Count == 0 || info.Projects.Contains(project)));
        }

        /// <summary>The notes on a fault code that concern the transmission with this serial number.</summary>
        public List<InternInformation> GetInfosForDTC(int dtc, int serialNumber)
        {
            return InfoList.FindAll(info => info.DTCs.Contains(dtc) && info.ConcernsSerialNumber(serialNumber));
        }

        private static List<InternInformation> ReadInfos()
        {
            List<InternInformation> infos = new List<InternInformation>();

            try
            {
                string filename = Path.Combine(FileNameMapping.Instance.PathDescFilesProgramFiles, "InternInfos.xml");
                if (!File.Exists(filename))
                {
                    return infos;
                }

                XmlDocument document = new XmlDocument();
                document.Load(filename);

                foreach (XmlElement element in document.SelectNodes("/InternInfos/Info"))
                {
                    InternInformation info = new InternInformation();
                    info.Name = element.GetAttribute("Name");
                    info.DescDE = element.GetAttribute("DescDE");
                    info.DescEN = element.GetAttribute("DescEN");
                    if (element.HasAttribute("SerialFrom"))
                    {
                        info.SerialNumberFrom = int.Parse(element.GetAttribute("SerialFrom"), CultureInfo.InvariantCulture);
                    }
                    if (element.HasAttribute("SerialTo"))
                    {
                        info.SerialNumberTo = int.Parse(element.GetAttribute("SerialTo"), CultureInfo.InvariantCulture);
                    }
                    foreach (string project in element.GetAttribute("Projects").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        info.Projects.Add((ProjectTyp)Enum.Parse(typeof(ProjectTyp), project.Trim()));
                    }
                    foreach (string dtc in element.GetAttribute("DTCs").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        info.DTCs.Add(int.Parse(dtc.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                    }
                    infos.Add(info);
                }
            }
            catch (Exception)
            {
                infos.Clear();
            }

            return infos;
        }
    }
}
