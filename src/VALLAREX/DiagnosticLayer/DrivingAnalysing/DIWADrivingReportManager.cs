/*
 * GetDrivingReportData turns four optional unit read-outs into a driving report. Read collects
 * each read-out's header and runtime fields; GetDrive subtracts the counters of a period's first
 * read-out from those of its second and derives key figures and distributions; GetDelta compares
 * the two periods; and GetSaving prices the consumption difference over a year. The family readers
 * are partial methods called from Read, and each fills the shared DriveReadout only when the
 * unit's object is exactly its type. Divide and Set together keep impossible ratios as "n.a."
 * instead of NaN or infinity, and the class holds no state between calls.
 */
using System;
using System.Collections.Generic;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.DrivingAnalysing
{
    /// <summary>
    /// Builds DIWADrivingReportData from four read-outs of units: the first period runs from
    /// read-out A to B, the second from C to D. A period's figures are the runtime counters of
    /// its second read-out minus those of its first. Each family reads its header and runtime
    /// fields in DIWADrivingReportManager.&lt;Family&gt;.cs.
    /// </summary>
    /// <remarks>
    /// Totals field (ID 7), Values[row, 0]: 0 total time [s], 1 standstill time [s], 2-5 drive
    /// time in gear 1-4 [s], 6-9 distance in gear 1-4 [m], 25 stops, 29 cruise time [s],
    /// 34 fuel [ml] (see KeyFigureManager). The distributions are the fields with the IDs that the
    /// driving page's chart settings name: 0x04 speed, 0x05 accelerator pedal position, 0x30 the
    /// electronic retarder relative power (braking lever) and 0x31 its distribution (brake pedal),
    /// 0x32 the retarder power in Nm (output torque over output speed while braking).
    /// </remarks>
    public partial class DIWADrivingReportManager
    {
        /// <summary>
        /// IDs looked up in each read-out's field dictionary; a field missing from either read-out
        /// of a period leaves its figure or distribution empty.
        /// </summary>
        private const int TotalsFieldID = 7;
        private const int SpeedProfilID = 0x04;
        private const int DrivePedalPositionID = 0x05;
        private const int BrakeHandLeaverPositionID = 0x30;
        private const int BrakePedalPositionID = 0x31;
        private const int M2overN2DuringBrakingID = 0x32;

        /// <summary>What the analysis reads from one read-out.</summary>
        private class DriveReadout
        {
            /// <summary>
            /// Set as soon as a unit is given, even when no family reader matches; Fields then
            /// stays null and the period gets no counter figures.
            /// </summary>
            public bool Available;
            public string Mileage = "";
            public DateTime DateTime;
            public string User = "";
            public string Software = "";
            public string Dataset = "";
            public string Path = "";
            public string Filename = "";
            /// <summary>
            /// Runtime fields by ID; null when the object is of no handled family or its runtime
            /// data are invalid.
            /// </summary>
            public Dictionary<int, RuntimeDataField> Fields;

            /// <summary>
            /// Called by a family reader: replaces the unit header set in Read with the file's own,
            /// turns null strings into empty ones so the page never sees null, and takes the fields
            /// as given, null included.
            /// </summary>
            public void Set(DateTime dateTime, string user, string software, string dataset, string path, string filename, Dictionary<int, RuntimeDataField> fields)
            {
                Available = true;
                DateTime = dateTime;
                User = user ?? "";
                Software = software ?? "";
                Dataset = dataset ?? "";
                Path = path ?? "";
                Filename = filename ?? "";
                Fields = fields;
            }
        }

        // one reader a family (DIWADrivingReportManager.<Family>.cs); each sets the read-out
        // when the unit's data is of its family and valid
        partial void ReadDIWA6_UDS(object ecuData, DriveReadout readout);
        partial void ReadDIWA5(object ecuData, DriveReadout readout);
        partial void ReadDIWA5H(object ecuData, DriveReadout readout);
        partial void ReadDIWA3_E310(object ecuData, DriveReadout readout);

        /// <summary>
        /// A null unit gives an unavailable read-out; a measured consumption (l/100km) counts only
        /// above zero; the savings need a positive price per litre and yearly mileage, and the
        /// second currency also needs a positive factor and a unit.
        /// </summary>
        public DIWADrivingReportData GetDrivingReportData(ECUFileData.ECUFileDataUpload.ECU ecuA, ECUFileData.ECUFileDataUpload.ECU ecuB,
            ECUFileData.ECUFileDataUpload.ECU ecuC, ECUFileData.ECUFileDataUpload.ECU ecuD,
            double fuelConsuptionDrive1, double fuelConsuptionDrive2, double costsPerLiter, double yearlyMileage,
            double currencyFactor, string currencyUnit)
        {
            DIWADrivingReportData data = new DIWADrivingReportData();
            // Each read-out is read on its own, so a missing B spoils only the first period while
            // C and D still give the second.
            DriveReadout a = Read(ecuA);
            DriveReadout b = Read(ecuB);
            DriveReadout c = Read(ecuC);
            DriveReadout d = Read(ecuD);

            data.FileAavailable = a.Available;
            data.MileageA = a.Mileage;
            data.DateTimeA = a.DateTime;
            data.UserA = a.User;
            data.SoftwareA = a.Software;
            data.DatasetA = a.Dataset;
            data.PathECUFileA = a.Path;
            data.FilenameECUFileA = a.Filename;

            data.FileBavailable = b.Available;
            data.MileageB = b.Mileage;
            data.DateTimeB = b.DateTime;
            data.UserB = b.User;
            data.SoftwareB = b.Software;
            data.DatasetB = b.Dataset;
            data.PathECUFileB = b.Path;
            data.FilenameECUFileB = b.Filename;

            data.FileCavailable = c.Available;
            data.MileageC = c.Mileage;
            data.DateTimeC = c.DateTime;
            data.UserC = c.User;
            data.SoftwareC = c.Software;
            data.DatasetC = c.Dataset;
            data.PathECUFileC = c.Path;
            data.FilenameECUFileC = c.Filename;

            data.FileDavailable = d.Available;
            data.MileageD = d.Mileage;
            data.DateTimeD = d.DateTime;
            data.UserD = d.User;
            data.SoftwareD = d.Software;
            data.DatasetD = d.Dataset;
            data.PathECUFileD = d.Path;
            data.FilenameECUFileD = d.Filename;

            // GetDelta must come after both periods because it reads their DataIsValid flags and
            // sentinel values.
            data.FirstDrive = GetDrive(a, b, fuelConsuptionDrive1);
            data.SecondDrive = GetDrive(c, d, fuelConsuptionDrive2);
            data.DeltaDrive = GetDelta(data.FirstDrive, data.SecondDrive);

            // saving per year: (first - second consumption) [l/100km] over the yearly mileage
            data.CalculatedSavingsPerYear = GetSaving(data.FirstDrive.KeyData.FuelConsumptiomPer_100km, data.SecondDrive.KeyData.FuelConsumptiomPer_100km, costsPerLiter, yearlyMileage);
            // Same formula on the measured consumptions; e.g. 32.0 and 29.5 l/100km, 120000 km a
            // year and 1.50 per litre give (32.0 - 29.5) * 1200 * 1.50 = 4500, and a higher second
            // consumption gives a negative saving.
            data.CalculatedSavingsPerYearUserData = GetSaving(data.FirstDrive.KeyData.FuelConsumptiomPer_100kmUserData, data.SecondDrive.KeyData.FuelConsumptiomPer_100kmUserData, costsPerLiter, yearlyMileage);

            data.SecondCurrencyUnit = currencyUnit ?? "";
            bool secondCurrency = currencyFactor > 0 && !string.IsNullOrEmpty(currencyUnit);
            // The conversion scales the euro saving, e.g. 4500 * 1.1 = 4950, and keeps the
            // dNotAvailable sentinel rather than scaling it.
            data.CalculatedSavingsPerYearSecondCurrency = secondCurrency && data.CalculatedSavingsPerYear != Constants.dNotAvailable
                ? data.CalculatedSavingsPerYear * currencyFactor : Constants.dNotAvailable;
            data.CalculatedSavingsPerYearUserDataSecondCurrency = secondCurrency && data.CalculatedSavingsPerYearUserData != Constants.dNotAvailable
                ? data.CalculatedSavingsPerYearUserData * currencyFactor : Constants.dNotAvailable;

            // Only the counter-based key figures count; measured consumptions alone set neither
            // period's KeyData.DataIsValid, so they leave the report invalid.
            data.DataIsValid = data.FirstDrive.KeyData.DataIsValid || data.SecondDrive.KeyData.DataIsValid;
            return data;
        }

        private DriveReadout Read(ECUFileData.ECUFileDataUpload.ECU ecu)
        {
            DriveReadout readout = new DriveReadout();
            if (ecu == null)
            {
                // An absent unit yields Available false and empty strings, which GetDrive treats
                // as no period.
                return readout;
            }

            // the unit's header; a family reader adds the file's own header, path, name and runtime fields
            readout.Available = true;
            readout.DateTime = ecu.UploadDate;
            readout.User = ecu.Operator ?? "";
            readout.Software = ecu.Software ?? "";
            readout.Dataset = ecu.DataSet ?? "";

            // Each reader checks the exact type, so only one of the four fills in the file's data;
            // an object of another family keeps the unit header and null fields.
            if (ecu.Object != null)
            {
                ReadDIWA6_UDS(ecu.Object, readout);
                ReadDIWA5(ecu.Object, readout);
                ReadDIWA5H(ecu.Object, readout);
                ReadDIWA3_E310(ecu.Object, readout);
            }
            // Formatted with the current culture's group separator, e.g. 123456 becomes "123,456
            // km" under English settings.
            readout.Mileage = ecu.Mileage.ToString("N0") + " km";
            return readout;
        }

        private DIWADrivingData GetDrive(DriveReadout before, DriveReadout after, double measuredConsumption)
        {
            DIWADrivingData drive = new DIWADrivingData();
            // Preset to the sentinel because GetDelta compares against it; 0 would pass as a real
            // ratio.
            drive.ProfitableFactor = Constants.dNotAvailable;

            // Stored before the availability check so the measured consumption survives the early
            // return; zero or negative means not given.
            if (measuredConsumption > 0)
            {
                Set(drive.KeyData.FuelConsumptiomPer_100kmUserData, measuredConsumption, "N1", "");
            }

            if (!before.Available || !after.Available || before.Fields == null || after.Fields == null)
            {
                return drive;
            }

            // Null when either read-out lacks field 7 or the sizes differ; the key figures then
            // stay invalid, while the distributions are still tried.
            RuntimeDataField totals = GetDifference(before.Fields, after.Fields, TotalsFieldID);
            // At least 26 rows because row 25 (stops) is the highest index read in this block;
            // only column 0 is used.
            if (totals != null && totals.Values.GetLength(0) >= 26 && totals.Values.GetLength(1) > 0)
            {
                DIWADrivingKeyData keys = drive.KeyData;
                double seconds = totals.Values[0, 0];
                double standstillSeconds = totals.Values[1, 0];
                double driveSeconds = totals.Values[2, 0] + totals.Values[3, 0] + totals.Values[4, 0] + totals.Values[5, 0];
                double km = (totals.Values[6, 0] + totals.Values[7, 0] + totals.Values[8, 0] + totals.Values[9, 0]) / 1000.0;
                double stops = totals.Values[25, 0];

                Set(keys.TotalTime, seconds / 3600.0, "N1", " h");
                Set(keys.TotalMileage, km, "N1", " km");
                // Example: 7200 s and 100000 m give 2.0 h, 100.0 km and 50.0 km/h; 25 stops give
                // 0.25 1/km; a standstill time of zero leaves the drive/standstill ratio n.a.
                Set(keys.AverageSpeedWithStops, Divide(km, seconds / 3600.0), "N1", " km/h");
                Set(keys.NumOfStopsPerKm, Divide(stops, km), "N2", " 1/km");
                Set(keys.NumberOfStops, stops, "N0", "");
                Set(keys.RatioDriveToStandstillTime, Divide(driveSeconds, standstillSeconds), "N2", "");

                // Rows 29 and 34 exist only in longer totals fields; shorter ones leave the cruise
                // ratio and the fuel consumption n.a.
                if (totals.Values.GetLength(0) >= 35)
                {
                    // Millilitres to litres; e.g. 30000 ml over 100 km gives 30.0 l/100km and a
                    // ProfitableFactor of 3.33 km/l.
                    double litres = totals.Values[34, 0] / 1000.0;
                    Set(keys.RatioCruiseTimeToDriveTime, Divide(100.0 * totals.Values[29, 0], driveSeconds), "N1", " %");
                    // A fuel difference of zero or less leaves the consumption and
                    // ProfitableFactor unset.
                    if (litres > 0)
                    {
                        Set(keys.FuelConsumptiomPer_100km, Divide(100.0 * litres, km), "N1", "");
                        double kmPerLitre = Divide(km, litres);
                        if (!double.IsNaN(kmPerLitre))
                        {
                            drive.ProfitableFactor = kmPerLitre;
                        }
                    }
                }
                // The key figures count as valid even when single ratios stayed n.a. for want of a
                // divisor.
                keys.DataIsValid = true;
            }

            DIWADrivingRuntimeData runtime = drive.RuntimeData;
            // Each missing distribution becomes a fresh field carrying only its ID, so the page
            // always gets a non-null field.
            runtime.TimeSlicesDrivePedalPosition = GetDifference(before.Fields, after.Fields, DrivePedalPositionID) ?? new RuntimeDataField { ID = DrivePedalPositionID };
            runtime.TimeSlicesBrakePedalPositions = GetDifference(before.Fields, after.Fields, BrakePedalPositionID) ?? new RuntimeDataField { ID = BrakePedalPositionID };
            runtime.TimeSlicesBrakeHandLeaverPositions = GetDifference(before.Fields, after.Fields, BrakeHandLeaverPositionID) ?? new RuntimeDataField { ID = BrakeHandLeaverPositionID };
            runtime.FrequencyOfM2overN2DuringBraking = GetDifference(before.Fields, after.Fields, M2overN2DuringBrakingID) ?? new RuntimeDataField { ID = M2overN2DuringBrakingID };
            runtime.SpeedProfil = GetDifference(before.Fields, after.Fields, SpeedProfilID) ?? new RuntimeDataField { ID = SpeedProfilID };
            // The runtime data count as valid as soon as any one distribution is.
            runtime.DataIsValid = runtime.TimeSlicesDrivePedalPosition.DataIsValid || runtime.TimeSlicesBrakePedalPositions.DataIsValid
                || runtime.TimeSlicesBrakeHandLeaverPositions.DataIsValid || runtime.FrequencyOfM2overN2DuringBraking.DataIsValid
                || runtime.SpeedProfil.DataIsValid;

            // mean accelerator pedal position: the classes split 0-100 % evenly, each counted
            // at its middle
            RuntimeDataField pedal = runtime.TimeSlicesDrivePedalPosition;
            // Example with 10 classes: class x stands for (x + 0.5) * 10 %, so 300 counts in class
            // 2 (25 %) and 100 in class 6 (65 %) give (300*25 + 100*65) / 400 = 35 %; all columns
            // of a class share its weight.
            if (pedal.DataIsValid && pedal.Values.GetLength(0) > 0)
            {
                int classes = pedal.Values.GetLength(0);
                double sum = 0, weighted = 0;
                for (int x = 0; x < classes; x++)
                {
                    for (int y = 0; y < pedal.Values.GetLength(1); y++)
                    {
                        sum += pedal.Values[x, y];
                        weighted += pedal.Values[x, y] * (x + 0.5) * 100.0 / classes;
                    }
                }
                // All-zero counts leave the mean invalid instead of dividing by zero.
                if (sum > 0)
                {
                    drive.APPXValue.Value = weighted / sum;
                    drive.APPXValue.DataIsValid = true;
                }
            }

            return drive;
        }

        /// <summary>Second period minus first, for every figure both periods have.</summary>
        private DIWADrivingData GetDelta(DIWADrivingData first, DIWADrivingData second)
        {
            DIWADrivingData delta = new DIWADrivingData();
            DIWADrivingKeyData f = first.KeyData, s = second.KeyData, d = delta.KeyData;

            // The delta key data need both periods' counters, or, as set below, both measured
            // consumptions.
            d.DataIsValid = f.DataIsValid && s.DataIsValid;
            // SetDelta writes only when both sides are valid, so a figure missing in either period
            // stays n.a.; e.g. 32.0 and 29.5 l/100km give -2.5.
            SetDelta(d.TotalTime, f.TotalTime, s.TotalTime, "N1");
            SetDelta(d.TotalMileage, f.TotalMileage, s.TotalMileage, "N1");
            SetDelta(d.AverageSpeedWithStops, f.AverageSpeedWithStops, s.AverageSpeedWithStops, "N1");
            SetDelta(d.NumOfStopsPerKm, f.NumOfStopsPerKm, s.NumOfStopsPerKm, "N2");
            SetDelta(d.NumberOfStops, f.NumberOfStops, s.NumberOfStops, "N0");
            SetDelta(d.RatioDriveToStandstillTime, f.RatioDriveToStandstillTime, s.RatioDriveToStandstillTime, "N2");
            SetDelta(d.RatioCruiseTimeToDriveTime, f.RatioCruiseTimeToDriveTime, s.RatioCruiseTimeToDriveTime, "N1");
            SetDelta(d.FuelConsumptiomPer_100km, f.FuelConsumptiomPer_100km, s.FuelConsumptiomPer_100km, "N1");
            SetDelta(d.FuelConsumptiomPer_100kmUserData, f.FuelConsumptiomPer_100kmUserData, s.FuelConsumptiomPer_100kmUserData, "N1");
            // the measured consumptions need no unit counters
            if (f.FuelConsumptiomPer_100kmUserData.DataIsValid && s.FuelConsumptiomPer_100kmUserData.DataIsValid)
            {
                d.DataIsValid = true;
            }

            if (first.APPXValue.DataIsValid && second.APPXValue.DataIsValid)
            {
                delta.APPXValue.Value = second.APPXValue.Value - first.APPXValue.Value;
                delta.APPXValue.DataIsValid = true;
            }

            // Change in km per litre, second minus first; the sentinel when either period has
            // none.
            delta.ProfitableFactor = first.ProfitableFactor != Constants.dNotAvailable && second.ProfitableFactor != Constants.dNotAvailable
                ? second.ProfitableFactor - first.ProfitableFactor : Constants.dNotAvailable;
            return delta;
        }

        private static double GetSaving(DIWADrivingValue first, DIWADrivingValue second, double costsPerLiter, double yearlyMileage)
        {
            // A missing consumption on either side, or a price or yearly mileage of zero or less,
            // gives the sentinel.
            if (!first.DataIsValid || !second.DataIsValid || costsPerLiter <= 0 || yearlyMileage <= 0)
            {
                return Constants.dNotAvailable;
            }
            // The consumption difference per 100 km times the yearly hundreds of km gives the
            // litres saved, then times the price per litre.
            return (first.ScaledValue - second.ScaledValue) * yearlyMileage / 100.0 * costsPerLiter;
        }

        /// <summary>
        /// A copy of the field of the second read-out whose values are its counts minus those of
        /// the first read-out; null when either read-out lacks the field or the two differ in size.
        /// </summary>
        private static RuntimeDataField GetDifference(Dictionary<int, RuntimeDataField> before, Dictionary<int, RuntimeDataField> after, int id)
        {
            RuntimeDataField first, second;
            // Both read-outs must hold the field, non-null and valid, with equal row and column
            // counts, because the subtraction pairs cells by position.
            if (!before.TryGetValue(id, out first) || !after.TryGetValue(id, out second) || first == null || second == null
                || !first.DataIsValid || !second.DataIsValid
                || first.Values.GetLength(0) != second.Values.GetLength(0) || first.Values.GetLength(1) != second.Values.GetLength(1))
            {
                return null;
            }

            // The result takes its other properties from RuntimeUpdateForReport on the second
            // field; only Values is replaced below.
            RuntimeDataField difference = new RuntimeDataManager().RuntimeUpdateForReport(second);
            // The counts go into a new array, so the loop reads the original counts of second;
            // e.g. 150 after and 100 before give 50.
            long[,] values = new long[second.Values.GetLength(0), second.Values.GetLength(1)];
            for (int x = 0; x < values.GetLength(0); x++)
            {
                for (int y = 0; y < values.GetLength(1); y++)
                {
                    values[x, y] = second.Values[x, y] - first.Values[x, y];
                }
            }
            difference.Values = values;
            return difference;
        }

        private static double Divide(double value, double divisor)
        {
            // A zero divisor gives NaN, which Set turns into an unset figure.
            return divisor == 0 ? double.NaN : value / divisor;
        }

        /// <summary>Sets a figure; NaN (no divisor) leaves it "n.a.".</summary>
        private static void Set(DIWADrivingValue figure, double value, string format, string unit)
        {
            // Infinity is rejected too, so the figure keeps its defaults ("n.a.", an empty unit,
            // DataIsValid false) unless set earlier.
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return;
            }
            figure.ScaledValue = value;
            // Formatted with the current culture; e.g. "N1" turns 33.333 into 33.3.
            figure.FormatedValue = value.ToString(format);
            figure.FormatedUnit = unit;
            figure.DataIsValid = true;
        }

        private static void SetDelta(DIWADrivingValue delta, DIWADrivingValue first, DIWADrivingValue second, string format)
        {
            if (first.DataIsValid && second.DataIsValid)
            {
                // The delta takes the second period's unit; GetDrive gives both periods the same
                // unit for a figure.
                Set(delta, second.ScaledValue - first.ScaledValue, format, second.FormatedUnit);
            }
        }
    }
}
