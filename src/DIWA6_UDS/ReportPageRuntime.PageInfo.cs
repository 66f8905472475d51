/*
 * Holds a small nested record of a page's field name, numeric key, link and release flag. It also
 * renders a one-row, two-cell HTML table that pairs an info icon with a description text for the
 * runtime report page.
 */
using System;
using System.Resources;

using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.IO;


namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    public partial class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Plain data holder. Each property reads and writes its own backing field with no
        /// validation, so any value, including a null string, is stored as given.
        /// </summary>
        internal class RuntimePageInfo
        {
            /// <summary>
            /// Starts with empty strings, key 0 and not released, so reads before any set never
            /// return null strings.
            /// </summary>
            public RuntimePageInfo()
            {
                strKeyName = "";
                iKeyNr = 0;
                strPageLink = "";
                bPageReleased = false;
            }
            private string strKeyName;
            public string fieldName
            {
                get
                {
                    return strKeyName;
                }
                set
                {
                    strKeyName = value;
                }
            }
            private int iKeyNr;
            public int fieldKey
            {
                get
                {
                    return iKeyNr;
                }
                set
                {
                    iKeyNr = value;
                }
            }
            private string strPageLink;
            public string  Link
            {
                get 
                { 
                    return strPageLink; 
                }
                set 
                {
                    strPageLink = value; 
                }
            }
            private bool bPageReleased;
            public bool IsReleased
            {
                get 
                { 
                    return bPageReleased; 
                }
                set 
                {
                    bPageReleased = value; 
                }
            }
        }

        /// <summary>
        /// Builds the comment box. Column 0 holds the info image and column 1 the description text;
        /// both cells are left-aligned, vertically centred and styled TabContent11. Any exception
        /// is logged and yields an empty string, so callers can append the result without checking
        /// it.
        /// </summary>
        private string GetCommentString(string Desciption)
        {
            try
            {

                HtmlTabField[,] TabComment = new HtmlTabField[1, 2];

                TabComment[0, 0].value = "<img src='../images/infoinf.gif'>";
                // The description is inserted as given, so any markup in it is passed into the
                // table cell as HTML.
                TabComment[0, 1].value = Desciption;

                TabComment[0, 0].format.align = Alignment.AlignLeft;
                TabComment[0, 0].format.classe = HtmlStyle.TabContent11;
                TabComment[0, 0].format.valign = Valignment.AlignVMiddle;
                // The icon column gets a fixed width of 30 with prozent off, so the width is not
                // read as a percentage.
                TabComment[0, 0].format.width = 30;
                TabComment[0, 0].format.prozent = false;

                TabComment[0, 1].format.align = Alignment.AlignLeft;
                TabComment[0, 1].format.classe = HtmlStyle.TabContent11;
                TabComment[0, 1].format.valign = Valignment.AlignVMiddle;
                TabComment[0, 1].format.width = -1;
                TabComment[0, 1].format.prozent = false;

                return HTMLWriter.Table(TabComment, 0, 0, 100, true).ToString();

            }
            catch (Exception excp)
            {
                objLogger.Log(excp);
                return "";
            }
        }
    }
}
