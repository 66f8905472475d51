/*
 * Builds a small two-cell HTML table that pairs an info icon with a description text, and declares
 * a plain holder that pairs a field name and numeric key with a page link and a released flag.
 * GetCommentString returns the rendered table markup, or logs and returns an empty string if
 * building it throws. The holder has no logic: its four properties read and write private fields
 * that the constructor sets to empty strings, zero and false.
 */
using System;

namespace VALLAREX.ReportingFramework.Pages.DIWA5H
{
    public partial class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Lays the content out as one row of two cells. The icon cell has a fixed width of 30 and
        /// the text cell gets width -1, with the non-percent flag set on both. Both cells are
        /// left-aligned, vertically centred and styled comment01, so the icon sits beside the text
        /// on one line.
        /// </summary>
        private string GetCommentString(string Desciption)
        {
            try
            {
                BasicApplicationLayer.IO.HTML.HtmlTabField[,] strDescription =
                    new BasicApplicationLayer.IO.HTML.HtmlTabField[1, 2];

                // The icon path is relative, so it resolves against the location of the page the
                // table ends up in.
                strDescription[0, 0].value = "<img src='../images/infoinf.gif'>";
                strDescription[0, 1].value = Desciption;

                strDescription[0, 0].format.align = BasicApplicationLayer.IO.HTML.Alignment.left;
                strDescription[0, 0].format.classe = BasicApplicationLayer.IO.HTML.HtmlStyle.comment01;
                strDescription[0, 0].format.valign = BasicApplicationLayer.IO.HTML.Valignment.middle;
                strDescription[0, 0].format.width = 30;
                strDescription[0, 0].format.prozent = false;

                strDescription[0, 1].format.align = BasicApplicationLayer.IO.HTML.Alignment.left;
                strDescription[0, 1].format.classe = BasicApplicationLayer.IO.HTML.HtmlStyle.comment01;
                strDescription[0, 1].format.valign = BasicApplicationLayer.IO.HTML.Valignment.middle;
                strDescription[0, 1].format.width = -1;
                strDescription[0, 1].format.prozent = false;


                // Renders the 1 by 2 grid as a single table string. Any exception while filling or
                // rendering is caught below, so callers get an empty string instead of a failure.
                return BasicApplicationLayer.IO.HTML.HTMLWriter.Table(strDescription, 0, 0, 100, true).ToString();

            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                return "";
            }
        }
        internal class RuntimePageInfo
        {
            string strKeyName;
            int iKeyNr;
            string strPageLink;
            bool bPageReleased;

            /// <summary>
            /// Starting from empty strings, zero and false means a fresh instance never returns
            /// null from its string properties.
            /// </summary>
            public RuntimePageInfo()
            {
                strKeyName = "";
                iKeyNr = 0;
                strPageLink = "";
                bPageReleased = false;
            }
            public string fieldName
            {
                get { return strKeyName; }
                set { strKeyName = value; }
            }
            public int fieldKey
            {
                get { return iKeyNr; }
                set { iKeyNr = value; }
            }
            public string Link
            {
                get { return strPageLink; }
                set { strPageLink = value; }
            }
            public bool IsReleased
            {
                get { return bPageReleased; }
                set { bPageReleased = value; }
            }
        }
    }
}
