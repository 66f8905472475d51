/*
 * Checks how DIWAAdaptionManager turns adaption data into a DIWAAdaptionAnalysis. The data comes
 * either as a raw int block or as a DIWA3 field of named values. Raw values are scaled by 0.01
 * into the analysis members, each pressure gets a DIWAAdaptionStatus, and the analysis Status is
 * the worst of those ratings. The tests build zero-filled blocks of MainBlock values, so only the
 * indexes they set can change a result. They also cover the extensions, too-short blocks, unread
 * fields and the hybrid analysis.
 */
using System.Collections.Generic;
using System.Linq;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    /// <summary>Decoding and rating of the raw adaption block (DIWAAdaptionManager).</summary>
    public class AdaptionTests
    {
        // 6 shifts * 8 mass classes * (counter, PA, PR) + 2 curves * 8 + 8 * 3 brake values + 5 slips
        private const int MainBlock = 189;

        /// <summary>
        /// The rows pin the rating limits: 39 stays OK while 40 is a Warning, and 60 and -75 are
        /// both Error, so a large negative pressure is rated like a large positive one.
        /// </summary>
        [Theory]
        [InlineData(39, DIWAAdaptionStatus.OK)]
        [InlineData(40, DIWAAdaptionStatus.Warning)]
        [InlineData(60, DIWAAdaptionStatus.Error)]
        [InlineData(-75, DIWAAdaptionStatus.Error)]
        [InlineData(Constants.i32NotAvailable, DIWAAdaptionStatus.NotAvailable)]
        public void PressureIsRatedByItsSizeAndTheBlockTakesTheWorstRating(int raw, DIWAAdaptionStatus expected)
        {
            // Every other value is zero, and the zeros rate OK, so the block's overall status
            // follows index 1 alone.
            List<int> values = new int[MainBlock].ToList();
            values[1] = raw; // PA of shift 1-2, mass class M0

            DIWAAdaptionAnalysis analysis = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(values);

            Assert.True(analysis.DataIsValid);
            Assert.Equal(expected, analysis.Shift_PA_1_2_M0.Status);
            // A rated value is the raw value times 0.01, so 39 gives 0.39, compared to 6 decimals.
            // A NotAvailable value is not scaled and reads back as 0.
            Assert.Equal(expected == DIWAAdaptionStatus.NotAvailable ? 0 : raw * 0.01, analysis.Shift_PA_1_2_M0.Value, 6);
            // A NotAvailable member does not pull the block down: the overall status stays OK in
            // that case.
            Assert.Equal(expected == DIWAAdaptionStatus.NotAvailable ? DIWAAdaptionStatus.OK : expected, analysis.Status);
        }

        [Fact]
        public void RawBlockLandsInItsMembersAndTheExtensionsItHoldsAndAShortOneIsNotValid()
        {
            DIWAAdaptionManager manager = new DIWAAdaptionManager();
            // The 144 values after the main part make up extension 1. Extension 2 gets no values,
            // so it reports itself as not available.
            int[] raw = new int[MainBlock + 144];
            raw[0] = 11;                // counter 1-2 M0
            // Each shift takes 24 slots, three per mass class in the order counter, PA, PR. So 5 *
            // 24 is the sixth shift, 4-3, and +2 is its PR for M0. The six shifts end at 144,
            // where the curves begin.
            raw[5 * 24 + 2] = 20;       // PR 4-3 M0
            raw[144] = 25;              // pressure curve 3-2 M0
            // The brake values start at 160, after 144 + 2 * 8 curve values, so 162 is the third
            // value of M0. Its 45 scales to 0.45 and rates Warning, which is the worst rating in
            // this block.
            raw[162] = 45;              // brake PR M0
            raw[188] = 220;             // slip retarder
            // This is the last slot of extension 1, which spans MainBlock to MainBlock + 143.
            raw[MainBlock + 143] = 35;  // extension 1: PR 4-3 M0 S7

            DIWAAdaptionAnalysis analysis = manager.GetDIWAAdaptionAnalysis(raw.ToList());

            Assert.True(analysis.DataIsValid);
            Assert.Equal(11, analysis.ShiftCounter_1_2_M0);
            Assert.Equal(0.2, analysis.Shift_PR_4_3_M0.Value, 6);
            Assert.Equal(0.25, analysis.ShiftPressureCurve_3_2_M0, 6);
            Assert.Equal(DIWAAdaptionStatus.Warning, analysis.Brake_PR_M0.Status);
            Assert.Equal(2.2, analysis.TransmissionSlip_GearRetarder, 6);
            Assert.True(analysis.AdaptionExtension1.IsExtensionAvailable);
            Assert.Equal(0.35, analysis.AdaptionExtension1.Shift_PR_4_3_M0_S7.Value, 6);
            Assert.False(analysis.AdaptionExtension2.IsExtensionAvailable);
            Assert.Equal(DIWAAdaptionStatus.Warning, analysis.Status);

            // a block shorter than the main part, or data not read, give an analysis that is not valid
            Assert.False(manager.GetDIWAAdaptionAnalysis(new int[MainBlock - 1].ToList()).DataIsValid);
            // The values have the full length, so only the DataIsValid flag makes this analysis
            // invalid.
            KWP_DIWA5_ECUAdaptionDataField notRead = new KWP_DIWA5_ECUAdaptionDataField { DataIsValid = false, Values = new int[MainBlock].ToList() };
            Assert.False(manager.GetDIWAAdaptionAnalysis(notRead).DataIsValid);
            // A block of exactly MainBlock values is not enough for the hybrid analysis.
            Assert.False(manager.GetDIWA5HybridAdaptionAnalysis(new int[MainBlock].ToList()).DataIsValid);
        }

        [Fact]
        public void DIWA3ValuesTakeTheUnitsRatingAndTheAnalysisTheWorst()
        {
            // DIWA3 data comes keyed by member name in Values, with ratings keyed the same way in
            // States. Shift_PA has no States entry and comes back OK, while the Error given for
            // Shift_PR is taken as it is and becomes the analysis status.
            KWP_DIWA3_E310_ECUAdaptionDataField field = new KWP_DIWA3_E310_ECUAdaptionDataField { DataIsValid = true };
            field.Values.Add("ShiftCounter_1_2_M0", 5);
            field.Values.Add("Shift_PA_1_2_M0", 0.3);
            field.Values.Add("Shift_PR_1_2_M0", 0.7);
            field.States.Add("Shift_PR_1_2_M0", DIWAAdaptionStatus.Error);

            DIWAAdaptionAnalysis analysis = new DIWAAdaptionManager().GetDIWAAdaptionAnalysis(field);

            Assert.Equal(5, analysis.ShiftCounter_1_2_M0);
            Assert.Equal(DIWAAdaptionStatus.OK, analysis.Shift_PA_1_2_M0.Status);
            Assert.Equal(DIWAAdaptionStatus.Error, analysis.Shift_PR_1_2_M0.Status);
            Assert.Equal(DIWAAdaptionStatus.Error, analysis.Status);
        }
    }
}
