/*
 * Builds the service data report page for a KWP_DIWAhybrid data object and writes it to a
 * resource-named file in the constructor's folder. CreatePage prepares the header, then
 * CreateServiceContent sorts the service data list by group and then key. It renders the list as a
 * two-column table with a spacer row and a localized heading before each group, and hides group 6
 * unless the security manager grants reading service routines. If the data is valid but empty,
 * invalid, or processing throws, a message with an info or attention image takes the place of the
 * table.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.Security;

namespace VALLAREX.ReportingFramework.Pages.DIWAhybrid
{
  /// <summary>
  /// Applikations Generische Klasse für die Erstellung der Servicedatenseite
  /// </summary>
  public class ReportPageService : ReportPage
  {
    #region Constructor
    /// <summary>
    /// Konstrucktor
    /// </summary>
    /// <param name="path">Ablageordner für die erstellten Report Dateien</param>
    public ReportPageService(string path)
    {
      strPathHTMLReport = path;
      strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageServiceData);
    }
    #endregion

    #region Public Funktion
    /// <summary>
    /// Startet das Erstellen der Service Seite
    /// </summary>
    /// <param name="dataObject">Datenobjekt des bestimmten Servicemodells</param>
    /// <returns>ergebnis</returns>
    public ReportPageResult CreatePage(KWP_DIWAhybrid dataObject)
    {
      try
      {
        // Header vorbereiten 
        objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.ServiceData, dataObject);
        strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
        // Content Mitte vorbereiten
        CreateServiceContent(dataObject);

        // Html Seite zeichen und abspeichern
        WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

        ReportPageResult res = new ReportPageResult();
        res.ResultIsValid = true;
        return res;
      }
      catch (Exception ex)
      {
        // As on the overview page, an exception is logged and returned as a PageIOError result
        // with its message rather than thrown.
        objLogger.Log(ex);
        ReportPageResult res = new ReportPageResult();
        res.PageState = ReportPageState.PageIOError;
        res.Message = ex.Message.ToString();
        res.ResultIsValid = false;
        return res;
      }
    }
    #endregion

    #region Private functions
    /// <summary>
    /// Erstellt den Content Teil für die Service Report Seite
    /// </summary>
    /// <param name="dataObject">Datenobjekt des bestimmten Servicemodells</param>
    private void CreateServiceContent(KWP_DIWAhybrid dataObject)
    {
      try
      {
        // A table is built only when the data is valid and the list has at least one entry.
        // List.Sort orders the data object's own list in place, and entries with equal groups are
        // ordered by key.
        if ((((ECUField)dataObject.ServiceData).DataIsValid) && (dataObject.ServiceData.ServiceData.Count > 0))
        {
          // sortieren der Liste nach Gruppe
          dataObject.ServiceData.ServiceData.Sort(delegate(ServiceDataValue S1, ServiceDataValue S2)
          {
            if (S1.Group == S2.Group)
              return S1.Key.CompareTo(S2.Key);
            else
              return S1.Group.CompareTo(S2.Group);
          }
          );

          // The 16 extra rows cover the spacer and heading row that each group adds, two per
          // group, so up to eight distinct groups fit. More groups would index past the array and
          // end in the catch's error message.
          HtmlTabField[,] ServiceTab = new HtmlTabField[dataObject.ServiceData.ServiceData.Count + 16, 2];

          // Ausgabe
          int iFrameRow = 0;
          int iLastGroup = -1;
          System.Action<ServiceDataValue> SortedServiceDataValue = delegate(ServiceDataValue ServiceItem)
          {
            // Items of group 6 are shown only with the service-routine reading right; filtered
            // items take no row and do not start a group.
            if ((objSecurityManager.AccessReportingService(ALADINReportingService.ServiceroutinenLesen)) || (ServiceItem.Group != 6))
            {
              // A new group writes a spacer row, a heading row and the group's first item.
              // Example: groups 1, 1, 3 fill row 0 blank, row 1 heading, rows 2 and 3 items, row 4
              // spacer, row 5 heading and row 6 item. The first spacer gets empty strings; later
              // spacers get a non-breaking space.
              if (iLastGroup != ServiceItem.Group)
              {
                ServiceTab[iFrameRow, 0].format = Constant.FormatEmptyValue;
                ServiceTab[iFrameRow, 1].format = Constant.FormatEmptyValue;
                if (iLastGroup != -1) //clean first row
                {
                  ServiceTab[iFrameRow, 0].value = " &nbsp;"; 
                  ServiceTab[iFrameRow, 1].value = " &nbsp;";
                  iFrameRow++;
                }
                else
                {
                  ServiceTab[iFrameRow, 0].value = "";
                  ServiceTab[iFrameRow, 1].value = "";
                  iFrameRow++;
                }

                ServiceTab[iFrameRow, 0].format = Constant.FormatHLegendBlueBright;
                ServiceTab[iFrameRow, 1].format = Constant.FormatHLegendBlueBright;
                // ResourceManager.GetString returns null for a missing name, so an unknown group
                // or key falls back to a generic label followed by its number.
                string sIndex = rm.GetString("SD_Group" + ServiceItem.Group);
                if (sIndex == null)
                {
                  sIndex = rm.GetString("SD_GroupUnknown") + ServiceItem.Group;
                }
                ServiceTab[iFrameRow, 0].value = sIndex;
                ServiceTab[iFrameRow, 1].value =  " &nbsp;";
                iLastGroup = ServiceItem.Group;

                iFrameRow++;
                ServiceTab[iFrameRow, 0].format = Constant.FormatVLegendeBright;
                ServiceTab[iFrameRow, 1].format = Constant.FormatValueBright;
                string keyIndex = rm.GetString("SD_Key" + ServiceItem.Key);
                if (keyIndex == null)
                {
                  keyIndex = rm.GetString("SD_KeyUnknown") + ServiceItem.Key;
                }
                ServiceTab[iFrameRow, 0].value = keyIndex;
                ServiceTab[iFrameRow, 1].value = WebUtility.HtmlEncode(ServiceItem.Value);
              }
              else
              {
                ServiceTab[iFrameRow, 0].format = Constant.FormatVLegendeBright;
                ServiceTab[iFrameRow, 1].format = Constant.FormatValueBright;
                ServiceTab[iFrameRow, 0].value = rm.GetString("SD_Key" + ServiceItem.Key);
                ServiceTab[iFrameRow, 1].value = WebUtility.HtmlEncode(ServiceItem.Value);
              }
              iFrameRow++;
            }
          };
          // ForEach runs the delegate in sorted order, and the captured iFrameRow and iLastGroup
          // carry the position and current group from item to item.
          dataObject.ServiceData.ServiceData.ForEach(SortedServiceDataValue);

          strHTMLCodeContent = HTMLWriter.Table(ServiceTab, 0, 0, 100, true).ToString();
        }
        else if (((ECUField)dataObject.ServiceData).DataIsValid)
        {
          // Valid but empty data gives an informational message. Invalid data and exceptions both
          // give the attention message.
          strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.External).ToString();
        }
        else
        {
          strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.External).ToString();
        }
      }
      catch (Exception ex)
      {
        objLogger.Log(ex);
        strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ServiceData0"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.External).ToString();
      }
    }
    #endregion
  }
}
