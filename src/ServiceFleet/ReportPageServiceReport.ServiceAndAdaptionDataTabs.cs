/*
 * Builds the HTML for the single-ECU service-data and adaption-data tabs of the service report,
 * plus a placeholder for the fleet service view. Each single-tab method checks the exact runtime
 * type of the report entry's OriginalDataObject against the known ECU file classes. A match is
 * cast and handed to that variant's page class, whose CreatePageHTMLCode supplies the returned
 * markup. Types that match no branch get a not-available message built from the "SR_NA" resource
 * string. An exception inside the try is logged through objLogger and turned into that same
 * message instead of propagating.
 */
using System;
using System.Text;
using System.Xml.XPath;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Linq.Expressions;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.ReportingFramework.Pages;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    public partial class ReportPageServiceReport : ReportPage
    {


        /// <summary>
        /// The checks use GetType() == typeof(...), so only the exact classes match. A subclass of
        /// any of these ECU file types skips every branch and gets the not-available message. A
        /// null dataObject or OriginalDataObject throws a NullReferenceException, which the catch
        /// logs and reports as not available. The worker parameter is not read here.
        /// </summary>
        private string GetHTMLCodeSingleServiceDataTab(DIWAServiceReportData dataObject,
                                                            BackgroundWorker worker)
        {
            try
            {

                #region DIWA5

                if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA5_ECUFile))
                {
                    KWP_DIWA5_ECUFile tempECUFile = dataObject.OriginalDataObject as KWP_DIWA5_ECUFile;

                    // The page object is created with a null argument and used only to produce the
                    // HTML string for this one file.
                    DIWA5.ReportPageService showLockView = new DIWA5.ReportPageService(null);

                    return showLockView.CreatePageHTMLCode(tempECUFile);
                }

                #endregion

                #region DIWA3-E3

                if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                {
                    KWP_DIWA3_E310_ECUFile tempECUFile = dataObject.OriginalDataObject as KWP_DIWA3_E310_ECUFile;
 
                    DIWA3.ReportPageService showLockView = new DIWA3.ReportPageService(null);

                    return showLockView.CreatePageHTMLCode(tempECUFile);
                }

                #endregion

                #region DIWA5-H

                if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA5H_ECUFile))
                {
                    KWP_DIWA5H_ECUFile tempECUFile = dataObject.OriginalDataObject as KWP_DIWA5H_ECUFile;
 
                    DIWA5H.ReportPageService showLockView = new DIWA5H.ReportPageService(null);

                    return showLockView.CreatePageHTMLCode(tempECUFile);
                }

                #endregion

                #region DIWA3-E2

                if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA3_E200_ECUFile))
                {
                    KWP_DIWA3_E200_ECUFile tempECUFile = dataObject.OriginalDataObject as KWP_DIWA3_E200_ECUFile;
 

                    // For the E200 variant the service tab shows a fixed unsupported comment,
                    // while the adaption tab below does have an E200 page.
                    return GetCommentHTMLString("This view is not supported for E200!");
                }

                #endregion

                // Reached when no branch matched. The message is built with the OkMessage style
                // and the attention image.
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.OkMessage).ToString();


            }
            catch (Exception e)
            {
                objLogger.Log(e);
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.OkMessage).ToString();
            }
        }



        /// <summary>
        /// Returns a fixed comment whatever the list contents or the MakeItInteractive flag are, so
        /// an empty or null list gives the same output.
        /// </summary>
        private string GetHTMLCodeServiceDataFleet(List<DIWAServiceReportData> ServiceFleetDataList,
                                                    bool MakeItInteractive)
        {
            try
            {


                return GetCommentHTMLString("This view is not yet definied!");
            }
            catch (Exception e)
            {
                // Debug.WriteLine only writes in builds with DEBUG defined, so objLogger is the
                // record kept in release builds.
                Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                objLogger.Log(e);
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.OkMessage).ToString();
            }
        }

        /// <summary>
        /// Uses the same exact-type dispatch as the service tab, but with each variant's adaption
        /// page class. Here the E200 file has its own DIWA3_E2 page rather than an unsupported
        /// notice.
        /// </summary>
        private string GetHTMLCodeSingleAdaptionDataTab(DIWAServiceReportData dataObject,
                                                     BackgroundWorker worker)
        {
            try
            {

                #region DIWA5

                if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA5_ECUFile))
                {
                    KWP_DIWA5_ECUFile tempECUFile = dataObject.OriginalDataObject as KWP_DIWA5_ECUFile;

                    DIWA5.ReportPageAdaption showLockView = new DIWA5.ReportPageAdaption(null);

                    return showLockView.CreatePageHTMLCode(tempECUFile);
                }

                #endregion

                #region DIWA3-E3

                if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                {
                    KWP_DIWA3_E310_ECUFile tempECUFile = dataObject.OriginalDataObject as KWP_DIWA3_E310_ECUFile;

                    DIWA3.ReportPageAdaption showLockView = new DIWA3.ReportPageAdaption(null);

                    return showLockView.CreatePageHTMLCode(tempECUFile);
                }

                #endregion

                #region DIWA5-H

                if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA5H_ECUFile))
                {
                    KWP_DIWA5H_ECUFile tempECUFile = dataObject.OriginalDataObject as KWP_DIWA5H_ECUFile;

                    DIWA5H.ReportPageAdaption showLockView = new DIWA5H.ReportPageAdaption(null);

                    return showLockView.CreatePageHTMLCode(tempECUFile);
                }

                #endregion

                #region DIWA3-E2

                if (dataObject.OriginalDataObject.GetType() == typeof(KWP_DIWA3_E200_ECUFile))
                {
                    KWP_DIWA3_E200_ECUFile tempECUFile = dataObject.OriginalDataObject as KWP_DIWA3_E200_ECUFile;

                    // The E200 adaption page takes the E200 file directly, the same way the other
                    // variants' pages take theirs.
                    DIWA3_E2.ReportPageAdaption showLockView = new DIWA3_E2.ReportPageAdaption(null);

                    return showLockView.CreatePageHTMLCode(tempECUFile);
                }

                #endregion


                // Fallback for any type not listed above, including subclasses, because the
                // matching compares exact types.
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.OkMessage).ToString();

            }
            catch (Exception e)
            {
                // Unlike the service-tab method, this handler also writes the message and stack
                // trace to the debug output before logging.
                Debug.WriteLine("Exception = " + e.Message + "Wo: " + e.StackTrace);
                objLogger.Log(e);
                return HTMLWriter.CreateMessage(rm.GetString("SR_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.OkMessage).ToString();
            }
        }


    }
}
