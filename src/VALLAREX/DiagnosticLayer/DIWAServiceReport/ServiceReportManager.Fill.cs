using System;
using System.Collections.Generic;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.DIWAServiceReport.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    /// <remarks>
    /// The runtime fields of the service report, by the field ID of the unit's runtime data (the
    /// IDs the runtime, driving and service pages name; KeyFigureManager describes the totals):
    /// 0x04 SpeedProfil (speed classes; the columns are the gears 1 to 4),
    /// 0x05 TimeSlicesDrivePedalPosition (accelerator pedal position classes, 0-100 % split evenly),
    /// 0x06 TimeSlicesGearRangeSelectorPosition (selector position classes),
    /// 0x07 DriveAndStandstillClasses (the totals field: drive and standstill times ...),
    /// 0x08 FrequencyStoptimesInDriveSections, 0x09 FrequencyStoptimesInRunOut (stop time classes),
    /// 0x10-0x13 TimeSlicesM1n1Classes_1gear to _4gear (X: torque M1 in classes of 125 Nm from 0,
    ///   Y: speed n1 in classes of 200 rpm, the first up to 600 rpm, the last above 3400 rpm, as
    ///   ZenririxDiagnosticToolsSetting's LOR limits count them),
    /// 0x25 RotationClassAtBrakingStart (output speed classes),
    /// 0x26 FrequencyInN2classUponRetarderBrakingStart (output speed classes),
    /// 0x30 TimeSlicesHandLeaverPosition (electronic retarder relative power, set by the braking lever),
    /// 0x31 TimeSlicesBrakePedalPositions (distribution of the retarder power, set by the brake pedal),
    /// 0x32 TorquesAndSpeeds (retarder power in Nm: output torque over output speed while braking),
    /// 0x33 ReasonsNoRetarder, 0x34 ReasonsNoANS (reason classes),
    /// 0x50 TemperatureClassTransmissionOil, 0x51 TemperatureClassRetarderOil, 0x52 TemperatureClassECU,
    /// 0x60 TimeSlicesSPConfig (specific parameter configuration classes),
    /// 0xF5 FrequencyInN2classInTopographie (gradient classes).
    /// </remarks>
    public partial class ServiceReportManager
    {
        private const int SpeedProfilID = 0x04;
        private const int DrivePedalPositionID = 0x05;
        private const int GearRangeSelectorPositionID = 0x06;
        private const int DriveAndStandstillID = 0x07;
        private const int StoptimesInDriveSectionsID = 0x08;
        private const int StoptimesInRunOutID = 0x09;
        private const int M1n1Gear1ID = 0x10;
        private const int RotationAtBrakingStartID = 0x25;
        private const int RotationAtRetarderBrakingStartID = 0x26;
        private const int HandLeaverPositionID = 0x30;
        private const int BrakePedalPositionID = 0x31;
        private const int TorquesAndSpeedsID = 0x32;
        private const int ReasonsNoRetarderID = 0x33;
        private const int ReasonsNoANSID = 0x34;
        private const int TemperatureTransmissionOilID = 0x50;
        private const int TemperatureRetarderOilID = 0x51;
        private const int TemperatureECUID = 0x52;
        private const int SPConfigID = 0x60;
        private const int TopographieID = 0xF5;

        // Limits of the classification: LOR counts the time at or below 1200 rpm with 1000 Nm or
        // more; a value above its WarningLimit is rated WARNING, else OK.
        private const ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR LORSpeedLimit = ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR.SL1200;
        private const ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR LORTorqueLimit = ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR.TQ1000;
        private const double LORWarningLimit = 10.0;          // % of the drive time
        private const double APPXWarningLimit = 60.0;         // % mean accelerator pedal position
        private const double T100WarningLimit = 100.0;        // °C mean transmission oil temperature
        private const double TretWarningLimit = 130.0;        // °C mean retarder oil temperature while braking
        private const double OilAgingWarningLimit = 80.0;     // % retarder oil ageing index
        private const double SpeedProfilWarningLimit = 90.0;  // % of the fourth-gear time the rating class holds
        // SORT cycle from the average speed with forward gear engaged [km/h]: below 15 heavy urban,
        // below 22 light urban, below 30 suburban, else intercity (between the cycles' own averages).
        private const double SortHeavyUrbanLimit = 15.0;
        private const double SortLightUrbanLimit = 22.0;
        private const double SortSubUrbanLimit = 30.0;

        /// <summary>
        /// The part of a unit's service report data that every family builds the same way: the key
        /// data from the unit's key figures, the service runtime fields by ID and the classification
        /// from both. The family overloads call it once the runtime data are valid.
        /// </summary>
        public void FillServiceReportData(DIWAServiceReportData data, Dictionary<int, RuntimeDataField> runtimeFields, DIWAKeyFigues keyFigures)
        {
            SetSecurity(data);
            FillServiceReportKeyData(data, keyFigures);
            FillServiceRuntimeData(data, runtimeFields);
            FillServiceClassification(data, keyFigures);
        }

        /// <summary>The key data from the key figures of runtime data with header and totals fields.</summary>
        private static void FillServiceReportKeyData(DIWAServiceReportData data, DIWAKeyFigues keyFigures)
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
                if (figures.TotalFuelConsumption.FormatedValue != "n.a." && figures.TotalMileage.FormatedValue != "n.a." && figures.TotalMileage.RawValue > 0)
                {
                    // litres per 100 km of the total litres over the total mileage
                    double per100km = figures.TotalFuelConsumption.RawValue * 100.0 / figures.TotalMileage.RawValue;
                    key.FuelConsumptiomPer_100km = KeyValue(new DIWAKeyFigure() { RawValue = per100km, FormatedValue = per100km.ToString("N1"), FormatedUnit = figures.TotalFuelConsumption.FormatedUnit });
                }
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

        /// <summary>The service runtime fields: copies of the unit's fields with the IDs above.</summary>
        private static void FillServiceRuntimeData(DIWAServiceReportData data, Dictionary<int, RuntimeDataField> fields)
        {
            ServiceRuntimeData runtime = data.ServiceRuntimeData;
            runtime.SpeedProfil = Field(data, fields, SpeedProfilID);
            runtime.TimeSlicesDrivePedalPosition = Field(data, fields, DrivePedalPositionID);
            runtime.DriveAndStandstillClasses = Field(data, fields, DriveAndStandstillID);
            runtime.TimeSlicesM1n1Classes_1gear = Field(data, fields, M1n1Gear1ID);
            runtime.TimeSlicesM1n1Classes_2gear = Field(data, fields, M1n1Gear1ID + 1);
            runtime.TimeSlicesM1n1Classes_3gear = Field(data, fields, M1n1Gear1ID + 2);
            runtime.TimeSlicesM1n1Classes_4gear = Field(data, fields, M1n1Gear1ID + 3);
            runtime.RotationClassAtBrakingStart = Field(data, fields, RotationAtBrakingStartID);
            runtime.TimeSlicesHandLeaverPosition = Field(data, fields, HandLeaverPositionID);
            runtime.TimeSlicesBrakePedalPositions = Field(data, fields, BrakePedalPositionID);
            runtime.TorquesAndSpeeds = Field(data, fields, TorquesAndSpeedsID);
            runtime.TemperatureClassTransmissionOil = Field(data, fields, TemperatureTransmissionOilID);
            runtime.TemperatureClassRetarderOil = Field(data, fields, TemperatureRetarderOilID);
            runtime.TemperatureClassECU = Field(data, fields, TemperatureECUID);
            runtime.FrequencyInN2classInTopographie = Field(data, fields, TopographieID);
            runtime.TimeSlicesGearRangeSelectorPosition = Field(data, fields, GearRangeSelectorPositionID);
            runtime.FrequencyStoptimesInDriveSections = Field(data, fields, StoptimesInDriveSectionsID);
            runtime.FrequencyStoptimesInRunOut = Field(data, fields, StoptimesInRunOutID);
            runtime.FrequencyInN2classUponRetarderBrakingStart = Field(data, fields, RotationAtRetarderBrakingStartID);
            runtime.ReasonsNoRetarder = Field(data, fields, ReasonsNoRetarderID);
            runtime.ReasonsNoANS = Field(data, fields, ReasonsNoANSID);
            runtime.TimeSlicesSPConfig = Field(data, fields, SPConfigID);
        }

        /// <summary>A copy of the unit's field with the ID (an empty field when it has none), shown only when the user may see runtime data.</summary>
        private static RuntimeDataField Field(DIWAServiceReportData data, Dictionary<int, RuntimeDataField> fields, int id)
        {
            RuntimeDataField field;
            if (fields != null && fields.TryGetValue(id, out field) && field != null)
                field = CopyField(field);
            else
                field = new RuntimeDataField() { ID = id };
            field.AccessPermitted = field.AccessPermitted && data.SecurityShowRuntimeData;
            return field;
        }

        private static RuntimeDataField CopyField(RuntimeDataField field)
        {
            RuntimeDataField copy = new RuntimeDataField();
            foreach (System.Reflection.PropertyInfo property in typeof(RuntimeDataField).GetProperties())
                if (property.CanWrite)
                    property.SetValue(copy, property.GetValue(field));
            copy.Values = (long[,])field.Values.Clone();
            return copy;
        }

        /// <summary>
        /// The classification values, each from the service runtime fields or the key figures and
        /// rated against its WarningLimit. G4to3, TEcuMax, TretMax, TsumpMax, RB2500, RB3000, RB90n2
        /// and the topography values need the class limits of their fields, which the runtime data
        /// do not carry; they stay not valid.
        /// </summary>
        private static void FillServiceClassification(DIWAServiceReportData data, DIWAKeyFigues keyFigures)
        {
            ServiceClassification c = data.ServiceClassification;
            ServiceRuntimeData runtime = data.ServiceRuntimeData;
            bool access = data.SecurityShowRuntimeData;
            foreach (System.Reflection.PropertyInfo property in typeof(ServiceClassification).GetProperties())
            {
                ServiceClassificationValue value = property.GetValue(c) as ServiceClassificationValue;
                if (value != null)
                    value.AccessPermitted = access;
            }
            c.SORTclassification.AccessPermitted = access;
            c.LORCalcSpeedLimit = LORSpeedLimit;
            c.LORCalcTorqueLimit = LORTorqueLimit;

            DIWAKeyFiguresE300 figures = keyFigures != null && keyFigures.DataIsValid ? keyFigures.E300keyData : new DIWAKeyFiguresE300();
            c.ShowFuelCharts = figures.TotalFuelConsumption.FormatedValue != "n.a.";

            if (figures.AverageSpeedForwardEngaged.FormatedValue != "n.a.")
            {
                double sortSpeed = figures.AverageSpeedForwardEngaged.RawValue;
                c.SORTclassification.DataIsValid = true;
                c.SORTclassification.SortCycle = sortSpeed < SortHeavyUrbanLimit ? SortZyklus.HeavyUrban
                    : sortSpeed < SortLightUrbanLimit ? SortZyklus.LightUrban
                    : sortSpeed < SortSubUrbanLimit ? SortZyklus.SubUrban : SortZyklus.InterCity;
            }
            if (figures.AverageTemperatureTransOil.FormatedValue != "n.a.")
                Rate(c.T100Value, figures.AverageTemperatureTransOil.RawValue, "°C", T100WarningLimit);
            if (figures.AverageTemperatureRetOil.FormatedValue != "n.a.")
                Rate(c.TretValue, figures.AverageTemperatureRetOil.RawValue, "°C", TretWarningLimit);
            if (figures.RetOilAgingIndex.FormatedValue != "n.a.")
                Rate(c.OilAgingIndex, figures.RetOilAgingIndex.RawValue, "%", OilAgingWarningLimit);

            // mean accelerator pedal position: the classes split 0-100 % evenly, each counted at its middle
            RuntimeDataField pedal = runtime.TimeSlicesDrivePedalPosition;
            if (pedal.DataIsValid && pedal.Values.GetLength(0) > 0)
            {
                int classes = pedal.Values.GetLength(0);
                double sum = 0, weighted = 0;
                for (int x = 0; x < classes; x++)
                    for (int y = 0; y < pedal.Values.GetLength(1); y++)
                    {
                        sum += pedal.Values[x, y];
                        weighted += pedal.Values[x, y] * (x + 0.5) * 100.0 / classes;
                    }
                if (sum > 0)
                    Rate(c.APPX, weighted / sum, "%", APPXWarningLimit);
            }

            // LOR: part of the time in the torque classes from the torque limit up and the speed
            // classes up to the speed limit, per gear and over the four gears
            RuntimeDataField[] gears = { runtime.TimeSlicesM1n1Classes_1gear, runtime.TimeSlicesM1n1Classes_2gear, runtime.TimeSlicesM1n1Classes_3gear, runtime.TimeSlicesM1n1Classes_4gear };
            ServiceClassificationValue[] lorGears = { c.LOR_G1, c.LOR_G2, c.LOR_G3, c.LOR_G4 };
            double lorAll = 0, timeAll = 0;
            for (int g = 0; g < 4; g++)
            {
                RuntimeDataField field = gears[g];
                if (!field.DataIsValid)
                    continue;
                double lor = 0, time = 0;
                for (int x = 0; x < field.Values.GetLength(0); x++)
                    for (int y = 0; y < field.Values.GetLength(1); y++)
                    {
                        time += field.Values[x, y];
                        if (x >= (int)LORTorqueLimit && y <= (int)LORSpeedLimit)
                            lor += field.Values[x, y];
                    }
                if (time > 0)
                    Rate(lorGears[g], 100.0 * lor / time, "%", LORWarningLimit);
                lorAll += lor;
                timeAll += time;
            }
            if (timeAll > 0)
                Rate(c.LOR, 100.0 * lorAll / timeAll, "%", LORWarningLimit);

            // speed profile: the part of the fourth-gear time per speed class (the fourth column,
            // or all columns when the field has fewer) and the class by which 90 % are reached
            RuntimeDataField speed = runtime.SpeedProfil;
            if (speed.DataIsValid && speed.Values.GetLength(0) > 0 && speed.Values.GetLength(1) > 0)
            {
                int classes = speed.Values.GetLength(0);
                double[] curve = new double[classes];
                string[] legend = new string[classes];
                double total = 0;
                for (int x = 0; x < classes; x++)
                {
                    for (int y = 0; y < speed.Values.GetLength(1); y++)
                        if (speed.Values.GetLength(1) < 4 || y == 3)
                            curve[x] += speed.Values[x, y];
                    total += curve[x];
                    legend[x] = (x + 1).ToString();
                }
                if (total > 0)
                {
                    double cumulated = 0;
                    int ninety = classes - 1;
                    for (int x = 0; x < classes; x++)
                    {
                        curve[x] = 100.0 * curve[x] / total;
                        cumulated += curve[x];
                        if (cumulated >= SpeedProfilWarningLimit && ninety == classes - 1)
                            ninety = x;
                    }
                    c.SpeedProfilRating.SpeedCurve = curve;
                    c.SpeedProfilRating.FourthGearLegend = legend;
                    c.SpeedProfilRating.NinetyPercentValue = ninety;
                    c.SpeedProfilRating.Value = ninety + 1;
                    c.SpeedProfilRating.WarningLimit = SpeedProfilWarningLimit;
                    c.SpeedProfilRating.ValueState = STATE.OK;
                    c.SpeedProfilRating.DataIsValid = true;
                }
            }
        }

        private static void Rate(ServiceClassificationValue value, double result, string unit, double warningLimit)
        {
            value.Value = result;
            value.Unit = unit;
            value.WarningLimit = warningLimit;
            value.ValueState = result > warningLimit ? STATE.WARNING : STATE.OK;
            value.DataIsValid = true;
        }

        /// <summary>What the signed-in user may see of the service report.</summary>
        private static void SetSecurity(DIWAServiceReportData data)
        {
            SecurityManager security = new SecurityManager();
            data.SecurityShowKeyDataData = security.AccessReportingService(ALADINReportingService.ShowServiceKeydata);
            data.SecurityShowRuntimeData = security.AccessReportingService(ALADINReportingService.ShowServiceRuntime);
            data.SecurityShowAdaptionDataData = security.AccessReportingService(ALADINReportingService.ServiceReportingAdaption);
            data.SecurityShowSpecificParametersTable = security.AccessReportingService(ALADINReportingService.ShowServicedata);
            data.SecurityShowSpecificParametersTrafficLights = security.AccessReportingService(ALADINReportingService.DiagnosisReport_TrafficLights);
        }

        /// <summary>
        /// The security flags and the states of the vehicle list: AdaptionState from the adaption
        /// analysis' status, VehicleState the worst rating of the valid classification values,
        /// SpecificState OK when the specific-parameter configuration was read. The family
        /// overloads call it last.
        /// </summary>
        private static void FillServiceReportStates(DIWAServiceReportData data)
        {
            SetSecurity(data);

            DIWAAdaptionStatus adaption = DIWAAdaptionStatus.NotAvailable;
            if (data.AdaptionData is DIWAAdaptionAnalysis)
                adaption = ((DIWAAdaptionAnalysis)data.AdaptionData).DataIsValid ? ((DIWAAdaptionAnalysis)data.AdaptionData).Status : adaption;
            else if (data.AdaptionData is DIWA5HybridAdaptionAnalysis)
                adaption = ((DIWA5HybridAdaptionAnalysis)data.AdaptionData).DataIsValid ? ((DIWA5HybridAdaptionAnalysis)data.AdaptionData).Status : adaption;
            data.AdaptionState = adaption == DIWAAdaptionStatus.Error ? DIWAServiceReportDataState.Error
                : adaption == DIWAAdaptionStatus.Warning ? DIWAServiceReportDataState.Warning
                : adaption == DIWAAdaptionStatus.OK ? DIWAServiceReportDataState.SERVICE_REPORT_STATE_OK
                : DIWAServiceReportDataState.SERVICE_REPORT_STATE_NOT_AVAILABLE;

            DIWAServiceReportDataState vehicle = DIWAServiceReportDataState.SERVICE_REPORT_STATE_NOT_AVAILABLE;
            foreach (System.Reflection.PropertyInfo property in typeof(ServiceClassification).GetProperties())
            {
                ServiceClassificationValue value = property.GetValue(data.ServiceClassification) as ServiceClassificationValue;
                if (value == null || !value.DataIsValid)
                    continue;
                DIWAServiceReportDataState state = value.ValueState == STATE.ERROR ? DIWAServiceReportDataState.Error
                    : value.ValueState == STATE.WARNING ? DIWAServiceReportDataState.Warning
                    : DIWAServiceReportDataState.SERVICE_REPORT_STATE_OK;
                if (state > vehicle)
                    vehicle = state;
            }
            data.VehicleState = vehicle;

            data.SpecificState = data.ServiceReportSPConfiguration.DataIsValid
                ? DIWAServiceReportDataState.SERVICE_REPORT_STATE_OK : DIWAServiceReportDataState.SERVICE_REPORT_STATE_NOT_AVAILABLE;
        }

        /// <summary>
        /// Counts the entries of the current event memory by priority, grouped as the event memory
        /// pages group them: 1 and 2 errors, 3 and 4 faults, 5, 6 and 8 notes, 7 early warnings.
        /// The state is Error with current errors, Warning with current faults or early warnings
        /// only, else OK.
        /// </summary>
        private static void FillServiceReportEventMem(DIWAServiceReportData data, IEnumerable<int> priorities)
        {
            int errors = 0, faults = 0, notes = 0, earlyWarnings = 0, events = 0;
            foreach (int priority in priorities)
            {
                switch (priority)
                {
                    case 1: case 2: errors++; events++; break;
                    case 3: case 4: faults++; events++; break;
                    case 5: case 6: case 8: notes++; events++; break;
                    case 7: earlyWarnings++; events++; break;
                }
            }

            data.ServiceReportEventMem.NrOfCurrentErrors = errors;
            data.ServiceReportEventMem.NrOfCurrentFaults = faults;
            data.ServiceReportEventMem.NrOfCurrentNotes = notes;
            data.ServiceReportEventMem.NrOfCurrentEarlyWarnings = earlyWarnings;
            data.ServiceReportEventMem.NrOfCurrentEvents = events;
            data.ServiceReportEventMem.DataIsValid = true;

            if (errors > 0)
                data.EventMemState = DIWAServiceReportDataState.Error;
            else if (faults > 0 || earlyWarnings > 0)
                data.EventMemState = DIWAServiceReportDataState.Warning;
            else
                data.EventMemState = DIWAServiceReportDataState.SERVICE_REPORT_STATE_OK;
        }

        /// <summary>The priorities (column 5) of the rows of a DIWA3 E310 / DIWA5 event table.</summary>
        private static IEnumerable<int> EventPriorities(uint[,] events)
        {
            if (events == null || events.GetLength(1) <= 5)
                yield break;
            for (int i = 0; i < events.GetLength(0); i++)
                yield return (int)events[i, 5];
        }
    }
}
