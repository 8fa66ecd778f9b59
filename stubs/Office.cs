// Stand-in for Office's shared object model (Microsoft.Office.Core): the language settings that
// Excel reports.
using System.Globalization;

namespace Microsoft.Office.Core
{
	public enum MsoAppLanguageID { msoLanguageIDInstall = 1, msoLanguageIDUI = 2 }

	public class LanguageSettings
	{
		/// <summary>
		/// Install and UI language are both the current culture's, as in an Excel without a
		/// language pack.
		/// </summary>
		public int get_LanguageID(MsoAppLanguageID id)
		{
			return CultureInfo.CurrentCulture.LCID;
		}
	}
}
