/*
 * Holds a small per-page record type and builds an HTML info box for a comment text.
 * RuntimePageInfo stores a key name, key number, page link and release flag, all starting empty,
 * zero or false. GetCommentString puts a fixed info icon and the given text side by side in a
 * one-row, two-cell table and returns its HTML string.
 */
using System;
using System.Resources;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
    public partial class ReportPageRuntime : ReportPage
    {
        #region Private Subclasses

        /// <summary>
        /// Plain data holder with no logic of its own. A new instance never starts with a null name
        /// or link, because the constructor sets both to empty strings.
        /// </summary>
        internal class RuntimePageInfo
        {
            private string strKeyName;
            private int iKeyNr;
            private string strPageLink;
            private bool bPageReleased;

            public RuntimePageInfo()
            {
                this.strKeyName = "";
                this.iKeyNr = 0;
                this.strPageLink = "";
                this.bPageReleased = false;
            }

            /// <summary>
            /// The property setters store any value without checks, so null or empty strings can
            /// still be assigned after construction.
            /// </summary>
            public string fieldName
            {
                get
                {
                    return this.strKeyName;
                }
                set
                {
                    this.strKeyName = value;
                }
            }

            public int fieldKey
            {
                get
                {
                    return this.iKeyNr;
                }
                set
                {
                    this.iKeyNr = value;
                }
            }

            public string Link
            {
                get
                {
                    return this.strPageLink;
                }
                set
                {
                    this.strPageLink = value;
                }
            }

            public bool IsReleased
            {
                get
                {
                    return this.bPageReleased;
                }
                set
                {
                    this.bPageReleased = value;
                }
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// The text goes into the cell as given, with no "|" to line-break replacement and no
        /// empty-text fallback. Both cells use the comment style and are vertically centred.
        /// </summary>
        private string GetCommentString(string Desciption)
        {
            try
            {
                // HtmlTabField is indexed as a struct array here, so each cell's value and format
                // are set in place without creating cell objects first.
                HtmlTabField[,] tabField = new HtmlTabField[1, 2];

                tabField[0, 0].value = "<img src='../images/infoinf.gif'>";
                tabField[0, 1].value = Desciption;

                tabField[0, 0].format.align = Alignment.Left;
                tabField[0, 0].format.classe = HtmlStyle.CellComment;
                tabField[0, 0].format.valign = Valignment.Middle;
                // The icon column is fixed at 30 pixels while the text column uses -1 for no set
                // width, so the text takes the rest of the full-width table.
                tabField[0, 0].format.width = 30;
                tabField[0, 0].format.prozent = false;
                tabField[0, 1].format.align = Alignment.Left;
                tabField[0, 1].format.classe = HtmlStyle.CellComment;
                tabField[0, 1].format.valign = Valignment.Middle;
                tabField[0, 1].format.width = -1;
                tabField[0, 1].format.prozent = false;
                return HTMLWriter.Table(tabField, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into an empty string, so callers can append
                // the result without checking for null.
                objLogger.Log(ex);
                return "";
            }
        }

        #endregion
    }
}
