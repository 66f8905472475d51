using System;
using System.Windows.Forms;
using System.Resources;

using VALLAREX.BasicApplicationLayer.IO.HTML;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
	/// <summary>
	/// Class to create Runtime Data Page
	/// </summary>
	public partial class ReportPageRuntime : ReportPage
	{
		/// <summary>
		/// Create a help message
		/// </summary>
		/// <param name="Desciption">Description</param>
		/// <returns>string and code</returns>
		private string GetCommentString(string Desciption)
		{
			// Returns an empty string on any failure so the caller can still build the page
			// without a help note.
			try
			{
				// One row, two cells: icon on the left, description text on the right.
				HtmlTabField[,] HTMLCommentTab = new HtmlTabField[1, 2];
				
				HTMLCommentTab[0, 0].value = "<img src='../images/infoinf.gif'>";
				// The description is inserted as given, without HTML encoding, so markup in it is
				// rendered.
				HTMLCommentTab[0, 1].value = Desciption;
				
				HTMLCommentTab[0, 0].format.align = Alignment.Left;
				HTMLCommentTab[0, 0].format.classe = HtmlStyle.comment01;
				HTMLCommentTab[0, 0].format.valign = Valignment.Top;
				// Fixed icon column of 30 in absolute units, since prozent is false.
				HTMLCommentTab[0, 0].format.width = 30;
				HTMLCommentTab[0, 0].format.prozent = false;

				HTMLCommentTab[0, 1].format.align = Alignment.Left;
				HTMLCommentTab[0, 1].format.classe = HtmlStyle.comment01;
				HTMLCommentTab[0, 1].format.valign = Valignment.Top;
				// Width -1 leaves the text column unsized so it takes the remaining table width.
				HTMLCommentTab[0, 1].format.width = -1;
				HTMLCommentTab[0, 1].format.prozent = false;

				return HTMLWriter.Table(HTMLCommentTab, 0, 0, 100, true).ToString();
			}
			catch(Exception ex)
			{
				objLogger.Log(ex);
				return "";
			}
		}

		#region "RuntimePageInformation"
		/// <summary>
		/// Runtime description class
		/// </summary>
		internal class RuntimePageInfo
		{			
			/// <summary>
			/// Field string
			/// </summary>
			private string strKeyName;
			/// <summary>
			/// Key number of this field
			/// </summary>
			private int iKeyNr;
			/// <summary>
			/// HTML Link to the diagram page
			/// </summary>
			private string strPageLink;
			/// <summary>
			/// Page with diagrams are released by tool
			/// </summary>
			private bool bPageReleased;

			/// <summary>
			/// Constructor
			/// </summary>
			public RuntimePageInfo()
			{			
				// Strings start empty rather than null so callers can concatenate or compare
				// without null checks.
				strKeyName = "";
				iKeyNr = 0;
				strPageLink = "";
				// A page starts unreleased until the flag is set explicitly.
				bPageReleased = false;
			}

			/// <summary>
			/// Get/Set field name
			/// </summary>
			public string fieldName 
			{
				get{return strKeyName;}
				set{strKeyName = value;}
			}
			/// <summary>
			/// Get/Set key number
			/// </summary>
			public int fieldKey
			{
				get{return iKeyNr;}
				set{iKeyNr = value;}
			}
			/// <summary>
			/// Get/Set HTML link
			/// </summary>
			public string Link
			{
				get{return strPageLink;}
				set{strPageLink = value;}
			}
			/// <summary>
			/// Get/Set release flag
			/// </summary>
			public bool IsReleased
			{
				get{return bPageReleased;}
				set{bPageReleased = value;}
			}
		}
		#endregion
	}
}
