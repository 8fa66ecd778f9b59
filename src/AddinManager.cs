using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using AddinExpress.XL;

namespace AddinExpress.AddIns.xlRandomFill
{
	/// <summary>
	/// The one place where the add-in's parts find the module, the task pane item and the request to
	/// show the pane.
	/// </summary>
	[ComVisible(false)]
	public class AddinManager
	{
		private static AddinManager instance;

		/// <summary>
		/// Registry key of the add-in's settings under HKEY_CURRENT_USER.
		/// </summary>
		public static string OptionsKey = @"Software\xlRandomFill\Random Generator";

		public AddinModule Module;
		public ADXExcelTaskPanesCollectionItem TaskPaneItem;
		/// <summary>
		/// Set by a request to show the pane; on_ADXBeforeTaskPaneShow reads and clears it.
		/// </summary>
		public bool enableTaskPane = false;

		public static AddinManager Getinstance()
		{
			if (instance == null)
				instance = new AddinManager();
			return instance;
		}

		/// <summary>
		/// Stand-in for the vendor's marketing notice, an ad service: it shows nothing.
		/// </summary>
		public static void ShowMarketingNoticeIfNeeded()
		{
		}

		[ComVisible(false)]
		public static class Logger
		{
			public static void AddException(string where, Exception ex)
			{
				Trace.WriteLine(where + ": " + ex);
			}
		}
	}
}
