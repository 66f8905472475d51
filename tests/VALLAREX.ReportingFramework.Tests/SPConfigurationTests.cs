/*
 * Checks how DIWASPManager turns diagnostic answers into SP configurations, both from a list of
 * request/response pairs for the 21 0B read and from a UDS field holding a 22 01 0B answer. Valid
 * data yields the active position and, for each position, the SP switches, characteristic switches
 * and slider. An answer that is missing, negative, too short or unreadable, or a null list, must
 * leave DataIsValid false rather than throw.
 */
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.SPconfiguration;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    /// <summary>The SP configuration read from the unit's answers (DIWASPManager).</summary>
    public class SPConfigurationTests
    {
        /// <summary>
        /// A complete positive answer to 21 0B, fifteen bytes long; several invalid cases below are
        /// this answer with one change.
        /// </summary>
        private const string Answer = "61 0B 01 05 41 32 64 00 00 FF FF 3F 7F 10 20";

        /// <summary>
        /// Builds one request/response pair with the given answer type, which is the element type
        /// both manager methods read.
        /// </summary>
        private static LID_SID_DataValue Sid(string request, string response, ResponseTyp typ)
        {
            return new LID_SID_DataValue { Request = request, Response = response, ResponseTyp = typ };
        }

        [Fact]
        public void PositiveAnswerTo210BGivesPositionProgramsCharacteristicsAndSlider()
        {
            // The negative 21 0B answer and the positive 21 0C answer come first and must be
            // passed over, so only the last entry, a positive 21 0B answer, decides the
            // configuration.
            List<LID_SID_DataValue> sids = new List<LID_SID_DataValue>
            {
                Sid("21 0B", "7F 21 12", ResponseTyp.Negative),
                Sid("21 0C", Answer, ResponseTyp.Positive),
                Sid("21 0B", Answer, ResponseTyp.Positive)
            };

            DIWASPConfiguration config = new DIWASPManager().GetDIWASPConfiguration(sids);

            Assert.True(config.DataIsValid);
            Assert.Equal(DIWASPPosition.GND, config.SPPosition);
            Assert.Equal(DIWAECUSwitchStates.On, config.ConfigurationOPEN.SP1);
            Assert.Equal(DIWAECUSwitchStates.On, config.ConfigurationOPEN.CharacterDrivelineDisengageWhileBrakingInFirstGear);
            Assert.Equal(50, config.ConfigurationOPEN.SensoTopSlider);
            Assert.Equal(-1, config.ConfigurationGND.SensoTopSlider);
            Assert.Equal(DIWAECUSwitchStates.On, config.ConfigurationV24.CharacterConsiderACClimit);
            Assert.Equal(16, config.ConfigurationV24.SensoTopSlider);
        }

        [Theory]
        [InlineData("21 0B", "61 0B 01 05 41 32 64 00 00 FF FF 3F 7F 10", ResponseTyp.Positive)]
        [InlineData("21 0B", Answer, ResponseTyp.Negative)]
        [InlineData("21 0C", Answer, ResponseTyp.Positive)]
        [InlineData("21 0B", "61 0B 03 05 41 32 64 00 00 FF FF 3F 7F 10 20", ResponseTyp.Positive)]
        [InlineData("21 0B", "61 0B 01 XX 41 32 64 00 00 FF FF 3F 7F 10 20", ResponseTyp.Positive)]
        public void ShortNegativeMissingOrUnreadableAnswerGivesConfigurationNotValid(string request, string response, ResponseTyp typ)
        {
            DIWASPManager manager = new DIWASPManager();

            Assert.False(manager.GetDIWASPConfiguration(new List<LID_SID_DataValue> { Sid(request, response, typ) }).DataIsValid);
            // A null list must also give an invalid configuration instead of an exception.
            Assert.False(manager.GetDIWASPConfiguration((List<LID_SID_DataValue>)null).DataIsValid);
        }

        [Fact]
        public void UDSAnswerHoldsTheBlocksInTheOrderV24OpenGND()
        {
            UDS_DIWA6_ECUSIDDataField sid = new UDS_DIWA6_ECUSIDDataField { DataIsValid = true };
            // After 62 01 0B and one more byte come three blocks of four bytes, which the
            // assertions read in the order V24, Open, GND.
            sid.SIDValues.Add(Sid("22 01 0B", "62 01 0B 02 01 01 0A 64 02 02 14 64 04 40 1E 64", ResponseTyp.Positive));
            DIWASPManager manager = new DIWASPManager();

            DIWASPUDSconfigDP config = manager.GetSPConfigurationUDS(sid);

            Assert.True(config.DataIsValid);
            Assert.Equal(DIWASPPosition.V24, config.SPPosition);
            Assert.Equal(DIWAECUSwitchStates.On, config.ConfigurationV24.SP1);
            Assert.Equal(DIWAECUSwitchStates.On, config.ConfigurationV24.CharacterActivatAsFix);
            Assert.Equal(DIWAECUSwitchStates.On, config.ConfigurationOpen.SP2);
            Assert.Equal(DIWAECUSwitchStates.On, config.ConfigurationOpen.CharacterActivatKickdown);
            Assert.Equal(DIWAECUSwitchStates.On, config.ConfigurationGND.SP3);
            Assert.Equal(DIWAECUSwitchStates.On, config.ConfigurationGND.CharacterAccLimitOptimization);

            // Dropping the final byte leaves the last block one byte short, which must make the
            // whole configuration invalid.
            sid.SIDValues[0].Response = "62 01 0B 02 01 01 0A 64 02 02 14 64 04 40 1E";
            Assert.False(manager.GetSPConfigurationUDS(sid).DataIsValid);
        }
    }
}
