using System;
using System.Globalization;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    public partial class DIWASPManager
    {
        /// <summary>Request of the SP configuration of a UDS unit (ReadDataByIdentifier 010B, the counterpart of LID 0B).</summary>
        private const string RequestSPConfigurationUDS = "22 01 0B";

        /// <summary>Length of the answer: 62 01 0B, the SP position, then three blocks of four bytes.</summary>
        private const int LengthSPConfigurationUDS = 16;

        /// <summary>
        /// Reads the SP configuration of a DIWA6 unit from its positive answer to "22 01 0B".
        /// After the three echo bytes (62 01 0B) the answer holds the SP position the pin was last
        /// in (0 open, 1 GND, 2 +24 V) and one block of four bytes for each wiring, in the order
        /// V24, Open, GND: SP1..SP6 in bits 0..5; the characteristics the SP switches in bits 0..6
        /// (fix, kickdown, alternative torque limit, acceleration limit, acceleration limit at
        /// kickdown, driveline disengaged while braking in first gear, acceleration limit
        /// optimization); the SensoTop slider position and its maximum in percent. A missing,
        /// negative or short answer gives a configuration whose DataIsValid is false.
        /// </summary>
        public DIWASPUDSconfigDP GetSPConfigurationUDS(UDS_DIWA6_ECUSIDDataField sidData)
        {
            DIWASPUDSconfigDP config = new DIWASPUDSconfigDP();
            if (sidData == null || !sidData.DataIsValid || sidData.SIDValues == null)
                return config;

            LID_SID_DataValue answer = sidData.SIDValues.Find(x => x != null && x.Request == RequestSPConfigurationUDS);
            if (answer == null || answer.ResponseTyp != ResponseTyp.Positive || answer.Response == null)
                return config;

            string[] bytes = answer.Response.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (bytes.Length < LengthSPConfigurationUDS)
                return config;

            config.SPPosition = (DIWASPPosition)Byte(bytes, 3);
            config.ConfigurationV24 = ReadSwitchBlock(bytes, 4);
            config.ConfigurationOpen = ReadSwitchBlock(bytes, 8);
            config.ConfigurationGND = ReadSwitchBlock(bytes, 12);
            config.DataIsValid = true;
            return config;
        }

        private static DIWASPUDSswitchConfigurationDP ReadSwitchBlock(string[] bytes, int start)
        {
            int sp = Byte(bytes, start);
            int characteristics = Byte(bytes, start + 1);

            DIWASPUDSswitchConfigurationDP block = new DIWASPUDSswitchConfigurationDP();
            block.SP1 = Bit(sp, 0);
            block.SP2 = Bit(sp, 1);
            block.SP3 = Bit(sp, 2);
            block.SP4 = Bit(sp, 3);
            block.SP5 = Bit(sp, 4);
            block.SP6 = Bit(sp, 5);
            block.CharacterActivatAsFix = Bit(characteristics, 0);
            block.CharacterActivatKickdown = Bit(characteristics, 1);
            block.CharacterActivatAltTorqueLimit = Bit(characteristics, 2);
            block.CharacterConsiderACClimit = Bit(characteristics, 3);
            block.CharacterActivateAccelerationLimitAtKickdown = Bit(characteristics, 4);
            block.CharacterDrivelineDisengageWhileBrakingInFirstGear = Bit(characteristics, 5);
            block.CharacterAccLimitOptimization = Bit(characteristics, 6);
            block.SensoTopSlider = Byte(bytes, start + 2);
            block.SensoTopSliderMax = Byte(bytes, start + 3);
            return block;
        }

        private static int Byte(string[] bytes, int index)
        {
            return int.Parse(bytes[index], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        private static DIWAECUSwitchStates Bit(int value, int bit)
        {
            return ((value >> bit) & 1) == 1 ? DIWAECUSwitchStates.On : DIWAECUSwitchStates.Off;
        }
    }

    /// <summary>
    /// The SP configuration of a UDS unit: where its SP pin was last wired and, for each of the
    /// three wirings, which switch programs and characteristics it selects.
    /// </summary>
    public class DIWASPUDSconfigDP
    {
        public bool DataIsValid { get; set; }

        public DIWASPPosition SPPosition { get; set; }

        public DIWASPUDSswitchConfigurationDP ConfigurationV24 { get; set; } = new DIWASPUDSswitchConfigurationDP();

        public DIWASPUDSswitchConfigurationDP ConfigurationOpen { get; set; } = new DIWASPUDSswitchConfigurationDP();

        public DIWASPUDSswitchConfigurationDP ConfigurationGND { get; set; } = new DIWASPUDSswitchConfigurationDP();
    }

    /// <summary>The states of SP1 to SP6 and of the characteristics for one wiring, and the SensoTop slider in percent.</summary>
    public class DIWASPUDSswitchConfigurationDP
    {
        public DIWAECUSwitchStates SP1 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP2 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP3 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP4 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP5 { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates SP6 { get; set; } = DIWAECUSwitchStates.NotAvailable;

        public DIWAECUSwitchStates CharacterActivatAsFix { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterActivatKickdown { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterActivatAltTorqueLimit { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterConsiderACClimit { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterActivateAccelerationLimitAtKickdown { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterDrivelineDisengageWhileBrakingInFirstGear { get; set; } = DIWAECUSwitchStates.NotAvailable;
        public DIWAECUSwitchStates CharacterAccLimitOptimization { get; set; } = DIWAECUSwitchStates.NotAvailable;

        /// <summary>SensoTop slider position [%]; shown only within 0..SensoTopSliderMax.</summary>
        public int SensoTopSlider { get; set; }

        public int SensoTopSliderMax { get; set; }
    }
}
