using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using VALLAREX.BasicApplicationLayer.IO;

namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    /// <summary>
    /// Reads the event tables: one file EventTab\&lt;software&gt;.csv in the description files
    /// folder per software version. Its first line names the columns (EventCode and the names of
    /// the members of EventTabEntrie and EventTabUDSData), each further line is one event,
    /// separated by ';'. EventCode is hex, IsLooked 0/1 or true/false, all else decimal.
    /// </summary>
    public partial class EventTabManager
    {
        private static string Folder
        {
            get { return Path.Combine(FileNameMapping.Instance.PathDescFilesProgramFiles, "EventTab"); }
        }

        /// <summary>The software versions that have an event table.</summary>
        public List<string> GetAvailableSoftwareVersions()
        {
            List<string> versions = new List<string>();

            try
            {
                if (Directory.Exists(Folder))
                {
                    foreach (string file in Directory.GetFiles(Folder, "*.csv"))
                    {
                        versions.Add(Path.GetFileNameWithoutExtension(file));
                    }
                    versions.Sort(StringComparer.OrdinalIgnoreCase);
                }
            }
            catch (Exception)
            {
                versions.Clear();
            }

            return versions;
        }

        /// <summary>
        /// The event table of the software, or of the given table file when filename is set.
        /// DataIsOK is false when there is none or it cannot be read.
        /// </summary>
        public EventTabData GetEventTabData(string software, string filename = null)
        {
            EventTabData result = new EventTabData();

            try
            {
                if (filename == null)
                {
                    if (string.IsNullOrEmpty(software))
                    {
                        return result;
                    }
                    filename = Path.Combine(Folder, software.Trim() + ".csv");
                }

                if (!File.Exists(filename))
                {
                    return result;
                }

                string[] lines = File.ReadAllLines(filename);
                if (lines.Length == 0)
                {
                    return result;
                }

                string[] columns = lines[0].Split(';');
                for (int row = 1; row < lines.Length; row++)
                {
                    if (lines[row].Trim().Length == 0)
                    {
                        continue;
                    }

                    string[] cells = lines[row].Split(';');
                    EventTabEntrie entrie = new EventTabEntrie();
                    for (int col = 0; col < columns.Length && col < cells.Length; col++)
                    {
                        SetValue(entrie, columns[col].Trim(), cells[col].Trim());
                    }
                    result.EventTabDataList.Add(entrie);
                }

                result.DataIsOK = true;
            }
            catch (Exception)
            {
                result.DataIsOK = false;
                result.EventTabDataList.Clear();
            }

            return result;
        }

        private static void SetValue(EventTabEntrie entrie, string column, string cell)
        {
            if (column == "EventCode")
            {
                entrie.EventCode = int.Parse(cell.Replace("0x", ""), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                return;
            }

            if (column == "IsLooked")
            {
                entrie.IsLooked = cell == "1" || string.Equals(cell, "true", StringComparison.OrdinalIgnoreCase);
                return;
            }

            object target = entrie;
            PropertyInfo property = typeof(EventTabEntrie).GetProperty(column);
            if (property == null || property.PropertyType != typeof(int))
            {
                target = entrie.UDSDataTab;
                property = typeof(EventTabUDSData).GetProperty(column);
            }

            if (property != null && property.PropertyType == typeof(int))
            {
                property.SetValue(target, int.Parse(cell, CultureInfo.InvariantCulture), null);
            }
        }
    }
}
