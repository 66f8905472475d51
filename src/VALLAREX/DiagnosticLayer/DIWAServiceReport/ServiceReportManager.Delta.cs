using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.DIWAServiceReport.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    /// <summary>
    /// The difference of two read-outs for the delta report: B − A, A the read-out with the lower
    /// mileage. Counters (hours, km, blocked brake points), header parameters, runtime field values
    /// and adaption values are subtracted; a value that one of the two lacks stays not valid. The
    /// ratios (speeds, per km, shares, temperatures, fuel per 100 km) and the classification of the
    /// difference rate what happened between the read-outs: they are worked out from the subtracted
    /// runtime fields and the key figures of the subtracted totals.
    /// </summary>
    public partial class ServiceReportManager
    {
        private const int HeaderFieldID = 0;

        public DIWAServiceReportData GetDeltaData(DIWAServiceReportData d1, DIWAServiceReportData d2, DIWAKeyFigues k1, DIWAKeyFigues k2,
            Dictionary<int, RuntimeDataField> r1, Dictionary<int, RuntimeDataField> r2)
        {
            DIWAServiceReportData delta = NewDeltaData(d1, d2);
            Dictionary<int, RuntimeDataField> fields = SubtractFields(r1, r2);

            FillServiceReportKeyData(delta, SubtractKeyFigures(k1, k2));
            FillServiceRuntimeData(delta, fields);

            RuntimeDataField header = null, totals = null;
            if (r2 != null)
                r2.TryGetValue(HeaderFieldID, out header);
            fields.TryGetValue(DriveAndStandstillID, out totals);
            // the project type is not used by the common key figure part
            DIWAKeyFigues period = new KeyFigureManager().GetDIWAKeyFigures(header, totals, default(ProjectTyp));
            FillServiceClassification(delta, period);
            DIWAServiceReportData periodData = new DIWAServiceReportData();
            FillServiceReportKeyData(periodData, period);
            delta.ServiceReportKeyData = PeriodKeyData(periodData.ServiceReportKeyData, delta.ServiceReportKeyData);

            FillServiceReportStates(delta);
            return delta;
        }

        /// <summary>The difference of two DIWA3 E200 units: key data and adaption values (E200 units have no runtime fields).</summary>
        public DIWAServiceReportData GetDeltaData(KWP_DIWA3_E200_ECUFile ecuA, KWP_DIWA3_E200_ECUFile ecuB)
        {
            DIWAServiceReportData d1 = GetServiceReportData(ecuA);
            DIWAServiceReportData d2 = GetServiceReportData(ecuB);
            DIWAServiceReportData delta = NewDeltaData(d1, d2);
            FillServiceRuntimeData(delta, null);

            foreach (PropertyInfo property in typeof(ServiceReportKeyData).GetProperties())
            {
                if (property.PropertyType == typeof(ServiceReportKeyValue))
                {
                    ServiceReportKeyValue a = (ServiceReportKeyValue)property.GetValue(d1.ServiceReportKeyData);
                    ServiceReportKeyValue b = (ServiceReportKeyValue)property.GetValue(d2.ServiceReportKeyData);
                    ServiceReportKeyValue value = new ServiceReportKeyValue();
                    if (a.DataIsValid && b.DataIsValid)
                    {
                        value.DataIsValid = true;
                        value.RawValue = b.RawValue - a.RawValue;
                        value.ScaledValue = b.ScaledValue - a.ScaledValue;
                        value.FormatedValue = FormatLike(value.ScaledValue, b.FormatedValue);
                        value.FormatedUnit = b.FormatedUnit;
                    }
                    property.SetValue(delta.ServiceReportKeyData, value);
                }
            }
            delta.ServiceReportKeyData.RuntimeVersion = d2.ServiceReportKeyData.RuntimeVersion;

            // the classification and the ratios of the period from the key figures of the subtracted counters
            if (ecuA.RuntimeData != null && ecuB.RuntimeData != null && ecuA.RuntimeData.DataIsValid && ecuB.RuntimeData.DataIsValid)
            {
                KWP_DIWA3_E200_EcuRuntimeDataField counters = new KWP_DIWA3_E200_EcuRuntimeDataField() { DataIsValid = true, Version = ecuB.RuntimeData.Version };
                foreach (KeyValuePair<int, E200_RuntimeField> entry in ecuB.RuntimeData.DataFields)
                {
                    E200_RuntimeField a;
                    bool valid = entry.Value.DataIsValid && ecuA.RuntimeData.DataFields.TryGetValue(entry.Key, out a) && a.DataIsValid && a.Value <= entry.Value.Value;
                    counters.DataFields.Add(entry.Key, new E200_RuntimeField() { DataIsValid = valid, Value = valid ? entry.Value.Value - ecuA.RuntimeData.DataFields[entry.Key].Value : 0 });
                }
                DIWAKeyFigues period = new KeyFigureManager().GetDIWAKeyFigures(counters, ecuB.ProjectTyp,
                    ecuB.SmartBoxInfoData != null ? ecuB.SmartBoxInfoData.Axle : 0,
                    ecuB.SmartBoxInfoData != null ? ecuB.SmartBoxInfoData.DynamicTyreRadius : 0);
                DIWAServiceReportData periodData = new DIWAServiceReportData();
                FillServiceReportData(periodData, period);
                delta.ServiceClassification = periodData.ServiceClassification;
                delta.ServiceReportKeyData = PeriodKeyData(periodData.ServiceReportKeyData, delta.ServiceReportKeyData);
            }

            FillServiceReportStates(delta);
            return delta;
        }

        /// <summary>
        /// The key data of a difference: the ratios of the period's key data, the counters, header
        /// parameters and runtime version of the difference's (B − A).
        /// </summary>
        private static ServiceReportKeyData PeriodKeyData(ServiceReportKeyData period, ServiceReportKeyData difference)
        {
            period.TotalTime = difference.TotalTime;
            period.TotalMileage = difference.TotalMileage;
            period.Festbremspunkt = difference.Festbremspunkt;
            period.AxisCorrectionValue = difference.AxisCorrectionValue;
            period.DynamicTireRadius = difference.DynamicTireRadius;
            period.RuntimeVersion = difference.RuntimeVersion;
            return period;
        }

        /// <summary>A difference's header (B's) and adaption values.</summary>
        private static DIWAServiceReportData NewDeltaData(DIWAServiceReportData d1, DIWAServiceReportData d2)
        {
            DIWAServiceReportData delta = new DIWAServiceReportData();
            delta.DataIsValid = d1.DataIsValid && d2.DataIsValid;
            delta.DateTime = d2.DateTime;
            delta.User = d2.User;
            delta.Version = d2.Version;
            delta.Software = d2.Software;
            delta.Dataset = d2.Dataset;
            delta.FilenameECUFile = d2.FilenameECUFile;
            delta.PathECUFile = d2.PathECUFile;
            SetSecurity(delta);
            if (d1.AdaptionData != null && d2.AdaptionData != null && d1.AdaptionData.GetType() == d2.AdaptionData.GetType())
                delta.AdaptionData = Subtract(d1.AdaptionData, d2.AdaptionData);
            return delta;
        }

        /// <summary>
        /// B − A of an adaption analysis, member by member: counters and pressures subtracted,
        /// flags set when both have them; a difference has no rating (status NotAvailable).
        /// </summary>
        private static object Subtract(object a, object b)
        {
            object result = System.Activator.CreateInstance(a.GetType());
            foreach (PropertyInfo property in a.GetType().GetProperties())
            {
                if (!property.CanWrite)
                    continue;
                object valueA = property.GetValue(a);
                object valueB = property.GetValue(b);
                if (property.PropertyType == typeof(int))
                    property.SetValue(result, (int)valueB - (int)valueA);
                else if (property.PropertyType == typeof(double))
                    property.SetValue(result, (double)valueB - (double)valueA);
                else if (property.PropertyType == typeof(bool))
                    property.SetValue(result, (bool)valueA && (bool)valueB);
                else if (property.PropertyType == typeof(DIWAAdaptionValue))
                    property.SetValue(result, new DIWAAdaptionValue() { Value = ((DIWAAdaptionValue)valueB).Value - ((DIWAAdaptionValue)valueA).Value });
                else if (valueA != null && valueB != null && property.PropertyType.Namespace == typeof(DIWAAdaptionValue).Namespace && property.PropertyType.IsClass)
                    property.SetValue(result, Subtract(valueA, valueB));
            }
            return result;
        }

        /// <summary>B − A of every key figure both have, formatted like B's.</summary>
        private static DIWAKeyFigues SubtractKeyFigures(DIWAKeyFigues k1, DIWAKeyFigues k2)
        {
            DIWAKeyFigues delta = new DIWAKeyFigues();
            if (k1 == null || k2 == null || !k1.DataIsValid || !k2.DataIsValid || !k1.E300keyData.DataIsValid || !k2.E300keyData.DataIsValid)
                return delta;

            foreach (PropertyInfo property in typeof(DIWAKeyFiguresE300).GetProperties())
            {
                if (property.PropertyType != typeof(DIWAKeyFigure))
                    continue;
                DIWAKeyFigure a = (DIWAKeyFigure)property.GetValue(k1.E300keyData);
                DIWAKeyFigure b = (DIWAKeyFigure)property.GetValue(k2.E300keyData);
                if (a.FormatedValue != "n.a." && b.FormatedValue != "n.a.")
                {
                    DIWAKeyFigure value = (DIWAKeyFigure)property.GetValue(delta.E300keyData);
                    value.RawValue = b.RawValue - a.RawValue;
                    value.FormatedValue = FormatLike(value.RawValue, b.FormatedValue);
                    value.FormatedUnit = b.FormatedUnit;
                }
            }
            delta.E300keyData.RuntimeVersion = k2.E300keyData.RuntimeVersion;
            delta.E300keyData.DataIsValid = true;
            delta.DataIsValid = true;
            return delta;
        }

        /// <summary>The value with as many decimals as the formatted text given.</summary>
        private static string FormatLike(double value, string formatted)
        {
            int separator = formatted.LastIndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            int decimals = separator < 0 ? 0 : formatted.Length - separator - NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.Length;
            return value.ToString("N" + decimals);
        }

        /// <summary>
        /// B's runtime fields with their values minus A's; a field that A lacks, that is not valid
        /// in one of them or whose classes differ stays in with DataIsValid false.
        /// </summary>
        private static Dictionary<int, RuntimeDataField> SubtractFields(Dictionary<int, RuntimeDataField> r1, Dictionary<int, RuntimeDataField> r2)
        {
            Dictionary<int, RuntimeDataField> delta = new Dictionary<int, RuntimeDataField>();
            if (r2 == null)
                return delta;
            foreach (KeyValuePair<int, RuntimeDataField> entry in r2)
            {
                RuntimeDataField b = entry.Value;
                RuntimeDataField a;
                RuntimeDataField field = CopyField(b);
                if (r1 != null && r1.TryGetValue(entry.Key, out a) && a != null && a.DataIsValid && b.DataIsValid
                    && a.Values.GetLength(0) == b.Values.GetLength(0) && a.Values.GetLength(1) == b.Values.GetLength(1))
                {
                    for (int x = 0; x < b.Values.GetLength(0); x++)
                        for (int y = 0; y < b.Values.GetLength(1); y++)
                            field.Values[x, y] = b.Values[x, y] - a.Values[x, y];
                }
                else
                {
                    field.DataIsValid = false;
                }
                delta.Add(entry.Key, field);
            }
            return delta;
        }
    }
}
