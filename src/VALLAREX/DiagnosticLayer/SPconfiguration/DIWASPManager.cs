using System;
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// Reads the SP configuration (DIWASPConfiguration) from a unit's answers. Each family adds
    /// the overload for its own SID data in DIWASPManager.&lt;Family&gt;.cs
    /// (GetDIWASPConfiguration, GetSPConfigurationUDS).
    /// </summary>
    public partial class DIWASPManager
    {
        /// <summary>The request that reads the SP configuration (local identifier 0B).</summary>
        private const string SPConfigurationRequest = "21 0B";

        /// <summary>Bytes of a complete answer: 61 0B, the pin position, four bytes per wiring.</summary>
        private const int SPConfigurationAnswerLength = 3 + 3 * 4;

        /// <summary>
        /// The SP configuration from the positive answer to "21 0B" among the unit's LID/SID
        /// answers. Answer bytes after "61 0B": the wiring of the SP pin (0 open, 1 ground,
        /// 2 +24 V), then for the wirings OPEN, GND and V24 four bytes each: the switch programs
        /// (bit 0 to 5: SP1 to SP6 on), the driving characteristics (bit 0 kickdown, 1 AS fix,
        /// 2 alternative torque limit, 3 acceleration limit at kickdown, 4 acceleration limit
        /// optimization, 5 consider AC limit, 6 driveline disengaged while braking in first gear),
        /// the SensoTop slider position and its maximum [%] (FF: not available, given as -1).
        /// Without such an answer, or with a short or unreadable one, the configuration is not valid.
        /// </summary>
        public DIWASPConfiguration GetDIWASPConfiguration(List<LID_SID_DataValue> sidValues)
        {
            DIWASPConfiguration configuration = new DIWASPConfiguration();
            if (sidValues == null)
            {
                return configuration;
            }

            foreach (LID_SID_DataValue sid in sidValues)
            {
                if (sid == null || sid.Request != SPConfigurationRequest || sid.ResponseTyp != ResponseTyp.Positive)
                {
                    continue;
                }

                byte[] answer = ToBytes(sid.Response);
                if (answer == null || answer.Length < SPConfigurationAnswerLength || answer[2] > (byte)DIWASPPosition.V24)
                {
                    continue;
                }

                configuration.SPPosition = (DIWASPPosition)answer[2];
                configuration.ConfigurationOPEN = ToSwitchConfiguration(answer, 3);
                configuration.ConfigurationGND = ToSwitchConfiguration(answer, 7);
                configuration.ConfigurationV24 = ToSwitchConfiguration(answer, 11);
                configuration.DataIsValid = true;
                break;
            }

            return configuration;
        }

        /// <summary>The four bytes of one wiring from the given offset.</summary>
        private static DIWASPSwitchConfiguration ToSwitchConfiguration(byte[] answer, int offset)
        {
            byte programs = answer[offset];
            byte characters = answer[offset + 1];

            DIWASPSwitchConfiguration configuration = new DIWASPSwitchConfiguration();
            configuration.SP1 = ToSwitchState(programs, 0);
            configuration.SP2 = ToSwitchState(programs, 1);
            configuration.SP3 = ToSwitchState(programs, 2);
            configuration.SP4 = ToSwitchState(programs, 3);
            configuration.SP5 = ToSwitchState(programs, 4);
            configuration.SP6 = ToSwitchState(programs, 5);
            configuration.CharacterActivatKickdown = ToSwitchState(characters, 0);
            configuration.CharacterActivatAsFix = ToSwitchState(characters, 1);
            configuration.CharacterActivatAltTorqueLimit = ToSwitchState(characters, 2);
            configuration.CharacterActivateAccelerationLimitAtKickdown = ToSwitchState(characters, 3);
            configuration.CharacterAccLimitOptimization = ToSwitchState(characters, 4);
            configuration.CharacterConsiderACClimit = ToSwitchState(characters, 5);
            configuration.CharacterDrivelineDisengageWhileBrakingInFirstGear = ToSwitchState(characters, 6);
            configuration.SensoTopSlider = answer[offset + 2] == 0xFF ? -1 : answer[offset + 2];
            configuration.SensoTopSliderMax = answer[offset + 3] == 0xFF ? -1 : answer[offset + 3];
            return configuration;
        }

        private static DIWAECUSwitchStates ToSwitchState(byte bits, int bit)
        {
            return (bits & (1 << bit)) != 0 ? DIWAECUSwitchStates.On : DIWAECUSwitchStates.Off;
        }

        /// <summary>The hex bytes of an answer ("61 0B 00 ..."), or null where it holds no such bytes.</summary>
        private static byte[] ToBytes(string response)
        {
            if (string.IsNullOrEmpty(response))
            {
                return null;
            }

            string[] parts = response.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!byte.TryParse(parts[i], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out bytes[i]))
                {
                    return null;
                }
            }
            return bytes;
        }
    }
}
