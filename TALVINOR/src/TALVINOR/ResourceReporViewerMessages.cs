/*
 * Supplies the text the report viewer control shows on its toolbar, menus, parameter area and
 * prompts, by implementing IReportViewerMessages with read-only properties. Each property reads
 * one entry from the strongly typed Properties.Resources class, so the strings can be translated
 * through resource files without changing code. Nothing is cached: a getter reads its resource
 * each time the viewer asks, using whatever culture the resource class is set to at that moment.
 */
using Microsoft.Reporting.WinForms;
namespace TALVINOR
{
	public class ResourceReporViewerMessages	: IReportViewerMessages
	{
		/// <summary>
		/// Each resource key is "sReportViewerMessage" followed by the property name, so a new
		/// property needs a matching resource entry or the generated Properties.Resources member
		/// will not exist and the build fails.
		/// </summary>
		public string BackButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageBackButtonToolTip; }
		}
		
		public string BackMenuItemText
		{
			get { return Properties.Resources.sReportViewerMessageBackMenuItemText; }
		}
		
		/// <summary>
		/// Text for changing data source credentials; it belongs with UserNamePrompt and
		/// PasswordPrompt further down.
		/// </summary>
		public string ChangeCredentialsText
		{
			get { return Properties.Resources.sReportViewerMessageChangeCredentialsText; }
		}
		
		public string CurrentPageTextBoxToolTip
		{
			get { return Properties.Resources.sReportViewerMessageCurrentPageTextBoxToolTip; }
		}
		
		public string DocumentMapButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageDocumentMapButtonToolTip; }
		}
		
		public string DocumentMapMenuItemText
		{
			get { return Properties.Resources.sReportViewerMessageDocumentMapMenuItemText; }
		}
		
		public string ExportButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageExportButtonToolTip; }
		}
		
		public string ExportMenuItemText
		{
			get { return Properties.Resources.sReportViewerMessageExportMenuItemText; }
		}
		
		/// <summary>
		/// FalseValueText and TrueValueText label the two choices of a Boolean report parameter, so
		/// their translations are read as a pair.
		/// </summary>
		public string FalseValueText
		{
			get { return Properties.Resources.sReportViewerMessageFalseValueText; }
		}
		
		public string FindButtonText
		{
			get { return Properties.Resources.sReportViewerMessageFindButtonText; }
		}
		
		public string FindButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageFindButtonToolTip; }
		}
		
		public string FindNextButtonText
		{
			get { return Properties.Resources.sReportViewerMessageFindNextButtonText; }
		}
		
		public string FindNextButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageFindNextButtonToolTip; }
		}
		
		public string FirstPageButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageFirstPageButtonToolTip; }
		}
		
		public string LastPageButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageLastPageButtonToolTip; }
		}
		
		public string NextPageButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageNextPageButtonToolTip; }
		}
		
		/// <summary>
		/// Shown once a search has passed its last match; TextNotFound covers a search that finds
		/// nothing at all.
		/// </summary>
		public string NoMoreMatches
		{
			get { return Properties.Resources.sReportViewerMessageNoMoreMatches; }
		}
		
		/// <summary>
		/// The null checkbox lets a nullable report parameter be left without a value;
		/// NullValueText is the related display text.
		/// </summary>
		public string NullCheckBoxText
		{
			get { return Properties.Resources.sReportViewerMessageNullCheckBoxText; }
		}
		
		public string NullCheckBoxToolTip
		{
			get { return Properties.Resources.sReportViewerMessageNullCheckBoxToolTip; }
		}
		
		public string NullValueText
		{
			get { return Properties.Resources.sReportViewerMessageNullValueText; }
		}
		
		/// <summary>
		/// The word placed between the current page number and the total page count, so its
		/// translation has to read between two numbers.
		/// </summary>
		public string PageOf
		{
			get { return Properties.Resources.sReportViewerMessagePageOf; }
		}
		
		public string PageSetupButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessagePageSetupButtonToolTip; }
		}
		
		public string PageSetupMenuItemText
		{
			get { return Properties.Resources.sReportViewerMessagePageSetupMenuItemText; }
		}
		
		public string ParameterAreaButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageParameterAreaButtonToolTip; }
		}
		
		public string PasswordPrompt
		{
			get { return Properties.Resources.sReportViewerMessagePasswordPrompt; }
		}
		
		public string PreviousPageButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessagePreviousPageButtonToolTip; }
		}
		
		public string PrintButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessagePrintButtonToolTip; }
		}
		
		public string PrintLayoutButtonToolTip
		{
			get
			{ return Properties.Resources.sReportViewerMessagePrintLayoutButtonToolTip; }
		}
		
		public string PrintLayoutMenuItemText
		{
			get{ return Properties.Resources.sReportViewerMessagePrintLayoutMenuItemText; }
		}
		
		public string PrintMenuItemText
		{
			get { return Properties.Resources.sReportViewerMessagePrintMenuItemText; }
		}
		
		/// <summary>
		/// Text shown while the report is being processed.
		/// </summary>
		public string ProgressText
		{
			get { return Properties.Resources.sReportViewerMessageProgressText; }
		}
		
		public string RefreshButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageRefreshButtonToolTip; }
		}
		
		public string RefreshMenuItemText
		{
			get { return Properties.Resources.sReportViewerMessageRefreshMenuItemText; }
		}
		
		public string SearchTextBoxToolTip
		{
			get { return Properties.Resources.sReportViewerMessageSearchTextBoxToolTip; }
		}
		
		/// <summary>
		/// SelectAValue and SelectAll belong to the parameter drop-downs: the first is the
		/// placeholder before a choice is made, the second the entry that ticks every value of a
		/// multi-value parameter.
		/// </summary>
		public string SelectAValue
		{
			get { return Properties.Resources.sReportViewerMessageSelectAValue; }
		}
		
		public string SelectAll
		{
			get { return Properties.Resources.sReportViewerMessageSelectAll; }
		}
		
		public string StopButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageStopButtonToolTip; }
		}
		
		public string StopMenuItemText
		{
			get { return Properties.Resources.sReportViewerMessageStopMenuItemText; }
		}
		
		public string TextNotFound
		{
			get { return Properties.Resources.sReportViewerMessageTextNotFound; }
		}
		
		public string TotalPagesToolTip
		{
			get { return Properties.Resources.sReportViewerMessageTotalPagesToolTip; }
		}
		
		public string TrueValueText
		{
			get { return Properties.Resources.sReportViewerMessageTrueValueText; }
		}
		
		public string UserNamePrompt
		{
			get { return Properties.Resources.sReportViewerMessageUserNamePrompt; }
		}
		
		public string ViewReportButtonText
		{
			get { return Properties.Resources.sReportViewerMessageViewReportButtonText; }
		}
		
		public string ViewReportButtonToolTip
		{
			get { return Properties.Resources.sReportViewerMessageViewReportButtonToolTip; }
		}
		
		public string ZoomControlToolTip
		{
			get { return Properties.Resources.sReportViewerMessageZoomControlToolTip; }
		}
		
		public string ZoomMenuItemText
		{
			get { return Properties.Resources.sReportViewerMessageZoomMenuItemText; }
		}
		
		/// <summary>
		/// ZoomToPageWidth and ZoomToWholePage are the named entries of the zoom list, shown next
		/// to the percentage values.
		/// </summary>
		public string ZoomToPageWidth
		{
			get { return Properties.Resources.sReportViewerMessageZoomToPageWidth; }
		}
		
		public string ZoomToWholePage
		{
			get { return Properties.Resources.sReportViewerMessageZoomToWholePage; }
		}
	}
}
