using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.DIWAServiceReport.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    public partial class ServiceReportManager
    {
        /// <summary>
        /// The part of a unit's service report data that every family builds the same way: the key
        /// data from the unit's key figures. The family overloads call it once the runtime data
        /// are valid.
        /// </summary>
        public void FillServiceReportData(DIWAServiceReportData data, Dictionary<int, RuntimeDataField> runtimeFields, DIWAKeyFigues keyFigures)
        {
            if (keyFigures != null && keyFigures.DataIsValid && keyFigures.E300keyData.DataIsValid)
            {
                DIWAKeyFiguresE300 figures = keyFigures.E300keyData;
                ServiceReportKeyData key = data.ServiceReportKeyData;
                key.RuntimeVersion = figures.RuntimeVersion.ToString();
                key.TotalMileage = KeyValue(figures.TotalMileage);
                key.TotalTime = KeyValue(figures.TotalTime);
                key.AverageSpeedSORT = KeyValue(figures.AverageSpeedForwardEngaged);
                key.AverageSpeedWithStops = KeyValue(figures.AverageSpeedWithStops);
                key.AverageSpeedWithoutStops = KeyValue(figures.AverageSpeedWithoutStops);
                key.AverageTemperatureRetOil = KeyValue(figures.AverageTemperatureRetOil);
                key.AverageTemperatureTrmsOil = KeyValue(figures.AverageTemperatureTransOil);
                key.AxisCorrectionValue = KeyValue(figures.HeaderParameterAxisCorrectionValue);
                key.DynamicTireRadius = KeyValue(figures.HeaderParameterDynamicTireRadius);
                key.Festbremspunkt = KeyValue(figures.BlockedBrakePoint);
                key.FuelConsumptiomPer_100km = KeyValue(figures.TotalFuelConsumption);
                key.NumOfBrakingsPerKm = KeyValue(figures.NumOfBrakingsPerKm);
                key.NumOfGearShiftsPerHour = KeyValue(figures.NumOfGearShiftsPerHour);
                key.NumOfShiftingsPerKm = KeyValue(figures.NumOfShiftingsPerKm);
                key.NumOfStopsPerKm = KeyValue(figures.NumOfStopsPerKm);
                key.PartOfDriveTime1Gear_pm = KeyValue(figures.PartOfDriveTime1Gear);
                key.PartOfDriveTime2Gear_pm = KeyValue(figures.PartOfDriveTime2Gear);
                key.PartOfDriveTime3Gear_pm = KeyValue(figures.PartOfDriveTime3Gear);
                key.PartOfDriveTime4Gear_pm = KeyValue(figures.PartOfDriveTime4Gear);
                key.RatioDriveToStandstillTime = KeyValue(figures.RatioDriveToStandstillTime);
            }
        }

        private static ServiceReportKeyValue KeyValue(DIWAKeyFigure figure)
        {
            ServiceReportKeyValue value = new ServiceReportKeyValue();
            value.DataIsValid = figure != null && figure.FormatedValue != "n.a.";
            if (value.DataIsValid)
            {
                value.RawValue = figure.RawValue;
                value.ScaledValue = figure.RawValue;
                value.FormatedValue = figure.FormatedValue;
                value.FormatedUnit = figure.FormatedUnit;
            }
            return value;
        }
    }
}
