/*
 * Plain data holders for a unit's service report, which ServiceReportManager fills and the report
 * pages read. ServiceReportKeyData holds one ServiceReportKeyValue per key figure,
 * ServiceClassification holds one ServiceClassificationValue per rating plus the speed profile and
 * SORT results, and ServiceRuntimeData holds one RuntimeDataField per runtime page field. Every
 * constructor creates its nested objects and sets empty strings or arrays. A report whose source
 * data are missing therefore still has a full object tree, with DataIsValid false instead of null
 * references. Consumers check DataIsValid, and AccessPermitted where present, before showing a
 * value.
 */
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport.SubClasses
{
    /// <summary>One key figure: raw and scaled value and its formatted text and unit.</summary>
    public class ServiceReportKeyValue
    {
        /// <summary>
        /// The empty strings matter because the fill code writes the text fields only for valid
        /// figures; a figure that is null or "n.a." leaves an empty value and unit rather than
        /// null.
        /// </summary>
        public ServiceReportKeyValue()
        {
            FormatedValue = "";
            FormatedUnit = "";
        }

        /// <summary>
        /// Unless this is true, the other properties keep their defaults of 0 and empty text.
        /// </summary>
        public bool DataIsValid { get; set; }
        public double RawValue { get; set; }
        /// <summary>
        /// The fill code sets this equal to RawValue, with no scaling applied.
        /// </summary>
        public double ScaledValue { get; set; }
        public string FormatedValue { get; set; }
        public string FormatedUnit { get; set; }
    }

    /// <summary>The key figures of a unit.</summary>
    public class ServiceReportKeyData
    {
        /// <summary>
        /// When the key figures are missing or not valid, the fill code assigns nothing, so each
        /// entry stays the non-valid empty value created here.
        /// </summary>
        public ServiceReportKeyData()
        {
            RuntimeVersion = "";
            TotalMileage = new ServiceReportKeyValue();
            TotalTime = new ServiceReportKeyValue();
            AverageSpeedSORT = new ServiceReportKeyValue();
            AverageSpeedWithStops = new ServiceReportKeyValue();
            AverageSpeedWithoutStops = new ServiceReportKeyValue();
            AverageTemperatureRetOil = new ServiceReportKeyValue();
            AverageTemperatureTrmsOil = new ServiceReportKeyValue();
            AxisCorrectionValue = new ServiceReportKeyValue();
            DynamicTireRadius = new ServiceReportKeyValue();
            Festbremspunkt = new ServiceReportKeyValue();
            // Derived rather than copied: total fuel times 100 over total mileage, so 3500 l over
            // 10000 km gives 35.0. It stays the default when either figure is "n.a." or the
            // mileage is 0.
            FuelConsumptiomPer_100km = new ServiceReportKeyValue();
            NumOfBrakingsPerKm = new ServiceReportKeyValue();
            NumOfGearShiftsPerHour = new ServiceReportKeyValue();
            NumOfShiftingsPerKm = new ServiceReportKeyValue();
            NumOfStopsPerKm = new ServiceReportKeyValue();
            PartOfDriveTime1Gear_pm = new ServiceReportKeyValue();
            PartOfDriveTime2Gear_pm = new ServiceReportKeyValue();
            PartOfDriveTime3Gear_pm = new ServiceReportKeyValue();
            PartOfDriveTime4Gear_pm = new ServiceReportKeyValue();
            RatioDriveToStandstillTime = new ServiceReportKeyValue();
        }

        public string RuntimeVersion { get; set; }
        public ServiceReportKeyValue TotalMileage { get; set; }
        public ServiceReportKeyValue TotalTime { get; set; }
        public ServiceReportKeyValue AverageSpeedSORT { get; set; }
        public ServiceReportKeyValue AverageSpeedWithStops { get; set; }
        public ServiceReportKeyValue AverageSpeedWithoutStops { get; set; }
        public ServiceReportKeyValue AverageTemperatureRetOil { get; set; }
        public ServiceReportKeyValue AverageTemperatureTrmsOil { get; set; }
        public ServiceReportKeyValue AxisCorrectionValue { get; set; }
        public ServiceReportKeyValue DynamicTireRadius { get; set; }
        public ServiceReportKeyValue Festbremspunkt { get; set; }
        public ServiceReportKeyValue FuelConsumptiomPer_100km { get; set; }
        public ServiceReportKeyValue NumOfBrakingsPerKm { get; set; }
        public ServiceReportKeyValue NumOfGearShiftsPerHour { get; set; }
        public ServiceReportKeyValue NumOfShiftingsPerKm { get; set; }
        public ServiceReportKeyValue NumOfStopsPerKm { get; set; }
        public ServiceReportKeyValue PartOfDriveTime1Gear_pm { get; set; }
        public ServiceReportKeyValue PartOfDriveTime2Gear_pm { get; set; }
        public ServiceReportKeyValue PartOfDriveTime3Gear_pm { get; set; }
        public ServiceReportKeyValue PartOfDriveTime4Gear_pm { get; set; }
        public ServiceReportKeyValue RatioDriveToStandstillTime { get; set; }
    }

    /// <summary>One classification value rated against its warning limit.</summary>
    public class ServiceClassificationValue
    {
        /// <summary>
        /// UNDEFINED remains until Rate sets OK or WARNING. The vehicle state ignores values that
        /// are not valid, so an unrated value never raises it.
        /// </summary>
        public ServiceClassificationValue()
        {
            Unit = "";
            ValueState = STATE.UNDEFINED;
        }

        /// <summary>
        /// Set on every classification value from the runtime-data permission, whether or not the
        /// value itself is valid.
        /// </summary>
        public bool AccessPermitted { get; set; }
        public bool DataIsValid { get; set; }
        /// <summary>
        /// Rate gives WARNING only when Value is strictly above WarningLimit. For example, a mean
        /// transmission oil temperature of exactly 100.0 °C against the limit 100.0 stays OK.
        /// </summary>
        public double Value { get; set; }
        public string Unit { get; set; }
        public double WarningLimit { get; set; }
        public STATE ValueState { get; set; }
        /// <summary>a temperature jump was found in the recorded classes</summary>
        public bool TJumpDetected { get; set; }
    }

    /// <summary>Speed profile rating: the fourth-gear speed curve and the class that holds 90 %.</summary>
    public class SpeedProfilRating : ServiceClassificationValue
    {
        /// <summary>
        /// Zero-length arrays let a rating without speed data be drawn as an empty curve instead of
        /// failing on null.
        /// </summary>
        public SpeedProfilRating()
        {
            FourthGearLegend = new string[0];
            SpeedCurve = new double[0];
        }

        public string[] FourthGearLegend { get; set; }
        /// <summary>
        /// Percent of the fourth-gear time per speed class, summing to 100. Class times 10, 30, 50
        /// and 10 give a running total of 10, 40 and then 90 at index 2, so NinetyPercentValue is 2
        /// and Value is 3.
        /// </summary>
        public double[] SpeedCurve { get; set; }
        /// <summary>index into FourthGearLegend</summary>
        public int NinetyPercentValue { get; set; }
    }

    /// <summary>
    /// Not a ServiceClassificationValue, so the reflection loops over ServiceClassification skip
    /// it. Its AccessPermitted is therefore set separately, and its cycle never affects the vehicle
    /// state.
    /// </summary>
    public class SORTclassification
    {
        public bool AccessPermitted { get; set; }
        public bool DataIsValid { get; set; }
        /// <summary>
        /// Read only when DataIsValid. For an average speed of 18 km/h with forward gear engaged,
        /// 18 is not below 15 but is below 22, so the cycle is LightUrban.
        /// </summary>
        public SortZyklus SortCycle { get; set; }
    }

    /// <summary>The classification values of a unit.</summary>
    public class ServiceClassification
    {
        /// <summary>
        /// Reflection in the fill code visits every property and acts only on those that cast to
        /// ServiceClassificationValue. SpeedProfilRating derives from it and is included; values
        /// the fill leaves untouched stay not valid.
        /// </summary>
        public ServiceClassification()
        {
            APPX = new ServiceClassificationValue();
            G4to3 = new ServiceClassificationValue();
            LOR = new ServiceClassificationValue();
            LOR_G1 = new ServiceClassificationValue();
            LOR_G2 = new ServiceClassificationValue();
            LOR_G3 = new ServiceClassificationValue();
            LOR_G4 = new ServiceClassificationValue();
            OilAgingIndex = new ServiceClassificationValue();
            RB2500 = new ServiceClassificationValue();
            RB3000 = new ServiceClassificationValue();
            RB90n2 = new ServiceClassificationValue();
            T100Value = new ServiceClassificationValue();
            TEcuMax = new ServiceClassificationValue();
            TopographieAverage = new ServiceClassificationValue();
            TopographieMaxDownhill = new ServiceClassificationValue();
            TopographieMaxUphill = new ServiceClassificationValue();
            TretMax = new ServiceClassificationValue();
            TretValue = new ServiceClassificationValue();
            TsumpMax = new ServiceClassificationValue();
            SpeedProfilRating = new SpeedProfilRating();
            SORTclassification = new SORTclassification();
        }

        /// <summary>
        /// The fill code casts these to int and uses them as class indices. LOR counts the torque
        /// classes from the torque index up and the speed classes up to the speed index.
        /// </summary>
        public ZenririxDiagnosticToolsSetting.ClassificationSpeedLOR LORCalcSpeedLimit { get; set; }
        public ZenririxDiagnosticToolsSetting.ClassificationTorqueLOR LORCalcTorqueLimit { get; set; }
        /// <summary>the fuel diagrams are shown (the unit records fuel consumption)</summary>
        public bool ShowFuelCharts { get; set; }
        public ServiceClassificationValue APPX { get; set; }
        public ServiceClassificationValue G4to3 { get; set; }
        public ServiceClassificationValue LOR { get; set; }
        public ServiceClassificationValue LOR_G1 { get; set; }
        public ServiceClassificationValue LOR_G2 { get; set; }
        public ServiceClassificationValue LOR_G3 { get; set; }
        public ServiceClassificationValue LOR_G4 { get; set; }
        public ServiceClassificationValue OilAgingIndex { get; set; }
        public ServiceClassificationValue RB2500 { get; set; }
        public ServiceClassificationValue RB3000 { get; set; }
        public ServiceClassificationValue RB90n2 { get; set; }
        public ServiceClassificationValue T100Value { get; set; }
        public ServiceClassificationValue TEcuMax { get; set; }
        public ServiceClassificationValue TopographieAverage { get; set; }
        public ServiceClassificationValue TopographieMaxDownhill { get; set; }
        public ServiceClassificationValue TopographieMaxUphill { get; set; }
        public ServiceClassificationValue TretMax { get; set; }
        public ServiceClassificationValue TretValue { get; set; }
        public ServiceClassificationValue TsumpMax { get; set; }
        public SpeedProfilRating SpeedProfilRating { get; set; }
        public SORTclassification SORTclassification { get; set; }
    }

    /// <summary>
    /// The runtime fields of a unit that the service pages show. A field the unit does not have
    /// is an empty field (DataIsValid false); ServiceReportManager fills them by ID.
    /// </summary>
    public class ServiceRuntimeData
    {
        /// <summary>
        /// Each public property gets its own new empty field. This works only while every property
        /// is a RuntimeDataField; a property of another type would make SetValue throw.
        /// </summary>
        public ServiceRuntimeData()
        {
            foreach (System.Reflection.PropertyInfo property in typeof(ServiceRuntimeData).GetProperties())
                property.SetValue(this, new RuntimeDataField());
        }

        public RuntimeDataField DriveAndStandstillClasses { get; set; }
        public RuntimeDataField FrequencyInN2classInTopographie { get; set; }
        public RuntimeDataField FrequencyInN2classUponRetarderBrakingStart { get; set; }
        public RuntimeDataField FrequencyStoptimesInDriveSections { get; set; }
        public RuntimeDataField FrequencyStoptimesInRunOut { get; set; }
        public RuntimeDataField ReasonsNoANS { get; set; }
        public RuntimeDataField ReasonsNoRetarder { get; set; }
        public RuntimeDataField RotationClassAtBrakingStart { get; set; }
        public RuntimeDataField SpeedProfil { get; set; }
        public RuntimeDataField TemperatureClassECU { get; set; }
        public RuntimeDataField TemperatureClassRetarderOil { get; set; }
        public RuntimeDataField TemperatureClassTransmissionOil { get; set; }
        public RuntimeDataField TimeSlicesBrakePedalPositions { get; set; }
        public RuntimeDataField TimeSlicesDrivePedalPosition { get; set; }
        public RuntimeDataField TimeSlicesGearRangeSelectorPosition { get; set; }
        public RuntimeDataField TimeSlicesHandLeaverPosition { get; set; }
        public RuntimeDataField TimeSlicesM1n1Classes_1gear { get; set; }
        public RuntimeDataField TimeSlicesM1n1Classes_2gear { get; set; }
        public RuntimeDataField TimeSlicesM1n1Classes_3gear { get; set; }
        public RuntimeDataField TimeSlicesM1n1Classes_4gear { get; set; }
        public RuntimeDataField TimeSlicesSPConfig { get; set; }
        public RuntimeDataField TorquesAndSpeeds { get; set; }
    }

    /// <summary>Counts of the current event memory entries per priority class.</summary>
    public class ServiceReportEventMem
    {
        /// <summary>
        /// Events is the sum of the four counts. Priorities outside 1 to 8 go into no count, so
        /// priorities 1, 3, 7 and 9 give one error, one fault, one early warning and three events.
        /// </summary>
        public bool DataIsValid { get; set; }
        public int NrOfCurrentEvents { get; set; }
        public int NrOfCurrentErrors { get; set; }
        public int NrOfCurrentFaults { get; set; }
        public int NrOfCurrentNotes { get; set; }
        public int NrOfCurrentEarlyWarnings { get; set; }
    }

    /// <summary>The active specific-parameter set.</summary>
    public class ServiceReportSPConfiguration
    {
        /// <summary>
        /// The vehicle list's SpecificState is OK when this is true and not available otherwise.
        /// </summary>
        public bool DataIsValid { get; set; }
        public int ActiveSP { get; set; }
    }
}
