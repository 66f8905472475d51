using System.Linq;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.DIWAServiceReport.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    public partial class ServiceReportManager
    {
        /// <summary>
        /// Service report data of one DIWA3 E310 unit: the upload's header, the adaption analysis
        /// and, when the runtime data are valid, the service runtime fields, key data and
        /// classification built by the common part from the runtime fields and key figures.
        /// </summary>
        public DIWAServiceReportData GetServiceReportData(KWP_DIWA3_E310_ECUFile ecuData)
        {
            DIWAServiceReportData data = new DIWAServiceReportData();
            data.OriginalDataObject = ecuData;
            data.DataIsValid = ecuData.DataIsValid;
            data.DateTime = ecuData.DateTime;
            data.User = ecuData.User;
            // As in the ECU report's header: tool name and tool version.
            data.Version = ecuData.Tool + "  " + ecuData.ToolVersion;
            data.Software = ecuData.Software;
            data.Dataset = ecuData.Dataset;
            data.FilenameECUFile = ecuData.BasicFilename;
            data.PathECUFile = ecuData.BasicPath;

            data.AdaptionData = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(ecuData.AdaptionData);

            if (ecuData.EventMemory != null && ecuData.EventMemory.DataIsValid)
                FillServiceReportEventMem(data, EventPriorities(ecuData.EventMemory.ArrayOfEvents));

            if (ecuData.DataIsValid && ecuData.RuntimeData != null && ecuData.RuntimeData.DataIsValid)
                FillServiceReportData(data, ecuData.RuntimeData.DataFields, new KeyFigureManager().GetDIWAKeyFigures(ecuData));

            FillServiceReportStates(data);
            return data;
        }

        /// <summary>
        /// Service report data of one DIWA3 E200 unit (or BDS recording): the upload's header, the
        /// adaption analysis, the event memory counts and the key data from the E200 key figures
        /// (with the axle ratio and tyre radius of the SmartBox header). Its runtime data are a
        /// block of counters, not runtime fields, so its service runtime fields stay empty (each
        /// with its field ID); of the classification only the SORT cycle (from the average speed)
        /// and T100 are rated.
        /// </summary>
        public DIWAServiceReportData GetServiceReportData(KWP_DIWA3_E200_ECUFile ecuData)
        {
            DIWAServiceReportData data = new DIWAServiceReportData();
            data.OriginalDataObject = ecuData;
            data.DataIsValid = ecuData.DataIsValid;
            data.DateTime = ecuData.DateTime;
            data.User = ecuData.User;
            data.Version = ecuData.Tool + "  " + ecuData.ToolVersion;
            data.Software = ecuData.Software;
            data.Dataset = ecuData.Dataset;
            data.FilenameECUFile = ecuData.BasicFilename;
            data.PathECUFile = ecuData.BasicPath;

            data.AdaptionData = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(ecuData.AdaptionData);

            if (ecuData.RuntimeData != null && ecuData.RuntimeData.DataIsValid)
                FillServiceReportData(data, new KeyFigureManager().GetDIWAKeyFigures(ecuData.RuntimeData, ecuData.ProjectTyp,
                    ecuData.SmartBoxInfoData != null ? ecuData.SmartBoxInfoData.Axle : 0,
                    ecuData.SmartBoxInfoData != null ? ecuData.SmartBoxInfoData.DynamicTyreRadius : 0));

            // the E200 event list gives the priority of each event directly
            if (ecuData.EventMemoryData != null && ecuData.EventMemoryData.DataIsValid)
                FillServiceReportEventMem(data, ecuData.EventMemoryData.EventList.Select(entry => entry.Priority));

            FillServiceReportStates(data);
            return data;
        }

        /// <summary>Key data and classification of an E200 unit from its E200 key figures.</summary>
        private void FillServiceReportData(DIWAServiceReportData data, DIWAKeyFigues keyFigures)
        {
            SetSecurity(data);
            FillServiceRuntimeData(data, null);
            if (keyFigures == null || !keyFigures.DataIsValid || !keyFigures.E200keyData.DataIsValid)
                return;
            DIWAKeyFiguresE200 figures = keyFigures.E200keyData;
            ServiceReportKeyData key = data.ServiceReportKeyData;
            key.TotalMileage = KeyValue(figures.TotalMileage);
            key.TotalTime = KeyValue(figures.TotalTime);
            key.AverageSpeedSORT = KeyValue(figures.AverageSpeed);
            key.AverageSpeedWithStops = KeyValue(figures.AverageSpeedWithStops);
            key.AverageSpeedWithoutStops = KeyValue(figures.AverageSpeedWithoutStops);
            key.AverageTemperatureTrmsOil = KeyValue(figures.AverageTemperatureTransOil);
            key.AxisCorrectionValue = KeyValue(figures.HeaderParameterAxisCorrectionValue);
            key.DynamicTireRadius = KeyValue(figures.HeaderParameterDynamicTireRadius);
            key.NumOfBrakingsPerKm = KeyValue(figures.NumOfBrakingsPerKm);
            key.NumOfGearShiftsPerHour = KeyValue(figures.NumOfGearShiftsPerHour);
            key.NumOfShiftingsPerKm = KeyValue(figures.NumOfShiftingsPerKm);
            key.NumOfStopsPerKm = KeyValue(figures.NumOfStopsPerKm);
            key.PartOfDriveTime1Gear_pm = KeyValue(figures.PartOfDriveTime1Gear);
            key.PartOfDriveTime2Gear_pm = KeyValue(figures.PartOfDriveTime2Gear);
            key.PartOfDriveTime3Gear_pm = KeyValue(figures.PartOfDriveTime3Gear);
            key.PartOfDriveTime4Gear_pm = KeyValue(figures.PartOfDriveTime4Gear);
            key.RatioDriveToStandstillTime = KeyValue(figures.RatioDriveToStandstillTime);

            // the classification reads the figures of units with header and totals fields
            DIWAKeyFigues e300 = new DIWAKeyFigues() { DataIsValid = true };
            e300.E300keyData.AverageSpeedForwardEngaged = figures.AverageSpeed;
            e300.E300keyData.AverageTemperatureTransOil = figures.AverageTemperatureTransOil;
            FillServiceClassification(data, e300);
        }
    }
}
