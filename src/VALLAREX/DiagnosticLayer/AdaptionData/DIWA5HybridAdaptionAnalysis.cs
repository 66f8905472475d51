/*
 * Holds, as plain public auto-properties with no logic of its own, every value of one DIWA5 hybrid
 * adaption analysis; whoever builds the object sets them one by one and the adaption page reads
 * them back. DataIsValid and Status are flags set from outside, and nothing in the class keeps
 * them in step with the values. Shift values come in repeating triples (counter, PA, PR) per shift
 * and class, followed by two pressure-curve series, the brake triples and the slip values. Every
 * DIWAAdaptionValue property starts as its own new instance, and every counter, curve and slip
 * value starts at 0 until it is set.
 */
namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// The analysis of a DIWA5 hybrid transmission's adaption values, as its adaption page shows
    /// it: per shift (1-2, 2-1, 2-3, 3-2, 3-4, 4-3) the shift counter and the adapted pressures
    /// (PA, PR) with their rating for the positive torque classes M0 to M6 (_PM), kickdown (_KD)
    /// and the negative torque classes M0 to M6 (_NM); the pressure curves of the downshifts 3-2
    /// and 4-3 in the same classes; per mass class M0 to M7 the braking counter and pressures; and
    /// the slip per gear. Status is the worst rating of all pressures. Without adaption data
    /// (parameterless constructor) DataIsValid is false and Status NotAvailable.
    /// </summary>
    public class DIWA5HybridAdaptionAnalysis
    {
        /// <summary>
        /// Starts false, as for any bool, and nothing in the class sets it, so assigning counters
        /// or pressures does not make the data valid. The code that fills the object must set it. A
        /// reader should check it first, because every numeric property of an unfilled object reads
        /// 0, which looks like a real reading.
        /// </summary>
        public bool DataIsValid { get; set; }

        /// <summary>
        /// The initializer gives NotAvailable, and the setter stores whatever it is given; nothing
        /// in this class derives it from the PA and PR ratings below. If the filling code sets the
        /// values but not Status, a valid analysis still reports NotAvailable, and a stale Status
        /// survives if the values are overwritten later.
        /// </summary>
        public DIWAAdaptionStatus Status { get; set; } = DIWAAdaptionStatus.NotAvailable;

        /// <summary>
        /// Start of the shift blocks. Each class of a shift has three members in a fixed order: int
        /// counter, then PA, then PR as DIWAAdaptionValue. There are seven _PM classes (M0 to M6),
        /// one M_KD class and seven _NM classes, so each shift has 15 triples, or 45 properties.
        /// Six shifts give 270 properties, ending with Shift_PR_4_3_M6_NM. Each DIWAAdaptionValue
        /// is initialised with new DIWAAdaptionValue(), so no two objects or properties share one,
        /// and a new analysis never returns null from these getters unless a caller assigns null.
        /// </summary>
        public int ShiftCounter_1_2_M0_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M0_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M1_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M1_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M1_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M2_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M2_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M2_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M3_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M3_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M3_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M4_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M4_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M4_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M5_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M5_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M5_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M6_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M6_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M6_PM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// The kickdown class has no M index and appears once per shift, between M6_PM and M0_NM.
        /// The same placement repeats in every shift block and in both pressure-curve series, so
        /// code walking the classes in order sees _PM, then KD, then _NM.
        /// </summary>
        public int ShiftCounter_1_2_M_KD { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M_KD { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M_KD { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// From here to M6_NM the 1-2 block repeats the _PM pattern with the _NM suffix, again
        /// seven classes M0 to M6, each with its own counter. The _PM and _NM members are separate
        /// properties, so setting one never changes its partner of the same M index.
        /// </summary>
        public int ShiftCounter_1_2_M0_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M0_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M1_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M1_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M1_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M2_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M2_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M2_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M3_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M3_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M3_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M4_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M4_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M4_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M5_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M5_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M5_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M6_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M6_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M6_NM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// The 2-1 block begins and follows the 1-2 layout exactly, with 45 properties in the same
        /// order; only the shift part of each name changes from 1_2 to 2_1.
        /// </summary>
        public int ShiftCounter_2_1_M0_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M1_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M1_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M1_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M2_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M2_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M2_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M3_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M3_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M3_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M4_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M4_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M4_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M5_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M5_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M5_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M6_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M6_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M6_PM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Kickdown triple of the 2-1 shift; like every counter it is an int and reads 0 until set.
        /// </summary>
        public int ShiftCounter_2_1_M_KD { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M_KD { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M_KD { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M0_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M1_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M1_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M1_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M2_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M2_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M2_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M3_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M3_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M3_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M4_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M4_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M4_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M5_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M5_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M5_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M6_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M6_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M6_NM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// The 2-3 block, again 45 properties in the _PM, KD, _NM order. A name with the shift
        /// digits in the wrong order (3_2 instead of 2_3) is a different property in a different
        /// block, not an alias.
        /// </summary>
        public int ShiftCounter_2_3_M0_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M1_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M1_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M1_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M2_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M2_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M2_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M3_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M3_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M3_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M4_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M4_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M4_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M5_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M5_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M5_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M6_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M6_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M6_PM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Kickdown triple of the 2-3 shift.
        /// </summary>
        public int ShiftCounter_2_3_M_KD { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M_KD { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M_KD { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M0_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M1_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M1_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M1_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M2_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M2_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M2_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M3_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M3_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M3_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M4_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M4_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M4_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M5_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M5_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M5_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M6_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M6_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M6_NM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// The 3-2 block. This shift is one of the two that also have a ShiftPressureCurve series
        /// further down, so each of its 15 classes has a double curve value in addition to the
        /// counter and the PA and PR values.
        /// </summary>
        public int ShiftCounter_3_2_M0_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M1_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M1_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M1_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M2_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M2_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M2_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M3_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M3_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M3_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M4_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M4_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M4_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M5_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M5_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M5_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M6_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M6_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M6_PM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Kickdown triple of the 3-2 shift; its curve partner is ShiftPressureCurve_3_2_M_KD.
        /// </summary>
        public int ShiftCounter_3_2_M_KD { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M_KD { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M_KD { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M0_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M1_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M1_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M1_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M2_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M2_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M2_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M3_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M3_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M3_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M4_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M4_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M4_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M5_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M5_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M5_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M6_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M6_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M6_NM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// The 3-4 block, the same 45-property layout. It has no pressure-curve series below,
        /// unlike 3-2 and 4-3.
        /// </summary>
        public int ShiftCounter_3_4_M0_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M1_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M1_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M1_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M2_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M2_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M2_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M3_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M3_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M3_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M4_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M4_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M4_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M5_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M5_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M5_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M6_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M6_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M6_PM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Kickdown triple of the 3-4 shift.
        /// </summary>
        public int ShiftCounter_3_4_M_KD { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M_KD { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M_KD { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M0_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M1_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M1_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M1_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M2_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M2_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M2_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M3_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M3_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M3_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M4_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M4_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M4_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M5_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M5_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M5_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M6_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M6_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M6_NM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// The 4-3 block, the last of the six shift blocks and the second one with a matching curve
        /// series below.
        /// </summary>
        public int ShiftCounter_4_3_M0_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M1_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M1_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M1_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M2_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M2_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M2_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M3_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M3_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M3_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M4_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M4_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M4_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M5_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M5_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M5_PM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M6_PM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M6_PM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M6_PM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Kickdown triple of the 4-3 shift; its curve partner is ShiftPressureCurve_4_3_M_KD.
        /// </summary>
        public int ShiftCounter_4_3_M_KD { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M_KD { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M_KD { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M0_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M1_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M1_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M1_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M2_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M2_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M2_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M3_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M3_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M3_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M4_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M4_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M4_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M5_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M5_NM { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M5_NM { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M6_NM { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M6_NM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Last member of the shift triples; the 270 shift properties end here.
        /// </summary>
        public DIWAAdaptionValue Shift_PR_4_3_M6_NM { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Pressure-curve series for the 3-2 shift: 15 plain doubles in the class order of the
        /// shift blocks (M0 to M6 _PM, M_KD, M0 to M6 _NM). They have no counter and no
        /// DIWAAdaptionValue wrapper, so they carry no rating of their own, and an unset curve
        /// reads 0.0.
        /// </summary>
        public double ShiftPressureCurve_3_2_M0_PM { get; set; }
        public double ShiftPressureCurve_3_2_M1_PM { get; set; }
        public double ShiftPressureCurve_3_2_M2_PM { get; set; }
        public double ShiftPressureCurve_3_2_M3_PM { get; set; }
        public double ShiftPressureCurve_3_2_M4_PM { get; set; }
        public double ShiftPressureCurve_3_2_M5_PM { get; set; }
        public double ShiftPressureCurve_3_2_M6_PM { get; set; }
        /// <summary>
        /// Kickdown curve of the 3-2 shift, placed between the _PM and _NM curves as in the shift
        /// blocks.
        /// </summary>
        public double ShiftPressureCurve_3_2_M_KD { get; set; }
        /// <summary>
        /// Negative-class curves of the 3-2 shift; M0_NM and M0_PM are separate values.
        /// </summary>
        public double ShiftPressureCurve_3_2_M0_NM { get; set; }
        public double ShiftPressureCurve_3_2_M1_NM { get; set; }
        public double ShiftPressureCurve_3_2_M2_NM { get; set; }
        public double ShiftPressureCurve_3_2_M3_NM { get; set; }
        public double ShiftPressureCurve_3_2_M4_NM { get; set; }
        public double ShiftPressureCurve_3_2_M5_NM { get; set; }
        public double ShiftPressureCurve_3_2_M6_NM { get; set; }
        /// <summary>
        /// The same 15-value series for the 4-3 shift, in the same order as the 3-2 series, so the
        /// two can be read side by side class by class. That makes 30 curve values in total.
        /// </summary>
        public double ShiftPressureCurve_4_3_M0_PM { get; set; }
        public double ShiftPressureCurve_4_3_M1_PM { get; set; }
        public double ShiftPressureCurve_4_3_M2_PM { get; set; }
        public double ShiftPressureCurve_4_3_M3_PM { get; set; }
        public double ShiftPressureCurve_4_3_M4_PM { get; set; }
        public double ShiftPressureCurve_4_3_M5_PM { get; set; }
        public double ShiftPressureCurve_4_3_M6_PM { get; set; }
        /// <summary>
        /// Kickdown curve of the 4-3 shift.
        /// </summary>
        public double ShiftPressureCurve_4_3_M_KD { get; set; }
        public double ShiftPressureCurve_4_3_M0_NM { get; set; }
        public double ShiftPressureCurve_4_3_M1_NM { get; set; }
        public double ShiftPressureCurve_4_3_M2_NM { get; set; }
        public double ShiftPressureCurve_4_3_M3_NM { get; set; }
        public double ShiftPressureCurve_4_3_M4_NM { get; set; }
        public double ShiftPressureCurve_4_3_M5_NM { get; set; }
        /// <summary>
        /// Last curve value; the brake block follows.
        /// </summary>
        public double ShiftPressureCurve_4_3_M6_NM { get; set; }
        /// <summary>
        /// Brake block: counter, PA and PR per class, like the shift triples but with no _PM, KD or
        /// _NM split. It has eight classes, M0 to M7, one more than the M0 to M6 of the shift
        /// blocks, so a loop written for the shift classes would miss M7 here. That gives 8
        /// triples, or 24 properties.
        /// </summary>
        public int BrakeCounter_M0 { get; set; }
        public DIWAAdaptionValue Brake_PA_M0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M0 { get; set; } = new DIWAAdaptionValue();
        public int BrakeCounter_M1 { get; set; }
        public DIWAAdaptionValue Brake_PA_M1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M1 { get; set; } = new DIWAAdaptionValue();
        public int BrakeCounter_M2 { get; set; }
        public DIWAAdaptionValue Brake_PA_M2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M2 { get; set; } = new DIWAAdaptionValue();
        public int BrakeCounter_M3 { get; set; }
        /// <summary>
        /// M3 brake pressures, each a separate DIWAAdaptionValue instance.
        /// </summary>
        public DIWAAdaptionValue Brake_PA_M3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M3 { get; set; } = new DIWAAdaptionValue();
        public int BrakeCounter_M4 { get; set; }
        public DIWAAdaptionValue Brake_PA_M4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M4 { get; set; } = new DIWAAdaptionValue();
        public int BrakeCounter_M5 { get; set; }
        public DIWAAdaptionValue Brake_PA_M5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M5 { get; set; } = new DIWAAdaptionValue();
        public int BrakeCounter_M6 { get; set; }
        public DIWAAdaptionValue Brake_PA_M6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M6 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// M7 exists only in the brake block; no shift or curve property has an M7 class.
        /// </summary>
        public int BrakeCounter_M7 { get; set; }
        public DIWAAdaptionValue Brake_PA_M7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Slip values are plain doubles, default 0.0, with no counter and no rating wrapper. There
        /// are five of them: gears 1 to 4 and the retarder.
        /// </summary>
        public double TransmissionSlip_Gear1 { get; set; }
        public double TransmissionSlip_Gear2 { get; set; }
        public double TransmissionSlip_Gear3 { get; set; }
        /// <summary>
        /// Gear 4 is the highest numbered gear here, matching the highest gear in the shift names
        /// (3-4, 4-3).
        /// </summary>
        public double TransmissionSlip_Gear4 { get; set; }
        /// <summary>
        /// The retarder slip has no gear number and is the last property of the class. Every
        /// property is public with a public setter, so renaming or removing one changes the class's
        /// public surface.
        /// </summary>
        public double TransmissionSlip_GearRetarder { get; set; }
    }
}
