using System;
using System.Collections.Generic;
using VALLAREX.BasicApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// Analyses the adaption values of a transmission (GetDIWAAdaptionAnalysis). Each family
    /// adds the overload for its own adaption data in DIWAAdaptionManager.&lt;Family&gt;.cs; the
    /// families that deliver the raw adaption block (a list of integers) hand it to the decoders
    /// here.
    /// <para>
    /// The raw block is the unit's adaption memory read out in order. Pressures, pressure curves
    /// and slips are signed integers in hundredths (0.01 bar, 0.01 %), counters are plain counts.
    /// A pressure is rated by its size: below 0.4 bar it is OK, from 0.4 bar on it stands at the
    /// limit of the adaption range (Warning), from 0.6 bar on it is out of it (Error). A value the
    /// unit marks as not available or faulty (Constants.i32NotAvailable, i32Error) is a counter
    /// of that value and a pressure of 0 that is not rated.
    /// </para>
    /// </summary>
    public partial class DIWAAdaptionManager
    {
        /// <summary>Shifts in the order the unit stores them.</summary>
        private static readonly string[] Shifts = { "1_2", "2_1", "2_3", "3_2", "3_4", "4_3" };

        /// <summary>The downshifts that have a pressure curve.</summary>
        private static readonly string[] CurveShifts = { "3_2", "4_3" };

        /// <summary>Gears of the slip values, in the unit's order.</summary>
        private static readonly string[] SlipGears = { "Gear1", "Gear2", "Gear3", "Gear4", "GearRetarder" };

        private const double Resolution = 0.01;
        private const double PressureLimitWarning = 0.4;
        private const double PressureLimitError = 0.6;

        /// <summary>Length of the DIWA5 main block: shifts, pressure curves, brake, slip.</summary>
        private static readonly int MainBlockLength = Shifts.Length * 8 * 3 + CurveShifts.Length * 8 + 8 * 3 + SlipGears.Length;

        /// <summary>Length of extension 1: the speed classes S0 to S7 of M0 per shift.</summary>
        private static readonly int Extension1Length = Shifts.Length * 8 * 3;

        /// <summary>Length of extension 2: mass classes M8 to M14 per shift and their pressure curves.</summary>
        private static readonly int Extension2Length = Shifts.Length * 7 * 3 + CurveShifts.Length * 7;

        /// <summary>Length of the AP0 part of extension 2: the speed classes S0 to S7 of M8 per shift.</summary>
        private static readonly int ExtensionAP0Length = Shifts.Length * 8 * 3;

        /// <summary>Classes of the hybrid block: positive torque M0..M6, kickdown, negative torque M0..M6.</summary>
        private static readonly string[] HybridClasses =
        {
            "_M0_PM", "_M1_PM", "_M2_PM", "_M3_PM", "_M4_PM", "_M5_PM", "_M6_PM", "_M_KD",
            "_M0_NM", "_M1_NM", "_M2_NM", "_M3_NM", "_M4_NM", "_M5_NM", "_M6_NM"
        };

        /// <summary>Length of the DIWA5 hybrid block.</summary>
        private static readonly int HybridBlockLength = Shifts.Length * HybridClasses.Length * 3 + CurveShifts.Length * HybridClasses.Length + 8 * 3 + SlipGears.Length;

        /// <summary>
        /// Decodes and rates the raw adaption block of a DIWA5 unit. Order of the values:
        /// <list type="number">
        /// <item>per shift 1-2, 2-1, 2-3, 3-2, 3-4, 4-3 and per mass class M0 to M7: counter, PA, PR (144 values);</item>
        /// <item>pressure curves 3-2 for M0 to M7, then 4-3 for M0 to M7 (16);</item>
        /// <item>per mass class M0 to M7: brake counter, brake PA, brake PR (24);</item>
        /// <item>slip of gear 1 to 4 and of the retarder (5);</item>
        /// <item>extension 1, where the unit has it: per shift the speed classes S0 to S7 of M0: counter, PA, PR (144);</item>
        /// <item>extension 2, where the unit has it: per shift the mass classes M8 to M14: counter, PA, PR (126),
        /// then pressure curves 3-2 and 4-3 for M8 to M14 (14);</item>
        /// <item>and within it, where the unit has it, per shift the speed classes S0 to S7 of M8: counter, PA, PR (144).</item>
        /// </list>
        /// A block shorter than the main part gives an analysis that is not valid.
        /// </summary>
        public DIWAAdaptionAnalysis GetDIWAAdaptionAnalysis(List<int> values)
        {
            DIWAAdaptionAnalysis analysis = new DIWAAdaptionAnalysis();
            if (values == null || values.Count < MainBlockLength)
            {
                return analysis;
            }

            AdaptionBlockReader reader = new AdaptionBlockReader(values);
            foreach (string shift in Shifts)
            {
                for (int mass = 0; mass <= 7; mass++)
                {
                    reader.ReadShiftClass(analysis, shift + "_M" + mass);
                }
            }
            foreach (string shift in CurveShifts)
            {
                for (int mass = 0; mass <= 7; mass++)
                {
                    reader.ReadDouble(analysis, "ShiftPressureCurve_" + shift + "_M" + mass);
                }
            }
            ReadBrakeAndSlip(reader, analysis);

            if (reader.Remaining >= Extension1Length)
            {
                foreach (string shift in Shifts)
                {
                    for (int speed = 0; speed <= 7; speed++)
                    {
                        reader.ReadShiftClass(analysis.AdaptionExtension1, shift + "_M0_S" + speed);
                    }
                }
                analysis.AdaptionExtension1.IsExtensionAvailable = true;

                if (reader.Remaining >= Extension2Length)
                {
                    foreach (string shift in Shifts)
                    {
                        for (int mass = 8; mass <= 14; mass++)
                        {
                            reader.ReadShiftClass(analysis.AdaptionExtension2, shift + "_M" + mass);
                        }
                    }
                    foreach (string shift in CurveShifts)
                    {
                        for (int mass = 8; mass <= 14; mass++)
                        {
                            reader.ReadDouble(analysis.AdaptionExtension2, "ShiftPressureCurve_" + shift + "_M" + mass);
                        }
                    }
                    analysis.AdaptionExtension2.IsExtensionAvailable = true;

                    if (reader.Remaining >= ExtensionAP0Length)
                    {
                        foreach (string shift in Shifts)
                        {
                            for (int speed = 0; speed <= 7; speed++)
                            {
                                reader.ReadShiftClass(analysis.AdaptionExtension2, shift + "_M8_S" + speed);
                            }
                        }
                        analysis.AdaptionExtension2.IsAP0ExtensionAvailable = true;
                    }
                }
            }

            analysis.Status = reader.Worst;
            analysis.DataIsValid = true;
            return analysis;
        }

        /// <summary>
        /// Decodes and rates the raw adaption block of a DIWA5 hybrid unit. Order of the values:
        /// <list type="number">
        /// <item>per shift 1-2, 2-1, 2-3, 3-2, 3-4, 4-3 and per class (positive torque M0 to M6, kickdown,
        /// negative torque M0 to M6): counter, PA, PR (270 values);</item>
        /// <item>pressure curves 3-2 in the same 15 classes, then 4-3 (30);</item>
        /// <item>per mass class M0 to M7: brake counter, brake PA, brake PR (24);</item>
        /// <item>slip of gear 1 to 4 and of the retarder (5).</item>
        /// </list>
        /// A shorter block gives an analysis that is not valid.
        /// </summary>
        public DIWA5HybridAdaptionAnalysis GetDIWA5HybridAdaptionAnalysis(List<int> values)
        {
            DIWA5HybridAdaptionAnalysis analysis = new DIWA5HybridAdaptionAnalysis();
            if (values == null || values.Count < HybridBlockLength)
            {
                return analysis;
            }

            AdaptionBlockReader reader = new AdaptionBlockReader(values);
            foreach (string shift in Shifts)
            {
                foreach (string torqueClass in HybridClasses)
                {
                    reader.ReadShiftClass(analysis, shift + torqueClass);
                }
            }
            foreach (string shift in CurveShifts)
            {
                foreach (string torqueClass in HybridClasses)
                {
                    reader.ReadDouble(analysis, "ShiftPressureCurve_" + shift + torqueClass);
                }
            }
            ReadBrakeAndSlip(reader, analysis);

            analysis.Status = reader.Worst;
            analysis.DataIsValid = true;
            return analysis;
        }

        /// <summary>Brake counters and pressures of M0 to M7, then the slips; the same in every block.</summary>
        private static void ReadBrakeAndSlip(AdaptionBlockReader reader, object analysis)
        {
            for (int mass = 0; mass <= 7; mass++)
            {
                reader.ReadCounter(analysis, "BrakeCounter_M" + mass);
                reader.ReadPressure(analysis, "Brake_PA_M" + mass);
                reader.ReadPressure(analysis, "Brake_PR_M" + mass);
            }
            foreach (string gear in SlipGears)
            {
                reader.ReadDouble(analysis, "TransmissionSlip_" + gear);
            }
        }

        /// <summary>
        /// Reads the raw block value by value into the analysis members of the given names and
        /// keeps the worst rating of the pressures read.
        /// </summary>
        private class AdaptionBlockReader
        {
            private readonly List<int> values;
            private int position;

            public AdaptionBlockReader(List<int> values)
            {
                this.values = values;
            }

            public int Remaining
            {
                get { return values.Count - position; }
            }

            /// <summary>OK until a pressure is rated worse.</summary>
            public DIWAAdaptionStatus Worst { get; private set; } = DIWAAdaptionStatus.OK;

            /// <summary>Counter, PA and PR of one shift class, e.g. "1_2_M0".</summary>
            public void ReadShiftClass(object target, string shiftClass)
            {
                ReadCounter(target, "ShiftCounter_" + shiftClass);
                ReadPressure(target, "Shift_PA_" + shiftClass);
                ReadPressure(target, "Shift_PR_" + shiftClass);
            }

            public void ReadCounter(object target, string name)
            {
                Set(target, name, Next());
            }

            public void ReadDouble(object target, string name)
            {
                int raw = Next();
                Set(target, name, IsMissing(raw) ? 0.0 : raw * Resolution);
            }

            public void ReadPressure(object target, string name)
            {
                int raw = Next();
                DIWAAdaptionValue value = new DIWAAdaptionValue();
                if (!IsMissing(raw))
                {
                    value.Value = raw * Resolution;
                    double size = Math.Abs(value.Value);
                    if (size >= PressureLimitError)
                    {
                        value.Status = DIWAAdaptionStatus.Error;
                    }
                    else if (size >= PressureLimitWarning)
                    {
                        value.Status = DIWAAdaptionStatus.Warning;
                    }
                    else
                    {
                        value.Status = DIWAAdaptionStatus.OK;
                    }
                    if (value.Status > Worst)
                    {
                        Worst = value.Status;
                    }
                }
                Set(target, name, value);
            }

            private int Next()
            {
                return values[position++];
            }

            private static bool IsMissing(int raw)
            {
                return raw == Constants.i32NotAvailable || raw == Constants.i32Error;
            }

            private static void Set(object target, string name, object value)
            {
                target.GetType().GetProperty(name).SetValue(target, value);
            }
        }
    }
}
