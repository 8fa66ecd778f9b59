using System;
using System.Runtime.InteropServices;
using AddinExpress.AddIns.Common;

namespace AddIns.Templates.Statistic
{
	[ComVisible(false)]
	public enum Addin
	{
		RandomFill
	}

	[ComVisible(false)]
	public enum IncreaseType
	{
		Key
	}

	/// <summary>
	/// Counts the uses of each add-in's features in the add-in's settings.
	/// </summary>
	[ComVisible(false)]
	public static class Statistic
	{
		public static void Increase(Addin addin, IncreaseType type)
		{
			string key = AddinExpress.AddIns.xlRandomFill.AddinManager.OptionsKey + "\\Statistic\\" + addin;
			adxRegSettings.RegSetIntValue(key, type.ToString(), adxRegSettings.RegGetIntValue(key, type.ToString(), 0) + 1);
		}
	}
}
