/*
 * Holds the adaption readings of one transmission unit as plain mutable property bags. The main
 * object holds shift triples, pressure curves, brake triples and slip values, indexed by shift
 * direction and M index. Two extension objects add the S-indexed entries of M0, the indices M8 to
 * M14, and the S-indexed entries of M8. No member computes anything: every value comes in through
 * a public setter, and the only logic is in the property initializers. On a new object those
 * initializers leave every int at 0, every double at 0.0 and a separate DIWAAdaptionValue behind
 * every PA and PR property, so a fresh graph can be walked without null checks. Both extension
 * objects are allocated up front as well, so whether their contents mean anything is carried by
 * their availability flags, not by null.
 */
namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    /// <summary>
    /// The analysis of a transmission's adaption values, as the adaption pages show it: per shift
    /// (1-2, 2-1, 2-3, 3-2, 3-4, 4-3) and mass class (M0 to M7) the shift counter and the adapted
    /// pressures (PA, PR) with their rating, the shift pressure curves, per mass class the braking
    /// counter and pressures, and the slip per gear. Status is the worst rating of all pressures.
    /// The family parts fill it in their DIWAAdaptionManager.GetDIWAAdaptionAnalysis overloads.
    /// Without adaption data (parameterless constructor) DataIsValid is false and Status NotAvailable.
    /// </summary>
    public class DIWAAdaptionAnalysis
    {
        /// <summary>
        /// Nothing in these classes links this flag to Status or to any value below. Setting
        /// DataIsValid to true changes no other property, and setting Status leaves this flag as it
        /// was. Code that fills an analysis therefore has to assign both. Code that reads one
        /// should not infer the other from it, because the object can hold any combination of the
        /// two.
        /// </summary>
        public bool DataIsValid { get; set; }

        /// <summary>
        /// The initializer names NotAvailable explicitly rather than leaving the enum at its zero
        /// value. The starting status therefore does not depend on which DIWAAdaptionStatus member
        /// has the numeric value zero. This is a stored auto-property, not a computed one, so it is
        /// not re-derived when a PA or PR value is replaced or edited. After changing any rating,
        /// Status must be assigned again or it will describe the old values.
        /// </summary>
        public DIWAAdaptionStatus Status { get; set; } = DIWAAdaptionStatus.NotAvailable;

        /// <summary>Speed classes S0 to S7 of mass class M0, for units that store them.</summary>
        public DIWAAdaptionExtension1 AdaptionExtension1 { get; set; } = new DIWAAdaptionExtension1();

        /// <summary>Mass classes M8 to M14 (and the speed classes of M8), for units that store them.</summary>
        public DIWAAdaptionExtension2 AdaptionExtension2 { get; set; } = new DIWAAdaptionExtension2();

        /// <summary>
        /// First of six shift groups. Each group is eight triples in M order: an int counter, then
        /// the PA and PR values for the same M suffix. This 1_2 group is 24 properties, and the
        /// five groups after it repeat the layout exactly, giving 6 × 8 × 3 = 144 shift properties
        /// in the main class. No type bundles a triple; the three belong together only by their
        /// shared suffix. Adding or removing an M index therefore means touching three properties
        /// in every one of the six groups.
        /// </summary>
        public int ShiftCounter_1_2_M0 { get; set; }
        /// <summary>
        /// Every PA and PR property gets its own new DIWAAdaptionValue when the analysis is
        /// constructed. Two properties therefore never share an instance unless a caller assigns
        /// the same object to both. Editing Shift_PA_1_2_M0 in place leaves Shift_PR_1_2_M0 and
        /// every other entry unchanged. Across this class that is 96 shift values plus 16 brake
        /// values, 112 allocations before the extensions add their own.
        /// </summary>
        public DIWAAdaptionValue Shift_PA_1_2_M0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Counters are plain int and start at 0, so a counter that was never assigned reads the
        /// same as one that was set to zero. The type allows negative values and nothing in this
        /// class clamps or checks them. Any range a counter has to keep must therefore be kept by
        /// whatever code assigns it.
        /// </summary>
        public int ShiftCounter_1_2_M1 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M2 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M3 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M4 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M5 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M6 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M7 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Second group, 2_1, with the same eight-triple layout as 1_2. In source order the counter
        /// for M index n sits at 3 × n + 1 within its group, with PA and PR one and two places
        /// after it. For example, ShiftCounter_2_1_M5 is the 16th property of this group (3 × 5 +
        /// 1), Shift_PA_2_1_M5 the 17th and Shift_PR_2_1_M5 the 18th.
        /// </summary>
        public int ShiftCounter_2_1_M0 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M1 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M2 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M3 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M4 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M5 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M6 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M7 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Third group, 2_3, again counter, PA and PR for M0 to M7. Unlike 3_2 and 4_3, the 2_3
        /// direction has no ShiftPressureCurve block further down. Its counters and the two rated
        /// pressures are the only values this class holds for it, and the same holds in both
        /// extension classes.
        /// </summary>
        public int ShiftCounter_2_3_M0 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M1 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M2 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M3 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M4 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M5 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M6 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M7 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Fourth group, 3_2. This is the first of the two directions that also carry one pressure
        /// curve per M index (ShiftPressureCurve_3_2_M0 to M7 below). A change to the set of M
        /// indices here must be mirrored in that curve block. It must also be mirrored in the 3_2
        /// group and 3_2 curve block of the second extension.
        /// </summary>
        public int ShiftCounter_3_2_M0 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M1 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M2 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M3 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M4 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M5 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M6 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M7 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Fifth group, 3_4, with the same eight triples. The six groups run 1_2, 2_1, 2_3, 3_2,
        /// 3_4, 4_3, so each pair shares its two digits in swapped order, and that order repeats in
        /// both extension classes. Like 1_2 and 2_3, this group has no pressure-curve block.
        /// </summary>
        public int ShiftCounter_3_4_M0 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M1 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M2 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M3 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M4 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M5 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M6 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M7 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Sixth and last shift group, 4_3, closing the 144 shift properties of the main class.
        /// Like 3_2 it is matched by a curve block below, using the same M0 to M7 suffixes. The 4_3
        /// groups of both extensions continue the counter, PA, PR pattern: the first for the S
        /// indices of M0, the second for M8 to M14 and the S indices of M8.
        /// </summary>
        public int ShiftCounter_4_3_M0 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M1 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M2 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M3 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M4 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M5 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M6 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M7 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// The curves are bare doubles, whereas PA and PR are DIWAAdaptionValue objects. A curve
        /// carries no rating of its own to compare when a status is chosen. Only 3_2 and 4_3 have
        /// curves, eight each for M0 to M7, 16 in all. An unset curve reads 0.0, which cannot be
        /// told apart from a real zero, so DataIsValid or the extension flags have to say whether
        /// the number is meaningful.
        /// </summary>
        public double ShiftPressureCurve_3_2_M0 { get; set; }
        public double ShiftPressureCurve_3_2_M1 { get; set; }
        public double ShiftPressureCurve_3_2_M2 { get; set; }
        public double ShiftPressureCurve_3_2_M3 { get; set; }
        public double ShiftPressureCurve_3_2_M4 { get; set; }
        public double ShiftPressureCurve_3_2_M5 { get; set; }
        public double ShiftPressureCurve_3_2_M6 { get; set; }
        public double ShiftPressureCurve_3_2_M7 { get; set; }
        /// <summary>
        /// Second curve block, 4_3, in the same M0 to M7 order as the 3_2 block above. The two
        /// blocks are parallel: the entry with suffix Mn in one corresponds to suffix Mn in the
        /// other and to the shift triples with that suffix. Reordering one block without the other
        /// breaks that correspondence for any code that pairs them by position.
        /// </summary>
        public double ShiftPressureCurve_4_3_M0 { get; set; }
        public double ShiftPressureCurve_4_3_M1 { get; set; }
        public double ShiftPressureCurve_4_3_M2 { get; set; }
        public double ShiftPressureCurve_4_3_M3 { get; set; }
        public double ShiftPressureCurve_4_3_M4 { get; set; }
        public double ShiftPressureCurve_4_3_M5 { get; set; }
        public double ShiftPressureCurve_4_3_M6 { get; set; }
        public double ShiftPressureCurve_4_3_M7 { get; set; }
        /// <summary>
        /// Brake entries reuse the counter, PA, PR triple of the shifts but are indexed by M alone,
        /// with no shift direction. That makes eight triples and 24 properties, 16 of them
        /// DIWAAdaptionValue instances created at construction. Neither extension class declares
        /// brake entries, so brake data always stops at M7 and has no S-indexed form, whatever the
        /// extension flags say.
        /// </summary>
        public int BrakeCounter_M0 { get; set; }
        public DIWAAdaptionValue Brake_PA_M0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M0 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Brake counters share the int rules of the shift counters: 0 until set, unchecked, and no
        /// different for a real zero. A brake triple is tied together only by its M suffix, just as
        /// a shift triple is.
        /// </summary>
        public int BrakeCounter_M1 { get; set; }
        public DIWAAdaptionValue Brake_PA_M1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M1 { get; set; } = new DIWAAdaptionValue();
        public int BrakeCounter_M2 { get; set; }
        public DIWAAdaptionValue Brake_PA_M2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M2 { get; set; } = new DIWAAdaptionValue();
        public int BrakeCounter_M3 { get; set; }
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
        public int BrakeCounter_M7 { get; set; }
        public DIWAAdaptionValue Brake_PA_M7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Brake_PR_M7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Slip is five doubles: one for each gear number 1 to 4 and a separate retarder entry.
        /// They have no M or S index and no rating object, and a fresh analysis holds 0.0 in each.
        /// Neither extension repeats them, so the set of slip values is the same five whichever
        /// extension flags are set.
        /// </summary>
        public double TransmissionSlip_Gear1 { get; set; }
        public double TransmissionSlip_Gear2 { get; set; }
        public double TransmissionSlip_Gear3 { get; set; }
        public double TransmissionSlip_Gear4 { get; set; }
        /// <summary>
        /// The retarder slip is a separately named double, not a fifth gear number. A loop over
        /// gear numbers 1 to 4 that builds property names from the pattern TransmissionSlip_Gear
        /// plus a number will therefore never reach it. It has to be read by its own name.
        /// </summary>
        public double TransmissionSlip_GearRetarder { get; set; }
    }

    /// <summary>Speed classes S0 to S7 of mass class M0.</summary>
    public class DIWAAdaptionExtension1
    {
        /// <summary>
        /// Starts false, although the extension object and its 96 value instances already exist.
        /// The parent's initializer always creates AdaptionExtension1, so a null test says nothing
        /// about availability. A reader has to test this flag instead, because zero counters and
        /// default values look the same whether or not the unit supplied them.
        /// </summary>
        public bool IsExtensionAvailable { get; set; }

        /// <summary>
        /// Each shift group in this class breaks one M0 entry of the main class down over S0 to S7,
        /// eight triples per direction. The 1_2 group spans 24 properties, and the six groups give
        /// 6 × 8 × 3 = 144. That equals the main class's shift-property count, but here the 144 are
        /// spread over S instead of M. Nothing here is derived from or checked against the main
        /// class's M0 triple; the two are filled and read independently.
        /// </summary>
        public int ShiftCounter_1_2_M0_S0 { get; set; }
        /// <summary>
        /// This extension also creates its own DIWAAdaptionValue for every PA and PR property, 96
        /// in all, when AdaptionExtension1's initializer runs. Assigning a different object to
        /// AdaptionExtension1 swaps all of them together, along with the flag and the counters.
        /// Values are never copied from the old object to the new one.
        /// </summary>
        public DIWAAdaptionValue Shift_PA_1_2_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M0_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M0_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M0_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M0_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M0_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M0_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M0_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M0_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M0_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 2_1 breakdown of M0 over S0 to S7. M0 is the only M index of the main class with an S
        /// breakdown in this class; M1 to M7 have none anywhere. M8's breakdown lives inside the
        /// second extension's groups rather than here.
        /// </summary>
        public int ShiftCounter_2_1_M0_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M0_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M0_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M0_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M0_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M0_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M0_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M0_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M0_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M0_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 2_3 breakdown of M0. This class declares no pressure curves at all, not even for 3_2 and
        /// 4_3, so every S-indexed entry stops at a counter and two rated pressures.
        /// </summary>
        public int ShiftCounter_2_3_M0_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M0_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M0_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M0_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M0_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M0_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M0_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M0_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M0_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M0_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 3_2 breakdown of M0, S0 to S7. The main class pairs 3_2 with a curve per M index, but no
        /// S-indexed curve exists. ShiftPressureCurve_3_2_M0 in the main class is therefore the
        /// only 3_2 curve value covering M0.
        /// </summary>
        public int ShiftCounter_3_2_M0_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M0_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M0_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M0_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M0_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M0_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M0_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M0_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M0_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M0_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 3_4 breakdown of M0. Every group in this class uses the same S0 to S7 order and the same
        /// triple layout. Within a group the counter for S index k is property 3 × k + 1. For
        /// example, ShiftCounter_3_4_M0_S6 is property 19, and Shift_PR_3_4_M0_S6 is property 21.
        /// </summary>
        public int ShiftCounter_3_4_M0_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M0_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M0_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M0_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M0_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M0_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M0_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M0_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M0_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M0_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Last group of the class, the 4_3 breakdown of M0. With no brake or slip entries here,
        /// the S breakdown applies only to shift counters and their PA and PR values. This group
        /// ends the 144 shift properties of the first extension.
        /// </summary>
        public int ShiftCounter_4_3_M0_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M0_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M0_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M0_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M0_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M0_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M0_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M0_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M0_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M0_S7 { get; set; } = new DIWAAdaptionValue();
    }

    /// <summary>Mass classes M8 to M14 and the speed classes of M8.</summary>
    public class DIWAAdaptionExtension2
    {
        /// <summary>
        /// Starts false while all members already exist, as with the first extension's flag. The S
        /// entries of M8 have their own flag below, independent of this one. The object can
        /// therefore describe M8 to M14 as present while marking the M8 S entries absent, or the
        /// reverse, and nothing here keeps the two flags consistent.
        /// </summary>
        public bool IsExtensionAvailable { get; set; }

        /// <summary>Whether the unit stores the speed classes of M8.</summary>
        public bool IsAP0ExtensionAvailable { get; set; }

        /// <summary>
        /// Each shift group in this class holds fifteen triples: M8 to M14 first, then S0 to S7 of
        /// M8. That is 45 properties per group and 6 × 45 = 270 shift properties, 180 of them
        /// DIWAAdaptionValue instances. The M numbering picks up where the main class stops at M7,
        /// so the full 1_2 range is M0 to M7 in the main class followed by M8 to M14 here.
        /// </summary>
        public int ShiftCounter_1_2_M8 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M8 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M8 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M9 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M9 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M9 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M10 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M10 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M10 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M11 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M11 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M11 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M12 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M12 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M12 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M13 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M13 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M13 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M14 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M14 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M14 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// S-indexed entries of M8 for 1_2, placed right after M14 inside the same group rather
        /// than in a group of their own. They share the class and the group with M8 to M14, but
        /// IsAP0ExtensionAvailable, not IsExtensionAvailable, says whether they carry data. Code
        /// that reads by group has to split each group at this point.
        /// </summary>
        public int ShiftCounter_1_2_M8_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M8_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M8_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M8_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M8_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M8_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M8_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_1_2_M8_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_1_2_M8_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_1_2_M8_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 2_1 group, with the same fifteen-triple layout. ShiftCounter_2_1_M8 is the 46th shift
        /// property of this class because the 1_2 group ahead of it has exactly 45. In general,
        /// group g (counting from 0) starts at property 45 × g + 1, which puts the 4_3 group at
        /// 226.
        /// </summary>
        public int ShiftCounter_2_1_M8 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M8 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M8 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M9 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M9 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M9 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M10 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M10 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M10 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M11 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M11 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M11 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M12 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M12 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M12 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M13 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M13 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M13 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M14 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M14 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M14 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// M8 breakdown for 2_1, S0 to S7. It mirrors the first extension's M0 breakdown of 2_1
        /// triple for triple, so the S ranges of M0 and M8 follow the same eight-step layout even
        /// though they sit in different classes.
        /// </summary>
        public int ShiftCounter_2_1_M8_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M8_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M8_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M8_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M8_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M8_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M8_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_1_M8_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_1_M8_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_1_M8_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 2_3 group for M8 to M14. As in the main class, 2_3 gets no pressure curve, so the curve
        /// blocks at the end of this class cover only 3_2 and 4_3.
        /// </summary>
        public int ShiftCounter_2_3_M8 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M8 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M8 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M9 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M9 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M9 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M10 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M10 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M10 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M11 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M11 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M11 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M12 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M12 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M12 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M13 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M13 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M13 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M14 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M14 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M14 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 2_3 breakdown of M8 over S0 to S7. These eight triples close the group at 45 properties,
        /// and the 3_2 group starts next with M8.
        /// </summary>
        public int ShiftCounter_2_3_M8_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M8_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M8_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M8_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M8_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M8_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M8_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_2_3_M8_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_2_3_M8_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_2_3_M8_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 3_2 group for M8 to M14, matched by ShiftPressureCurve_3_2_M8 to M14 at the end of the
        /// class. That curve block has seven entries, one per M index, and none for the S entries
        /// of M8. Adding an M index here therefore also means adding a curve property there.
        /// </summary>
        public int ShiftCounter_3_2_M8 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M8 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M8 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M9 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M9 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M9 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M10 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M10 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M10 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M11 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M11 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M11 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M12 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M12 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M12 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M13 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M13 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M13 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M14 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M14 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M14 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 3_2 breakdown of M8, S0 to S7. Like the first extension's 3_2 breakdown of M0, it has no
        /// curve counterpart. The main-style curve ShiftPressureCurve_3_2_M8 is the only 3_2 curve
        /// covering M8.
        /// </summary>
        public int ShiftCounter_3_2_M8_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M8_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M8_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M8_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M8_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M8_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M8_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_2_M8_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_2_M8_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_2_M8_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 3_4 group for M8 to M14, the same seven triples as the other groups of this class. It
        /// has no curve block, like 1_2 and 2_3.
        /// </summary>
        public int ShiftCounter_3_4_M8 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M8 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M8 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M9 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M9 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M9 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M10 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M10 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M10 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M11 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M11 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M11 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M12 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M12 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M12 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M13 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M13 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M13 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M14 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M14 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M14 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 3_4 breakdown of M8 over S0 to S7, eight triples that end the fifth group of the class
        /// at 45 properties.
        /// </summary>
        public int ShiftCounter_3_4_M8_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M8_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M8_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M8_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M8_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M8_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M8_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_3_4_M8_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_3_4_M8_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_3_4_M8_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 4_3 group for M8 to M14, the last of the six. 4_3 is the second direction with a curve
        /// block here, ShiftPressureCurve_4_3_M8 to M14, in the same M order as this group.
        /// </summary>
        public int ShiftCounter_4_3_M8 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M8 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M8 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M9 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M9 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M9 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M10 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M10 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M10 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M11 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M11 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M11 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M12 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M12 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M12 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M13 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M13 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M13 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M14 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M14 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M14 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// 4_3 breakdown of M8, S0 to S7. These are the last shift triples across all three
        /// classes. After them come only the curve doubles, which have no S form.
        /// </summary>
        public int ShiftCounter_4_3_M8_S0 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M8_S0 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M8_S1 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M8_S1 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M8_S2 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M8_S2 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M8_S3 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M8_S3 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M8_S4 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M8_S4 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M8_S5 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M8_S5 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M8_S6 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M8_S6 { get; set; } = new DIWAAdaptionValue();
        public int ShiftCounter_4_3_M8_S7 { get; set; }
        public DIWAAdaptionValue Shift_PA_4_3_M8_S7 { get; set; } = new DIWAAdaptionValue();
        public DIWAAdaptionValue Shift_PR_4_3_M8_S7 { get; set; } = new DIWAAdaptionValue();
        /// <summary>
        /// Curves for 3_2, continuing the main class's M0 to M7 with M8 to M14: seven doubles, no
        /// rating, and 0.0 until set. Unlike the shift triples, the curves are gathered at the end
        /// of the class instead of sitting beside their group. As in the first extension, there is
        /// no curve for any S entry, and this class has no brake entries for M8 to M14 either.
        /// </summary>
        public double ShiftPressureCurve_3_2_M8 { get; set; }
        public double ShiftPressureCurve_3_2_M9 { get; set; }
        public double ShiftPressureCurve_3_2_M10 { get; set; }
        public double ShiftPressureCurve_3_2_M11 { get; set; }
        public double ShiftPressureCurve_3_2_M12 { get; set; }
        public double ShiftPressureCurve_3_2_M13 { get; set; }
        public double ShiftPressureCurve_3_2_M14 { get; set; }
        /// <summary>
        /// Curves for 4_3, M8 to M14, ending the class. Together with the main class's eight, each
        /// of the two curve directions spans 15 M indices. That makes 30 curve values in all, of
        /// which 14 are meaningful only when IsExtensionAvailable is true.
        /// </summary>
        public double ShiftPressureCurve_4_3_M8 { get; set; }
        public double ShiftPressureCurve_4_3_M9 { get; set; }
        public double ShiftPressureCurve_4_3_M10 { get; set; }
        public double ShiftPressureCurve_4_3_M11 { get; set; }
        public double ShiftPressureCurve_4_3_M12 { get; set; }
        public double ShiftPressureCurve_4_3_M13 { get; set; }
        public double ShiftPressureCurve_4_3_M14 { get; set; }
    }
}
