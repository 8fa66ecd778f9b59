/*
 * Each getter reads through regGet and each setter writes through regSet, so every read and write
 * opens its own key under the current user and closes it again. Booleans and integers are stored
 * as DWord numbers; decimals, dates, strings and string arrays are stored as String or MultiString
 * values.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AddinExpress.AddIns.Common
{
	/// <summary>
	/// Typed values under HKEY_CURRENT_USER\key. A value that is absent reads as the default given.
	/// Decimals and dates are stored as invariant text, so a change of the user's locale keeps them.
	/// </summary>
	[ComVisible(false)]
	public static class adxRegSettings
	{
		public static bool RegGetBoolValue(string key, string name, bool defaultValue)
		{
			object value = regGet(key, name);
			// Any nonzero stored number reads as true, e.g. a stored 2 gives true; a stored text
			// that is no number makes Convert.ToInt32 throw instead of falling back to the
			// default.
			return value == null ? defaultValue : Convert.ToInt32(value) != 0;
		}

		public static void RegSetBoolValue(string key, string name, bool value)
		{
			regSet(key, name, value ? 1 : 0, RegistryValueKind.DWord);
		}

		public static int RegGetIntValue(string key, string name, int defaultValue)
		{
			object value = regGet(key, name);
			return value == null ? defaultValue : Convert.ToInt32(value);
		}

		public static void RegSetIntValue(string key, string name, int value)
		{
			regSet(key, name, value, RegistryValueKind.DWord);
		}

		public static decimal RegGetDecimalValue(string key, string name, decimal defaultValue)
		{
			object value = regGet(key, name);
			return value == null ? defaultValue : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
		}

		public static void RegSetDecimalValue(string key, string name, decimal value)
		{
			regSet(key, name, value.ToString(CultureInfo.InvariantCulture), RegistryValueKind.String);
		}

		public static DateTime RegGetDateTimeValue(string key, string name, DateTime defaultValue)
		{
			object value = regGet(key, name);
			// The text is parsed with the same invariant culture that RegSetDateTimeValue writes
			// it with, so day and month keep their order whatever the user's locale.
			return value == null ? defaultValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
		}

		public static void RegSetDateTimeValue(string key, string name, DateTime value)
		{
			regSet(key, name, value.ToString(CultureInfo.InvariantCulture), RegistryValueKind.String);
		}

		public static string RegGetStringValue(string key, string name, string defaultValue)
		{
			object value = regGet(key, name);
			// Whatever kind of value is stored comes back as its text, so a DWord 5 reads as "5".
			return value == null ? defaultValue : value.ToString();
		}

		public static void RegSetStringValue(string key, string name, string value)
		{
			regSet(key, name, value, RegistryValueKind.String);
		}

		public static string[] RegGetStringsValue(string key, string name, string[] defaultValue)
		{
			// Mono's registry reads an empty entry of a stored array back as null.
			string[] value = regGet(key, name) as string[];
			// Entries that come back null become "", so callers never see a null entry, and the
			// array keeps its length.
			return value == null ? defaultValue : Array.ConvertAll(value, s => s ?? string.Empty);
		}

		public static void RegSetStringsValue(string key, string name, string[] value)
		{
			regSet(key, name, value, RegistryValueKind.MultiString);
		}

		private static object regGet(string key, string name)
		{
			using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(key))
			{
				// A missing key gives null just as a missing value does, so the getters return
				// their default in both cases; the using closes the key before returning.
				return regKey == null ? null : regKey.GetValue(name);
			}
		}

		private static void regSet(string key, string name, object value, RegistryValueKind kind)
		{
			using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(key))
			{
				// CreateSubKey opens the key for writing, or creates it with any missing parents
				// first, so a setter works on a fresh profile.
				regKey.SetValue(name, value, kind);
			}
		}
	}
}
