using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace AddinExpress.AddIns.Common
{
	[ComVisible(false)]
	public static class adxHtmlHelp
	{
		/// <summary>
		/// Opens the help page in the default browser, telling it the host's version in the query,
		/// e.g. "https://host/help.html?version=16.0". A machine without a browser only gets a trace
		/// line.
		/// </summary>
		public static void ShowHelpWithHostVersion(string link, string officeVersion)
		{
			string url = link + (link.Contains("?") ? "&" : "?") + "version=" + Uri.EscapeDataString(officeVersion ?? String.Empty);
			try
			{
				Process.Start(url);
			}
			catch (Exception e)
			{
				Trace.WriteLine("Help page " + url + " could not be opened: " + e.Message);
			}
		}
	}
}
