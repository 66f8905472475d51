namespace VALLAREX.BasicApplicationLayer.Settings
{
    /// <summary>
    /// Settings of the service classification.
    /// </summary>
    public static class ZenririxDiagnosticToolsSetting
    {
        /// <summary>
        /// Engine speed limit of the LOR classification: the class holds the speeds up to the limit
        /// (SLabove3400: above 3400 rpm). The pages name the limits in two ways.
        /// </summary>
        public enum ClassificationSpeedLOR
        {
            SL600,
            SL800,
            SL1000,
            SL1200,
            SL1400,
            SL1600,
            SL1800,
            SL2000,
            SL2200,
            SL2400,
            SL2600,
            SL2800,
            SL3000,
            SL3200,
            SL3400,
            SLabove3400,

            RPM600Limit = SL600,
            RPM800Limit = SL800,
            RPM1000Limit = SL1000,
            RPM1200Limit = SL1200,
            RPM1400Limit = SL1400,
            RPM1600Limit = SL1600,
            RPM1800Limit = SL1800,
            RPM2000Limit = SL2000,
            RPM2200Limit = SL2200,
            RPM2400Limit = SL2400,
            RPM2600Limit = SL2600,
            RPM2800Limit = SL2800,
            RPM3000Limit = SL3000,
            RPM3200Limit = SL3200,
            RPM3400Limit = SL3400,
            RPM3600Limit = SLabove3400,
        }

        /// <summary>
        /// Torque limit of the LOR classification in Nm. The pages name the limits in two ways.
        /// </summary>
        public enum ClassificationTorqueLOR
        {
            TQ0,
            TQ125,
            TQ250,
            TQ375,
            TQ500,
            TQ625,
            TQ750,
            TQ875,
            TQ1000,
            TQ1125,
            TQ1250,
            TQ1375,
            TQ1500,
            TQ1625,
            TQ1750,
            TQ1875,

            Nm0LimitLOR = TQ0,
            Nm125LimitLOR = TQ125,
            Nm250LimitLOR = TQ250,
            Nm375LimitLOR = TQ375,
            Nm500LimitLOR = TQ500,
            Nm625LimitLOR = TQ625,
            Nm750LimitLOR = TQ750,
            Nm875LimitLOR = TQ875,
            Nm1000LimitLOR = TQ1000,
            Nm1125LimitLOR = TQ1125,
            Nm1250LimitLOR = TQ1250,
            Nm1375LimitLOR = TQ1375,
            Nm1500LimitLOR = TQ1500,
            Nm1625LimitLOR = TQ1625,
            Nm1750LimitLOR = TQ1750,
            Nm1875LimitLOR = TQ1875,
        }
    }
}
