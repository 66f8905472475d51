/*
 * Declares the callback signatures for queued report jobs, reporting completion with a
 * QueuedJobResult and progress with the standard ProgressChangedEventArgs, plus enums naming job
 * kinds, output forms and HTML report kinds.
 */
using System.ComponentModel;
using VALLAREX.ReportingFramework;

namespace VALLAREX.ReportingFramework.QueuedReporting
{
    public delegate void JobCompletedChangedEventHandler(object sender, QueuedJobResult e);

    public delegate void JobProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);

    public enum QueuedReportJobs
    {
        NotAvailable = 0,
        /// <summary>
        /// Implicit numbering gives ECU_Report 1 and BDS_Report 2, so the explicit values from 3
        /// onward continue without a gap or clash.
        /// </summary>
        ECU_Report,
        BDS_Report,
        Fleet_Report = 3,
        Fleet_DataExport = 4,
        Difference_Report = 5,
        GentalDriver_Report = 6
    }

    /// <summary>
    /// gewaehlte Ausgabeform
    /// </summary>
    public enum ReportingViewTyps
    {
        /// <summary>
        /// nicht definiert
        /// </summary>
        NotAvailable = 0,
        /// <summary>
        /// Internetseite
        /// </summary>
        HTML,
        /// <summary>
        /// Excel - Arbeitsblatt
        /// </summary>
        EXCEL
    }

    public enum HTMLReportTyp
    {
        SingleFile = 0,
        DeltaFile = 1,
        Fleet = 2,
        GentelDriver = 3
    }
}
