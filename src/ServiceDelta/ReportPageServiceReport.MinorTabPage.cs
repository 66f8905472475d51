/*
 * Builds the HTML navigation for a delta service report: tab strips linking two vehicle pages and
 * an overview page, plus a tooltip anchor snippet. CreateMinorTabPageDelta picks a report filename
 * and a grid title from the page kind. It then renders one tab control per vehicle page and a
 * final one for the overview page, each marking a different tab as current. Every link reuses the
 * same filename, so all strips point at the same set of pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.Localization;
using CHART = dotnetCHARTING.WinForms;

namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
	public partial class ReportPageServiceReport : ReportPage
	{

        #region CreateMinorTabPageDelta
        /// <summary>
        /// Returns iVehicleCount + 1 rendered tab controls: index j-1 belongs to vehicle j's page
        /// and the last index to the overview page. Any exception is logged through objLogger and
        /// yields null.
        /// </summary>
        private string[] CreateMinorTabPageDelta(ServiceReportPage hotPage, string WorknameA, string WorknameB, string WorknameDelta)
        {
            try
            {
                string szFilename = "";
                string szGridTitle = "";
                int iVehicleCount = 0;

                // A page kind not listed here leaves szFilename empty, so the links reduce to
                // "Vehicle1_" and "Overview_".
                switch (hotPage)
                {
                    case ServiceReportPage.KeyData:
                        szFilename = ResourceReportFilenames.FilenamePageServiceReportKeyData;
                        szGridTitle = rm.GetString("SR_Vehicle");
                        iVehicleCount = 5;
                        break;

                    case ServiceReportPage.RuntimeData:
                        szFilename = ResourceReportFilenames.FilenamePageServiceReportRuntimeData;
                        szGridTitle = rm.GetString("SR_Vehicle");
                        iVehicleCount = 5;
                        break;

                    case ServiceReportPage.AdaptionData:
                        szFilename = ResourceReportFilenames.FilenamePageServiceAdaptionData;
                        szGridTitle = rm.GetString("SR_Vehicle");
                        iVehicleCount = 5;
                        break;
                }

                // The count used below is two whatever the case above set, which gives three tab
                // controls.
                iVehicleCount = 2;

                string[] retTabControl;
                if (iVehicleCount > 1)
                {
                    retTabControl = new string[iVehicleCount + 1];
                    // The outer loop j chooses which vehicle page the strip is for; the inner loop
                    // rebuilds the same vehicle tabs each time and differs only in which one is
                    // current.
                    for (int j = 1; j <= iVehicleCount; j++)
                    {
                        List<HTMLTabPage> lstPages = new List<HTMLTabPage>();

                        for (int i = 1; i <= iVehicleCount; i++)
                        {
                            HTMLTabPage tab = new HTMLTabPage();

                            // Only the first vehicle tab takes WorknameA; every later one takes
                            // WorknameB.
                            if (i == 1)
                                tab.Name = WorknameA;
                            else
                                tab.Name = WorknameB;

                            // For example, with szFilename "KeyData.html", vehicle 2 links to
                            // "Vehicle2_KeyData.html".
                            tab.Link = "Vehicle" + i.ToString() + "_" + szFilename;

                            if (j == i)
                                tab.Current = true;
                            else
                                tab.Current = false;

                            lstPages.Add(tab);
                        }

                        // Current is not set on this overview tab, unlike the one in the bottom
                        // strip.
                        HTMLTabPage tabOverview = new HTMLTabPage();
                        tabOverview.Name = WorknameDelta;
                        tabOverview.Link = "Overview_" + szFilename;
                        lstPages.Add(tabOverview);

                        retTabControl[j - 1] = HTMLWriter.TabControl(lstPages).ToString();
                    }

                    // This strip is for the overview page itself: no vehicle tab is current, the
                    // overview tab is, and it fills the last slot.
                    List<HTMLTabPage> lstBottomPages = new List<HTMLTabPage>();
                    for (int i = 1; i <= iVehicleCount; i++)
                    {
                        HTMLTabPage tab = new HTMLTabPage();

                        if (i == 1)
                            tab.Name = WorknameA;
                        else
                            tab.Name = WorknameB;

                        tab.Link = "Vehicle" + i.ToString() + "_" + szFilename;
                        tab.Current = false;

                        lstBottomPages.Add(tab);
                    }

                    HTMLTabPage tabOverviewBottom = new HTMLTabPage();
                    tabOverviewBottom.Name = WorknameDelta;
                    tabOverviewBottom.Link = "Overview_" + szFilename;
                    tabOverviewBottom.Current = true;
                    lstBottomPages.Add(tabOverviewBottom);

                    retTabControl[iVehicleCount] = HTMLWriter.TabControl(lstBottomPages).ToString();
                }
                else
                {
                    // With one vehicle or fewer no tabs are drawn, and the only entry is a line
                    // break.
                    retTabControl = new string[1];
                    retTabControl[0] = "<br>";
                }

                return retTabControl;
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Places Header inside an anchor with class tooltip pointing at #hint and Content in a
        /// nested span with class info. Both strings are inserted verbatim, so any markup in them
        /// is rendered.
        /// </summary>
        private string CreateToolTipHTMLCode(string Header, string Content)
        {
            return "<a href='#hint' class='tooltip'>" + Header + "<span class='info'>" + Content + "</span></a>";
        }
    }
}
