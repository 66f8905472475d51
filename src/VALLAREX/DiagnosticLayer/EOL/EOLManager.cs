/*
 * GetEOLData finds the project's EOL description, reads its root attributes, and then handles each
 * Group in turn. For each group it looks up the unit's positive answer to the group's request
 * among the recorded request/answer pairs and decodes every Parameter from that answer's bytes.
 * Groups are stored in EOLData by their Id. A group counts as available only when the answer
 * exists and covers all of its parameters. Any exception while loading or decoding leaves DataIsOk
 * false and EOLData empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.EOL
{
    /// <summary>
    /// Decodes the end-of-line parameters from a unit's answers by the EOL description of its
    /// project: EOL\EOL_&lt;ProjectTyp&gt;.xml in the description files folder,
    /// &lt;EOLConfig Version="" ValidSoftware="" ValidSoftwareSerialized=""&gt;
    ///   &lt;Group Id="" Request="21 xx" Name="" NameEN="" NameES="" NameIT="" NamePL=""&gt;
    ///     &lt;Parameter Name="" Byte="" Size="" Factor="" Offset="" Min="" Max="" Default="" Unit="" /&gt;
    /// Byte counts the data bytes of the answer after its first byte (the answer code),
    /// Size is 1, 2 or 4 bytes, most significant first; value = raw * Factor + Offset.
    /// </summary>
    public partial class EOLManager
    {
        public EOLConfiguration GetEOLData(List<LID_SID_DataValue> sidValues, ProjectTyp project)
        {
            EOLConfiguration result = new EOLConfiguration();

            try
            {
                // The project enters the path by its enum name, so ProjectTyp member P maps to
                // EOL\EOL_P.xml.
                result.FullFilenameEOLConfig = Path.Combine(Path.Combine(FileNameMapping.Instance.PathDescFilesProgramFiles, "EOL"), "EOL_" + project + ".xml");
                result.ConfigFileIsAvailable = File.Exists(result.FullFilenameEOLConfig);
                // A missing description is not an error: the result returns with DataIsOk false
                // and no groups.
                if (!result.ConfigFileIsAvailable)
                {
                    return result;
                }

                XmlDocument document = new XmlDocument();
                document.Load(result.FullFilenameEOLConfig);
                XmlElement root = document.DocumentElement;

                result.ConfigVersion = root.GetAttribute("Version");
                result.ValidSoftwareVersion = root.GetAttribute("ValidSoftware");
                // Without this attribute the number stays 0; text that is not an integer throws
                // and fails the whole read.
                if (root.HasAttribute("ValidSoftwareSerialized"))
                {
                    result.EOLValidSoftwareSerialized = int.Parse(root.GetAttribute("ValidSoftwareSerialized"), CultureInfo.InvariantCulture);
                }

                foreach (XmlElement groupElement in root.SelectNodes("Group"))
                {
                    EOLGroup group = new EOLGroup();
                    group.Name = groupElement.GetAttribute("Name");
                    group.NameEN = groupElement.GetAttribute("NameEN");
                    group.NameES = groupElement.GetAttribute("NameES");
                    group.NameIT = groupElement.GetAttribute("NameIT");
                    group.NamePL = groupElement.GetAttribute("NamePL");

                    // Null when no positive answer was recorded, so every parameter of the group
                    // keeps Value 0.
                    byte[] answer = GetPositiveAnswer(sidValues, groupElement.GetAttribute("Request"));
                    group.IsAvailable = answer != null;

                    foreach (XmlElement parameterElement in groupElement.SelectNodes("Parameter"))
                    {
                        EOLParameter parameter = new EOLParameter();
                        parameter.Name = parameterElement.GetAttribute("Name");
                        parameter.Unit = parameterElement.GetAttribute("Unit");
                        parameter.Min = GetNumber(parameterElement, "Min", 0);
                        parameter.Max = GetNumber(parameterElement, "Max", 0);
                        parameter.Default = GetNumber(parameterElement, "Default", 0);

                        // The +1 skips the answer code. Example: Byte="2" Size="2" reads answer[3]
                        // and answer[4].
                        int position = (int)GetNumber(parameterElement, "Byte", 0) + 1;
                        int size = (int)GetNumber(parameterElement, "Size", 1);
                        // Example: a 5-byte answer with Byte="2" and Size="2" gives position 3,
                        // and 3+2=5 fits. Byte="3" would need 6 bytes, so the group is marked
                        // unavailable.
                        if (answer != null && position + size <= answer.Length)
                        {
                            long raw = 0;
                            for (int i = 0; i < size; i++)
                            {
                                // Most significant byte first. Example: 01 2C gives raw 300; with
                                // Factor 0.1 that is 30. Size 0 gives raw 0.
                                raw = (raw << 8) | answer[position + i];
                            }
                            parameter.Value = raw * GetNumber(parameterElement, "Factor", 1) + GetNumber(parameterElement, "Offset", 0);
                        }
                        else
                        {
                            // One parameter outside the answer marks the whole group unavailable,
                            // but parameters decoded before it keep their values.
                            group.IsAvailable = false;
                        }

                        group.EOLParameters.Add(parameter);
                    }

                    // One answered group is enough to count the unit as configured.
                    result.EOLisConfigured |= group.IsAvailable;
                    // A non-integer Id throws and fails everything; a repeated Id replaces the
                    // earlier group.
                    result.EOLData[int.Parse(groupElement.GetAttribute("Id"), CultureInfo.InvariantCulture)] = group;
                }

                result.DataIsOk = true;
            }
            catch (Exception)
            {
                // Clearing drops groups that were decoded before the failure, so no partial result
                // remains.
                result.DataIsOk = false;
                result.EOLData.Clear();
            }

            return result;
        }

        /// <summary>
        /// GetAttribute gives an empty string for a missing attribute, which maps to defaultValue.
        /// Other text must be an invariant-culture number or it throws.
        /// </summary>
        private static double GetNumber(XmlElement element, string name, double defaultValue)
        {
            string text = element.GetAttribute(name);
            return text.Length == 0 ? defaultValue : double.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>The bytes of the positive answer to request, or null.</summary>
        private static byte[] GetPositiveAnswer(List<LID_SID_DataValue> sidValues, string request)
        {
            if (sidValues == null || string.IsNullOrEmpty(request))
            {
                return null;
            }

            // Requests are compared after trimming, case-sensitively, and with their inner spacing
            // intact, so "21 1d" and "21  1D" do not match "21 1D". The first match wins.
            LID_SID_DataValue value = sidValues.Find(v => v != null && v.Request != null && v.Request.Trim() == request.Trim());
            if (value == null || value.ResponseTyp != ResponseTyp.Positive || string.IsNullOrEmpty(value.Response))
            {
                return null;
            }

            // Example: "61 1D 00 2A" gives {0x61, 0x1D, 0x00, 0x2A}. A part that is not a hex byte
            // throws, and the catch in GetEOLData handles it.
            string[] parts = value.Response.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                bytes[i] = byte.Parse(parts[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }
    }
}
