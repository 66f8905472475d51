/*
 * Builds the identification report page for a retarder ECU file. CreatePage first gets the page
 * header from ReportPageHeaderGenerator, then CreateIdentContent turns the identification data
 * into a table. WriteHTMLPage from the base class then writes the header and table to the page
 * file. If the data is marked invalid or building fails, a message block replaces the table, so a
 * page is still written. The result object reports whether CreatePage itself ran through.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using VALLAREX.Localization.Resources;

using VALLAREX;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

using VALLAREX.BasicApplicationLayer.Settings;

namespace VALLAREX.ReportingFramework.Pages.Retarder
{
    public class ReportPageIdentification : ReportPage 
    {

        /// <summary>
        /// Fixes the output file as the identification page file name inside the given report
        /// folder.
        /// </summary>
        public ReportPageIdentification(string path) : base()
        {
            // Laden der Ressourcen-Datei
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(Reporter).Assembly);
            strPathHTMLReport = path;
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageIdentification);
        }


        /// <summary>
        /// Order matters: strHTMLCodeHeader and strHTMLCodeContent must both be set before
        /// WriteHTMLPage reads them.
        /// </summary>
        public ReportPageResult CreatePage(Retarder_ECUFile dataObject)
        {
            ReportPageResult result;
            try
            {
                // The header generator is given the page kind and the data, and its header table
                // becomes the shared header field.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Identification, dataObject);
                string TempHTMLwriter = objPageHeaderGen.GetHeaderHTMLTab(); // Gets the Html Header
                strHTMLCodeHeader = TempHTMLwriter;

                string HTMLPageTitle = "";

                // Identification
                CreateIdentContent(dataObject);

                // HTMLPageTitle is empty, so the body is three line breaks followed by the table
                // or message.
                WriteHTMLPage(strFilenamePage, HTMLPageTitle + "<br><br><br>" + strHTMLCodeContent);

                // WriteHTMLPage logs its own errors, so reaching this line means no exception
                // escaped, not that the file exists.
                result = new ReportPageResult();
                result.ResultIsValid = true;

                return result;
            }
            catch (Exception ex)
            {
                // Any exception from header creation ends here and is reported as PageIOError with
                // ResultIsValid false.
                objLogger.Log(ex);
                result = new ReportPageResult();
                result.ResultIsValid = false;
                result.PageState = ReportPageState.PageIOError;
                return result;
            }
        }


        /// <summary>
        /// Fills strHTMLCodeContent with one of three things: the identification table, an info
        /// message when the data is invalid, or an attention message after an exception.
        /// </summary>
        private void CreateIdentContent(Retarder_ECUFile dataObject)
        {
            try
            {

                // Only data flagged as valid is shown in the table; otherwise the Ident_NA message
                // with the info image is used.
                if (dataObject.IdentificationData.DataIsValid == true)
                {

                    // Titelzeile
                    HtmlTabField[,] HTMLFields = new HtmlTabField[15, 3];

                    // Initialisieren
                    for (int i = 0; i < HTMLFields.GetLength(0); i++)
                    {
                        // Every row gets the same layout: a blue legend in column 0, a value in
                        // column 1, and a line break with empty format in column 2 as a spacer.
                        HTMLFields[i, 0].format = Constant.FormatHLegendBlueBright400;
                        HTMLFields[i, 1].format = Constant.FormatValueBright400;
                        HTMLFields[i, 2].value = "<BR>";
                        HTMLFields[i, 2].format = Constant.FormatEmptyValue;

                    }

                    // Row 0 holds the column captions, so the data occupies rows 1 to 14, one
                    // identification property per row, which fills all 15 rows of the array.
                    HTMLFields[0, 0].value = rm.GetString("Ident_Designation");
                    HTMLFields[0, 1].value = rm.GetString("Ident_Contents");


                    HTMLFields[1, 0].value = rm.GetString("Ident_RetarderType");
                    HTMLFields[1, 1].value = dataObject.IdentificationData.RetarderTyp;


                    HTMLFields[2, 0].value = rm.GetString("Ident_HWNr");
                    HTMLFields[2, 1].value = dataObject.IdentificationData.HardwareNumber; 

                    HTMLFields[3, 0].value = rm.GetString("Ident_HWIdent");
                    HTMLFields[3, 1].value = dataObject.IdentificationData.HardwareInfo;

                    HTMLFields[4, 0].value = rm.GetString("Ident_SW");
                    HTMLFields[4, 1].value = dataObject.IdentificationData.SoftwareVersion; 

                    HTMLFields[5, 0].value = rm.GetString("Ident_Dataset");
                    HTMLFields[5, 1].value = dataObject.IdentificationData.Dataset; 

                    HTMLFields[6, 0].value = rm.GetString("Ident_Customer");
                    HTMLFields[6, 1].value = dataObject.IdentificationData.CustomerProject; 

                    HTMLFields[7, 0].value = rm.GetString("Ident_Serial");
                    HTMLFields[7, 1].value = dataObject.IdentificationData.SerialNumber; 

                    HTMLFields[8, 0].value = rm.GetString("Ident_Code");
                    HTMLFields[8, 1].value = dataObject.IdentificationData.ArticlNumber; 

                    HTMLFields[9, 0].value = rm.GetString("Ident_Sachnummer");
                    HTMLFields[9, 1].value = dataObject.IdentificationData.CustomerCode; 

                    HTMLFields[10, 0].value = rm.GetString("Ident_HWProduction");
                    HTMLFields[10, 1].value = dataObject.IdentificationData.HardwareManufacturingDate; 


                    HTMLFields[11, 0].value = rm.GetString("Ident_ProgrammingDate");
                    HTMLFields[11, 1].value = dataObject.IdentificationData.ProgrammingDate; 
               
                    HTMLFields[12, 0].value = rm.GetString("Ident_RetOverdrive");
                    HTMLFields[12, 1].value = dataObject.IdentificationData.RetarderHochtrieb; 

                    HTMLFields[13, 0].value = rm.GetString("Ident_Temp");
                    HTMLFields[13, 1].value = dataObject.IdentificationData.KuehltempAbschaltung; 


                    HTMLFields[14, 0].value = rm.GetString("Ident_MaxTorque");
                    HTMLFields[14, 1].value = dataObject.IdentificationData.MaxTorque;

                    strHTMLCodeContent = HTMLWriter.Table(HTMLFields, 0, 0, 100, true).ToString();

                }
                else
                {
                    // Invalid data uses the info image. The catch below uses the attention image
                    // with the same text, which tells the two cases apart.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.red).ToString();
                }

            }
            catch (Exception ex)
            {
                // Logged, and the content is replaced by the attention message, so CreatePage
                // still writes a page.
                objLogger.Log(ex);
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("Ident_NA"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.red).ToString();

                 
            }
        }

      



    }


}
