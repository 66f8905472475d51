using System.Collections.Generic;
using System.Reflection;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    public partial class DIWAAdaptionManager
    {
        /// <summary>The adaption analysis of a DIWA3 E310 unit.</summary>
        public DIWAAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA3_E310_ECUAdaptionDataField adaptionData)
        {
            if (adaptionData == null || !adaptionData.DataIsValid)
            {
                return new DIWAAdaptionAnalysis();
            }
            return GetDIWA3AdaptionAnalysis(adaptionData.Values, adaptionData.States);
        }

        /// <summary>The adaption analysis of a DIWA3 E200 unit.</summary>
        public DIWAAdaptionAnalysis GetDIWAAdaptionAnalysis(KWP_DIWA3_E200_ECUAdaptionDataField adaptionData)
        {
            if (adaptionData == null || !adaptionData.DataIsValid)
            {
                return new DIWAAdaptionAnalysis();
            }
            return GetDIWA3AdaptionAnalysis(adaptionData.Values, adaptionData.States);
        }

        /// <summary>
        /// Fills each member of the analysis whose name the DIWA3 unit delivered a value for.
        /// A pressure value takes the unit's rating of it (OK where the unit gave none); the
        /// analysis as a whole takes the worst rating, and stays NotAvailable without values.
        /// </summary>
        private static DIWAAdaptionAnalysis GetDIWA3AdaptionAnalysis(Dictionary<string, double> values, Dictionary<string, DIWAAdaptionStatus> states)
        {
            DIWAAdaptionAnalysis analysis = new DIWAAdaptionAnalysis();
            if (values == null || values.Count == 0)
            {
                return analysis;
            }

            DIWAAdaptionStatus worst = DIWAAdaptionStatus.OK;
            foreach (PropertyInfo property in typeof(DIWAAdaptionAnalysis).GetProperties())
            {
                double value;
                if (!property.CanWrite || !values.TryGetValue(property.Name, out value))
                {
                    continue;
                }

                if (property.PropertyType == typeof(DIWAAdaptionValue))
                {
                    DIWAAdaptionStatus status;
                    if (states == null || !states.TryGetValue(property.Name, out status))
                    {
                        status = DIWAAdaptionStatus.OK;
                    }
                    property.SetValue(analysis, new DIWAAdaptionValue { Value = value, Status = status });
                    if (status > worst)
                    {
                        worst = status;
                    }
                }
                else if (property.PropertyType == typeof(int))
                {
                    property.SetValue(analysis, (int)value);
                }
                else if (property.PropertyType == typeof(double))
                {
                    property.SetValue(analysis, value);
                }
            }

            analysis.DataIsValid = true;
            analysis.Status = worst;
            return analysis;
        }
    }
}
