/*
 * Holds, as string constants, the text keys that the delta key data page passes to rm.GetString.
 * Because each value comes from nameof, renaming a constant also changes the key it looks up, so
 * the matching resource entry must be renamed with it.
 */
namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    /// <summary>
    /// Names of the Reporter text keys that the delta key data page looks up through rm
    /// (rm.GetString(Resource.SR_KeyData)); each constant is its own key name.
    /// </summary>
    internal static class Resource
    {
        /// <summary>
        /// nameof yields the identifier exactly as written, so the spelling and casing of each
        /// constant are the key text itself.
        /// </summary>
        public const string SR_KeyData = nameof(SR_KeyData);
        public const string RIO_Indice = nameof(RIO_Indice);
        public const string RIO_Unit = nameof(RIO_Unit);
        public const string SR_Tendency = nameof(SR_Tendency);
        /// <summary>
        /// The numbers in the RIOKeyData names are not consecutive. Each constant is a separate key
        /// rather than an index, so adding or removing one leaves the others unchanged.
        /// </summary>
        public const string RIOKeyData1 = nameof(RIOKeyData1);
        public const string RIOKeyData2 = nameof(RIOKeyData2);
        public const string RIOKeyData9 = nameof(RIOKeyData9);
        public const string RIOKeyData10 = nameof(RIOKeyData10);
        public const string RIOKeyData11 = nameof(RIOKeyData11);
        public const string RIOKeyData12 = nameof(RIOKeyData12);
        public const string RIOKeyData16 = nameof(RIOKeyData16);
        public const string RIOKeyData17 = nameof(RIOKeyData17);
        public const string SR_AvgSpeed = nameof(SR_AvgSpeed);
        public const string RIOKeyData18 = nameof(RIOKeyData18);
        public const string RIOKeyData19 = nameof(RIOKeyData19);
        public const string RIOKeyData26 = nameof(RIOKeyData26);
        public const string RIOKeyData28 = nameof(RIOKeyData28);
        public const string RIOKeyData29 = nameof(RIOKeyData29);
        public const string RIOKeyData30 = nameof(RIOKeyData30);
        public const string RIOKeyData31 = nameof(RIOKeyData31);
        public const string RIOKeyData37 = nameof(RIOKeyData37);
        public const string RIO_CorrAxle = nameof(RIO_CorrAxle);
        public const string RIO_DynTyreRad = nameof(RIO_DynTyreRad);
        public const string RIOKeyData42 = nameof(RIOKeyData42);
        public const string RIO_Version = nameof(RIO_Version);
        public const string SR_NA = nameof(SR_NA);
    }
}
