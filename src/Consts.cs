/*
 * Holds the character pools used to build random strings, fixed product text, file paths resolved
 * from the running assembly, and a builder for thread info settings. Callers read the static
 * fields directly, and GetThreadInfoProperties returns a new, initialized object on each call.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using AddinExpress.AddIns.Common;

namespace AddinExpress.AddIns.xlRandomFill {

	/// <summary>
	/// Functions, constants and enums.
	/// </summary>

	[ComVisible(false)]	
	public static class Consts {
		/// <summary>
		/// Both letter pools hold the 26 letters in keyboard-row order, not alphabetical order, and
		/// each letter appears once.
		/// </summary>
		public const string arrayaz = "qwertyuiopasdfghjklzxcvbnm";
		public const string arrayAZ_Shift = "QWERTYUIOPASDFGHJKLZXCVBNM";
		/// <summary>
		/// In this verbatim string the doubled quote is one double-quote character and the
		/// backslash is literal.
		/// </summary>
		public const string arraySymbols = @"~`!@#$%^&*()_-+|\{[}]:;""<,>.?/=";
		public const string arrayDigits = @"0123456789";
		public const string arraySpace = " ";
		/// <summary>
		/// Sixteen characters: the digits first, then the uppercase letters A to F.
		/// </summary>
		public const string arrayHex = @"1234567890ABCDEF";

		public const string msgAdxThreadError = "The licence component of Random Generator could not be started. Please reinstall the add-in.";
		public const string productName = "Random Generator";
		public const string productEdition = " for Microsoft Excel";
		public const string ProductUninstallCode = "ERND4";
		/// <summary>
		/// Version suffix by activation state.
		/// </summary>
		public static readonly Dictionary<bool, string> RegSuffixes = new Dictionary<bool, string> { { true, "" }, { false, " (trial)" } };
		/// <summary>
		/// Static initializers run in textual order, so ProductDirectory is set before HelpFilename
		/// combines it with the file name.
		/// </summary>
		public static readonly string ProductDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		public static readonly string HelpFilename = Path.Combine(ProductDirectory, "help.chm");

		public static AdxThreadInfoProperties GetThreadInfoProperties() {
			AdxThreadInfoProperties info = new AdxThreadInfoProperties();
			info.Init(typeof(global::AdxRGThread.RGThreadClass),
				AddinExpress.AddIns.xlRandomFill.Localization.strings.ResourceManager,
				null,
				Assembly.GetExecutingAssembly(),
				AddinImages.random_generator_all_16_64,
				IxnenexAddinBuyNowUrlCode.Code_4);
			return info;
		}
	}
}
