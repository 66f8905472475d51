/*
 * GetEventINIData reads EventDescriptions.ini into the sections cache on its first call and keeps
 * it for the instance, so later edits of the file are not seen. It then picks a section for the
 * event code and fills each text through GetText. ReadIni builds case-insensitive maps of sections
 * and keys. When the file is missing or unreadable the cache stays empty, so every event gets the
 * default texts and DataIsValid false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.EventINIFile
{
    /// <summary>
    /// Looks up event descriptions in EventDescriptions.ini in the description files folder.
    /// A section is named [hardware/code] or, for a description that differs in one project,
    /// [hardware/project/code], with hardware an ECUHardwareTyp name, project a ProjectTyp name
    /// and code the event code in hex (location * 256 + type). Its keys are the names of the
    /// texts of EventINIDesciprtionData (FaultLocation=..., FaultType=... ) and
    /// SystemDescription1, SystemDescription2 ... = "identifier;description;unit".
    /// </summary>
    public partial class EventINIManager
    {
        /// <summary>
        /// Section name to its key/value map, case-insensitive; null until the first lookup.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> sections;

        /// <summary>
        /// The description of event code for the hardware and project. Texts not in the file are
        /// defaultText. Each string of replaceList in a text becomes a line break ("&lt;br&gt;").
        /// </summary>
        public EventINIDesciprtionData GetEventINIData(int code, ECUHardwareTyp hardware, ProjectTyp project, string defaultText, List<string> replaceList)
        {
            // An empty map from ReadIni is non-null as well, so the file is read at most once.
            if (sections == null)
            {
                sections = ReadIni();
            }

            EventINIDesciprtionData result = new EventINIDesciprtionData();
            // X4 pads to at least four uppercase digits: 0x1A3 gives "01A3", and 0x12345 gives
            // "12345". Lowercase section names still match.
            result.FaultCodeHex = code.ToString("X4");

            Dictionary<string, string> section;
            // The project-specific section "H/P/01A3" is tried first; "H/01A3" is tried only when
            // it is absent.
            if (!sections.TryGetValue(hardware + "/" + project + "/" + result.FaultCodeHex, out section)
                && !sections.TryGetValue(hardware + "/" + result.FaultCodeHex, out section))
            {
                // With an empty section every text becomes defaultText and the list of system
                // values stays empty.
                section = new Dictionary<string, string>();
            }
            else
            {
                result.DataIsValid = true;
            }

            result.FaultLocation = GetText(section, "FaultLocation", defaultText, replaceList);
            result.FaultType = GetText(section, "FaultType", defaultText, replaceList);
            // Numbering must run from 1 without gaps: keys 1, 2 and 4 yield two entries.
            for (int i = 1; section.ContainsKey("SystemDescription" + i); i++)
            {
                // Missing description or unit fields become empty; fields after the third are
                // ignored.
                string[] parts = section["SystemDescription" + i].Split(';');
                SystemDescriptionEntrie entrie = new SystemDescriptionEntrie();
                entrie.Identifier = parts[0].Trim();
                entrie.Description = parts.Length > 1 ? parts[1].Trim() : "";
                entrie.Unit = parts.Length > 2 ? parts[2].Trim() : "";
                result.SystemDescription.Add(entrie);
            }
            result.SetConditions = GetText(section, "SetConditions", defaultText, replaceList);
            result.TestConditions = GetText(section, "TestConditions", defaultText, replaceList);
            result.SystemResponse = GetText(section, "SystemResponse", defaultText, replaceList);
            result.PossibleCauses = GetText(section, "PossibleCauses", defaultText, replaceList);
            result.Instruction = GetText(section, "Instruction", defaultText, replaceList);
            result.VersionsInformation = GetText(section, "VersionsInformation", defaultText, replaceList);

            return result;
        }

        private static string GetText(Dictionary<string, string> section, string key, string defaultText, List<string> replaceList)
        {
            string text;
            // An absent key returns defaultText without any replacement.
            if (!section.TryGetValue(key, out text))
            {
                return defaultText;
            }

            if (replaceList != null)
            {
                foreach (string replace in replaceList)
                {
                    // Empty strings are skipped because String.Replace throws on an empty search
                    // value. Replacements apply in list order to the already changed text.
                    if (!string.IsNullOrEmpty(replace))
                    {
                        text = text.Replace(replace, "<br>");
                    }
                }
            }

            return text;
        }

        private static Dictionary<string, Dictionary<string, string>> ReadIni()
        {
            Dictionary<string, Dictionary<string, string>> result = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

            try
            {
                string filename = Path.Combine(FileNameMapping.Instance.PathDescFilesProgramFiles, "EventDescriptions.ini");
                if (!File.Exists(filename))
                {
                    return result;
                }

                // Stays null until the first header, so key lines above any section are ignored.
                Dictionary<string, string> current = null;
                foreach (string rawLine in File.ReadAllLines(filename))
                {
                    string line = rawLine.Trim();
                    // Lines are trimmed first, so indented entries and indented ';' comments both
                    // work.
                    if (line.Length == 0 || line.StartsWith(";"))
                    {
                        continue;
                    }

                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        // A repeated section name replaces the earlier section entirely rather
                        // than merging into it.
                        result[line.Substring(1, line.Length - 2).Trim()] = current;
                    }
                    else if (current != null && line.Contains("="))
                    {
                        int equals = line.IndexOf('=');
                        // The split is at the first '=', so values may contain '='. A repeated key
                        // keeps its last value.
                        current[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                    }
                }
            }
            catch (Exception)
            {
                // Any read error empties the whole map rather than keeping the sections read so
                // far.
                result.Clear();
            }

            return result;
        }
    }
}
