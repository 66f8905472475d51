/*
 * Holds the key figures that KeyFigureManager.GetDIWAKeyFigures derives from runtime data, as
 * plain containers with no logic of their own. Each figure is a DIWAKeyFigure whose defaults mean
 * "not computed"; KeyFigureManager.Set overwrites them only with a finite value. GetDIWAKeyFigures
 * fills only E300keyData and copies its DataIsValid to the outer DataIsValid. The E300 flag turns
 * true only once a totals field with at least 26 rows was read, so header figures can be set while
 * both flags stay false. Every figure object is created with its owner, so readers need no null
 * checks.
 */
namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    /// <summary>
    /// The key figures of a transmission's runtime data: E300keyData for the units whose
    /// runtime data has the header and totals fields, E200keyData for the E200 recordings.
    /// </summary>
    public class DIWAKeyFigues
    {
        /// <summary>Whether any key figures could be computed.</summary>
        public bool DataIsValid { get; set; }

        /// <summary>
        /// Never null, so a report can read it even when nothing was computed and then finds "n.a."
        /// in each figure.
        /// </summary>
        public DIWAKeyFiguresE300 E300keyData { get; set; } = new DIWAKeyFiguresE300();

        /// <summary>
        /// Created empty like E300keyData; GetDIWAKeyFigures writes nothing into it, so its
        /// DataIsValid stays false after that call.
        /// </summary>
        public DIWAKeyFiguresE200 E200keyData { get; set; } = new DIWAKeyFiguresE200();
    }

    /// <summary>One key figure: its value and the value formatted for the report with its unit.</summary>
    public class DIWAKeyFigure
    {
        /// <summary>
        /// Left at 0 when the figure is not set, so compare FormatedValue with "n.a." rather than
        /// RawValue with 0 to tell a real zero from a missing value.
        /// </summary>
        public double RawValue { get; set; }

        /// <summary>
        /// Set writes value.ToString(format) in the current culture, e.g. 12.34 with "N1" gives
        /// "12.3" under an English culture.
        /// </summary>
        public string FormatedValue { get; set; } = "n.a.";

        /// <summary>
        /// Stays empty for counts, ratios and header values, because Set is given no unit for them.
        /// </summary>
        public string FormatedUnit { get; set; } = "";
    }

    /// <summary>Key figures of units with header and totals runtime fields.</summary>
    public class DIWAKeyFiguresE300
    {
        /// <summary>
        /// Set true by GetDIWAKeyFigures only when the totals field is valid and has at least 26
        /// rows; a valid header alone leaves it false.
        /// </summary>
        public bool DataIsValid { get; set; }

        /// <summary>Version of the runtime data layout (from the header field).</summary>
        public int RuntimeVersion { get; set; }

        /// <summary>
        /// Totals row 0 in hours, e.g. 7200 s gives "2" h with "N0".
        /// </summary>
        public DIWAKeyFigure TotalTime { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure TotalMileage { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Distance of gears 1-4 in km over total hours: 100000 m in 7200 s gives 100 km / 2 h =
        /// "50.0" km/h.
        /// </summary>
        public DIWAKeyFigure AverageSpeedWithStops { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// The same distance over the drive time in gears 1-4 only, so standstill time is left out.
        /// </summary>
        public DIWAKeyFigure AverageSpeedWithoutStops { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Filled only when the totals field has at least 38 rows; row 32 in km over row 31 in
        /// hours.
        /// </summary>
        public DIWAKeyFigure AverageSpeedForwardEngaged { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Drive seconds divided by standstill row 1, without unit; 3600 s against 1200 s gives
        /// "3.00". Stays "n.a." when standstill time is zero.
        /// </summary>
        public DIWAKeyFigure RatioDriveToStandstillTime { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Share of gear 1 in the summed drive time of gears 1-4, so the four parts add up to 100 %
        /// before rounding.
        /// </summary>
        public DIWAKeyFigure PartOfDriveTime1Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure PartOfDriveTime2Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure PartOfDriveTime3Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure PartOfDriveTime4Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure Mileage1Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure Mileage2Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure Mileage3Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure Mileage4Gear { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Sum of the shifts 1-2, 2-3 and 3-4 from rows 10, 11 and 24.
        /// </summary>
        public DIWAKeyFigure NumOfGearShifts { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfGearShifts1_2 { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfGearShifts2_3 { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfGearShifts3_4 { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfGearShiftsPerHour { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Shifts per km; 250 shifts over 100 km give "2.50".
        /// </summary>
        public DIWAKeyFigure NumOfShiftingsPerKm { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfStopsPerKm { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfBrakingsPerKm { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure RatioBrakeTimeToDriveTime { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Retarder braking time as a share of all braking time (row 28 over row 27), not of drive
        /// time.
        /// </summary>
        public DIWAKeyFigure PartOfRetarderBraking { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure RatioCruiseTimeToDriveTime { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure RatioLoadTimeToDriveTime { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure BlockedBrakePoint { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Row 34 in ml divided by 1000, e.g. 250000 ml gives "250" l.
        /// </summary>
        public DIWAKeyFigure TotalFuelConsumption { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Row 35, summed over the total time, divided by total time row 0, giving a mean in °C.
        /// </summary>
        public DIWAKeyFigure AverageTemperatureTransOil { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Divided by retarder braking time row 28, so it stays "n.a." when the retarder was never
        /// used.
        /// </summary>
        public DIWAKeyFigure AverageTemperatureRetOil { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Row 37 in 0.01 % steps divided by 100, e.g. 1234 gives "12.34" %.
        /// </summary>
        public DIWAKeyFigure RetOilAgingIndex { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Header figures hold the raw row values formatted with "0" and no unit; each is set only
        /// when the header has that row.
        /// </summary>
        public DIWAKeyFigure HeaderParameterVersionTyp { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterStartAddress { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterNumOfOperationCycles { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterNumOfOperationCyclesHidden { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterReasonsForNoConsistence { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterReasonsForNoCumulation { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterTimeSlicesOfConsistence { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterTimeSlicesOfNoCumulation { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterDynamicTireRadius { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterAxisCorrectionValue { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterCorrectionGearTransmissionRatio { get; set; } = new DIWAKeyFigure();
    }

    /// <summary>Key figures of the E200 recordings.</summary>
    public class DIWAKeyFiguresE200
    {
        /// <summary>
        /// GetDIWAKeyFigures never sets this flag or any figure of this class.
        /// </summary>
        public bool DataIsValid { get; set; }

        public DIWAKeyFigure TotalTime { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure TotalMileage { get; set; } = new DIWAKeyFigure();
        /// <summary>
        /// Present only here, beside the averages with and without stops; GetDIWAKeyFigures does
        /// not fill it.
        /// </summary>
        public DIWAKeyFigure AverageSpeed { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure AverageSpeedWithStops { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure AverageSpeedWithoutStops { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure AverageTemperatureTransOil { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure RatioDriveToStandstillTime { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure PartOfDriveTime1Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure PartOfDriveTime2Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure PartOfDriveTime3Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure PartOfDriveTime4Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure Mileage1Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure Mileage2Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure Mileage3Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure Mileage4Gear { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfGearShifts { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfGearShifts1_2 { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfGearShifts2_3 { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfGearShifts3_4 { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfGearShiftsPerHour { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfShiftingsPerKm { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfStopsPerKm { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure NumOfBrakingsPerKm { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterDynamicTireRadius { get; set; } = new DIWAKeyFigure();
        public DIWAKeyFigure HeaderParameterAxisCorrectionValue { get; set; } = new DIWAKeyFigure();
    }
}
