using System;
using System.Globalization;
using System.IO;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO;

namespace VALLAREX.DiagnosticLayer.VDDFile
{
    /// <summary>
    /// Reads the data set description (VDD file) of a software: the file VDD\&lt;software&gt;.vdd
    /// in the description files folder, one variable a line as
    /// "name;start address (hex);type (CVariables name);array size"; lines starting with '#'
    /// are comments. A variable's description page is VDD\&lt;software&gt;\&lt;name&gt;.htm.
    /// </summary>
    public partial class VDDFileManager
    {
        /// <summary>
        /// The variables of the software's data set. withDescriptions adds the path of each
        /// variable's description page where one exists.
        /// </summary>
        public VDDFileData GetVDDData(string software, bool withDescriptions)
        {
            VDDFileData result = new VDDFileData();

            try
            {
                if (string.IsNullOrEmpty(software))
                {
                    return result;
                }

                string folder = Path.Combine(FileNameMapping.Instance.PathDescFilesProgramFiles, "VDD");
                string filename = Path.Combine(folder, software.Trim() + ".vdd");

                result.FileIsAvailable = File.Exists(filename);
                if (!result.FileIsAvailable)
                {
                    return result;
                }

                foreach (string rawLine in File.ReadAllLines(filename))
                {
                    string line = rawLine.Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                    {
                        continue;
                    }

                    string[] parts = line.Split(';');
                    VDDFileEntrie entrie = new VDDFileEntrie();
                    entrie.VariableName = parts[0].Trim();
                    entrie.VariableStartAdr = int.Parse(parts[1].Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    entrie.VariablenTyp = (CVariables)Enum.Parse(typeof(CVariables), parts[2].Trim(), true);
                    entrie.ArraySize = parts.Length > 3 ? int.Parse(parts[3].Trim(), CultureInfo.InvariantCulture) : 1;
                    entrie.PathVariableDatasetDesciption = Constants.strNotAvailable;

                    if (withDescriptions)
                    {
                        string description = Path.Combine(Path.Combine(folder, software.Trim()), entrie.VariableName + ".htm");
                        if (File.Exists(description))
                        {
                            entrie.PathVariableDatasetDesciption = description;
                        }
                    }

                    result.VDDDataList.Add(entrie);
                }

                result.DataIsOK = true;
            }
            catch (Exception)
            {
                result.DataIsOK = false;
                result.VDDDataList.Clear();
            }

            return result;
        }
    }
}
