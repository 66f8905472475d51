using System;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.DrivingAnalysing
{
    /// <summary>
    /// The driving analysis of two periods (each between two read-outs of a unit: A to B and
    /// C to D), their difference (second minus first) and the yearly saving worked out from the
    /// fuel figures. Built by DIWADrivingReportManager.
    /// </summary>
    public class DIWADrivingReportData
    {
        /// <summary>Whether at least one period could be analysed.</summary>
        public bool DataIsValid { get; set; }

        public DIWADrivingData FirstDrive { get; set; } = new DIWADrivingData();
        public DIWADrivingData SecondDrive { get; set; } = new DIWADrivingData();
        public DIWADrivingData DeltaDrive { get; set; } = new DIWADrivingData();

        /// <summary>Saving per year in euro from the units' fuel counters, or Constants.dNotAvailable.</summary>
        public double CalculatedSavingsPerYear { get; set; }
        /// <summary>The same in the second currency (SecondCurrencyUnit), or Constants.dNotAvailable.</summary>
        public double CalculatedSavingsPerYearSecondCurrency { get; set; }
        /// <summary>Saving per year in euro from the measured consumptions, or Constants.dNotAvailable.</summary>
        public double CalculatedSavingsPerYearUserData { get; set; }
        /// <summary>The same in the second currency, or Constants.dNotAvailable.</summary>
        public double CalculatedSavingsPerYearUserDataSecondCurrency { get; set; }
        public string SecondCurrencyUnit { get; set; } = "";

        // header of the four read-outs (A and B: first period, C and D: second period)
        public bool FileAavailable { get; set; }
        public bool FileBavailable { get; set; }
        public bool FileCavailable { get; set; }
        public bool FileDavailable { get; set; }
        public string MileageA { get; set; } = "";
        public string MileageB { get; set; } = "";
        public string MileageC { get; set; } = "";
        public string MileageD { get; set; } = "";
        public DateTime DateTimeA { get; set; }
        public DateTime DateTimeB { get; set; }
        public DateTime DateTimeC { get; set; }
        public DateTime DateTimeD { get; set; }
        public string UserA { get; set; } = "";
        public string UserB { get; set; } = "";
        public string UserC { get; set; } = "";
        public string UserD { get; set; } = "";
        public string SoftwareA { get; set; } = "";
        public string SoftwareB { get; set; } = "";
        public string SoftwareC { get; set; } = "";
        public string SoftwareD { get; set; } = "";
        public string DatasetA { get; set; } = "";
        public string DatasetB { get; set; } = "";
        public string DatasetC { get; set; } = "";
        public string DatasetD { get; set; } = "";
        public string PathECUFileA { get; set; } = "";
        public string PathECUFileB { get; set; } = "";
        public string PathECUFileC { get; set; } = "";
        public string PathECUFileD { get; set; } = "";
        public string FilenameECUFileA { get; set; } = "";
        public string FilenameECUFileB { get; set; } = "";
        public string FilenameECUFileC { get; set; } = "";
        public string FilenameECUFileD { get; set; } = "";
    }

    /// <summary>One period (or the difference of the two).</summary>
    public class DIWADrivingData
    {
        public DIWADrivingKeyData KeyData { get; set; } = new DIWADrivingKeyData();
        public DIWADrivingRuntimeData RuntimeData { get; set; } = new DIWADrivingRuntimeData();
        /// <summary>Mean accelerator pedal position [%].</summary>
        public DIWADrivingAPPXValue APPXValue { get; set; } = new DIWADrivingAPPXValue();
        /// <summary>Kilometres driven per litre of fuel, or Constants.dNotAvailable.</summary>
        public double ProfitableFactor { get; set; }
    }

    /// <summary>Key figures of a period.</summary>
    public class DIWADrivingKeyData
    {
        public bool DataIsValid { get; set; }
        public DIWADrivingValue TotalTime { get; set; } = new DIWADrivingValue();
        public DIWADrivingValue TotalMileage { get; set; } = new DIWADrivingValue();
        public DIWADrivingValue AverageSpeedWithStops { get; set; } = new DIWADrivingValue();
        public DIWADrivingValue NumOfStopsPerKm { get; set; } = new DIWADrivingValue();
        public DIWADrivingValue NumberOfStops { get; set; } = new DIWADrivingValue();
        public DIWADrivingValue RatioDriveToStandstillTime { get; set; } = new DIWADrivingValue();
        public DIWADrivingValue RatioCruiseTimeToDriveTime { get; set; } = new DIWADrivingValue();
        /// <summary>Consumption from the unit's fuel counter [l/100km].</summary>
        public DIWADrivingValue FuelConsumptiomPer_100km { get; set; } = new DIWADrivingValue();
        /// <summary>Consumption measured by the user [l/100km].</summary>
        public DIWADrivingValue FuelConsumptiomPer_100kmUserData { get; set; } = new DIWADrivingValue();
    }

    /// <summary>One figure: its value and the value formatted for the page with its unit.</summary>
    public class DIWADrivingValue
    {
        public bool DataIsValid { get; set; }
        public double ScaledValue { get; set; }
        public string FormatedValue { get; set; } = "n.a.";
        public string FormatedUnit { get; set; } = "";
    }

    public class DIWADrivingAPPXValue
    {
        public bool DataIsValid { get; set; }
        public double Value { get; set; }
    }

    /// <summary>
    /// The distributions of a period (counts of the second read-out minus the first). Fields that
    /// the units do not have stay empty with DataIsValid false.
    /// </summary>
    public class DIWADrivingRuntimeData
    {
        public bool DataIsValid { get; set; }
        public RuntimeDataField TimeSlicesDrivePedalPosition { get; set; } = new RuntimeDataField();
        public RuntimeDataField TimeSlicesBrakePedalPositions { get; set; } = new RuntimeDataField();
        public RuntimeDataField TimeSlicesBrakeHandLeaverPositions { get; set; } = new RuntimeDataField();
        public RuntimeDataField FrequencyOfM2overN2DuringBraking { get; set; } = new RuntimeDataField();
        public RuntimeDataField SpeedProfil { get; set; } = new RuntimeDataField();
    }
}
