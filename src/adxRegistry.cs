/*
 * Stores the add-in's option values one registry value each, all under AddinManager.OptionsKey.
 * Apart from PanelVisible, each getter calls a typed adxRegSettings.RegGet…Value with that key, a
 * value name string and a third argument. Each setter calls the matching RegSet…Value with the
 * same key and name. Nothing is cached here, so every read or write is a fresh call into
 * adxRegSettings. The value name strings are the stored identity: renaming a property leaves saved
 * data alone, but editing a string, or reusing one in another property, changes what is read back.
 */
using System;
using AddinExpress.AddIns.Common;
using System.Runtime.InteropServices;

namespace AddinExpress.AddIns.xlRandomFill {

	 /// <summary>
	/// Represents the class to work with the registry.
	/// </summary>
	
	[ComVisible(false)]	
	public class adxRegistry {

		////////////////////////////////////////////////////////////

		public bool chFirstStart {
			// chFirstStart and FirstStart are two different value names under the same key, so
			// each flag is read and written on its own.
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "chFirstStart", true);
			}
			set {
				// Writes straight through RegSetBoolValue; a later get calls RegGetBoolValue again
				// instead of returning this value from memory.
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "chFirstStart", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool FirstStart {
			// Passes true as the third argument, like chFirstStart; only the value name differs
			// between the two.
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "FirstStart", true);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "FirstStart", value);
			}
		}
		////////////////////////////////////////////////////////////

		public int fromInt {
			// fromInt and toInt pass -100000 and 100000 as their third arguments, a span of 200000
			// centred on zero. Neither setter compares one bound with the other, so keeping
			// fromInt at or below toInt is the caller's job.
			get {
				return adxRegSettings.RegGetIntValue(AddinManager.OptionsKey, "fromInt", -100000);
			}
			set {
				adxRegSettings.RegSetIntValue(AddinManager.OptionsKey, "fromInt", value);
			}
		}
		////////////////////////////////////////////////////////////

		public int toInt {
			get {
				return adxRegSettings.RegGetIntValue(AddinManager.OptionsKey, "toInt", 100000);
			}
			set {
				// Writing toInt leaves fromInt untouched, since each bound lives under its own
				// value name.
				adxRegSettings.RegSetIntValue(AddinManager.OptionsKey, "toInt", value);
			}
		}
		////////////////////////////////////////////////////////////

		public decimal fromFloat {
			get {
				// The int literal -99999999 is converted implicitly to decimal; with toFloat's
				// 99999999, the two third arguments are symmetric about zero.
				return adxRegSettings.RegGetDecimalValue(AddinManager.OptionsKey, "fromFloat", -99999999);
			}
			set {
				adxRegSettings.RegSetDecimalValue(AddinManager.OptionsKey, "fromFloat", value);
			}
		}
		////////////////////////////////////////////////////////////

		public decimal toFloat {
			get {
				return adxRegSettings.RegGetDecimalValue(AddinManager.OptionsKey, "toFloat", 99999999);
			}
			set {
				// The value reaches RegSetDecimalValue as a decimal, so a bound such as 0.1 is not
				// rounded to a binary double inside this class.
				adxRegSettings.RegSetDecimalValue(AddinManager.OptionsKey, "toFloat", value);
			}
		}
		////////////////////////////////////////////////////////////

		public DateTime fromDate {
			get {
				// DateTime.Now is evaluated on each get, so the third argument is the local time
				// of that read; two reads a minute apart pass times a minute apart.
				return adxRegSettings.RegGetDateTimeValue(AddinManager.OptionsKey, "fromDate", DateTime.Now);
			}
			set {
				adxRegSettings.RegSetDateTimeValue(AddinManager.OptionsKey, "fromDate", value);
			}
		}
		////////////////////////////////////////////////////////////

		public DateTime toDate {
			get {
				// As with fromDate, toDate computes its own DateTime.Now at its own call, so the
				// two third arguments can differ by the time between the two reads.
				return adxRegSettings.RegGetDateTimeValue(AddinManager.OptionsKey, "toDate", DateTime.Now);
			}
			set {
				adxRegSettings.RegSetDateTimeValue(AddinManager.OptionsKey, "toDate", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool isWeekend {
			// isWeekend and isWorkday are stored as two separate booleans rather than one choice,
			// so both can be true, or both false, at once.
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "isWeekend", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "isWeekend", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool isWorkday {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "isWorkday", false);
			}
			set {
				// Writes only isWorkday; isWeekend keeps whatever was last stored for it.
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "isWorkday", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool isUniqueValuesSimple {
			// Six isUniqueValues flags follow, one each for Simple, Integer, Real, Date, Bool and
			// Custom. Each is under its own value name and passes false as its third argument.
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "isUniqueValuesSimple", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "isUniqueValuesSimple", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool isUniqueValuesInteger {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "isUniqueValuesInteger", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "isUniqueValuesInteger", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool isUniqueValuesReal {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "isUniqueValuesReal", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "isUniqueValuesReal", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool isUniqueValuesDate {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "isUniqueValuesDate", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "isUniqueValuesDate", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool isUniqueValuesBool {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "isUniqueValuesBool", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "isUniqueValuesBool", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool isUniqueValuesCustom {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "isUniqueValuesCustom", false);
			}
			set {
				// Every isUniqueValues setter writes only its own name, so turning one on leaves
				// the other five as stored.
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "isUniqueValuesCustom", value);
			}
		}
			////////////////////////////////////////////////////////////

		public bool chbAZ {
			// Of the seven chb flags (chbAZ, chbAZ_Shift, chbSymbol, chbDigits, chbSpace,
			// chbHexadecimal and chbCustom), only chbAZ_Shift passes true as its third argument.
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "chbAZ", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "chbAZ", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool chbAZ_Shift {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "chbAZ_Shift", true);
			}
			set {
				// Each chb flag is written on its own; nothing in this class ensures that at least
				// one of the seven is true.
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "chbAZ_Shift", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool chbSymbol {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "chbSymbol", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "chbSymbol", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool chbDigits {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "chbDigits", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "chbDigits", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool chbSpace {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "chbSpace", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "chbSpace", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool chbHexadecimal {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "chbHexadecimal", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "chbHexadecimal", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool chbCustom {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "chbCustom", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "chbCustom", value);
			}
		}
		////////////////////////////////////////////////////////////

		public string edCustomCharSetValue {
			get {
				// String.Empty is the third argument for this single string value, which is stored
				// apart from edCustomCharSetList.
				return adxRegSettings.RegGetStringValue(AddinManager.OptionsKey, "edCustomCharSetValue", String.Empty);
			}
			set {
				adxRegSettings.RegSetStringValue(AddinManager.OptionsKey, "edCustomCharSetValue", value);
			}
		}
		////////////////////////////////////////////////////////////

		public string[] edCustomCharSetList {
			get {
				// The string-array pair uses RegGetStringsValue and RegSetStringsValue; the third
				// argument here is null, not an empty array.
				return adxRegSettings.RegGetStringsValue(AddinManager.OptionsKey, "edCustomCharSetList", null);
			}
			set {
				adxRegSettings.RegSetStringsValue(AddinManager.OptionsKey, "edCustomCharSetList", value);
			}
		}
		////////////////////////////////////////////////////////////

		public int xtraTabControlItem {
			get {
				// A plain int with 0 as third argument; the setter writes any index as given, with
				// no range check.
				return adxRegSettings.RegGetIntValue(AddinManager.OptionsKey, "xtraTabControlItem", 0);
			}
			set {
				adxRegSettings.RegSetIntValue(AddinManager.OptionsKey, "xtraTabControlItem", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool rbLength {
			// rbLength passes true and rbMask passes false. They are two separate booleans, so
			// setting one true does not clear the other, and any either-or rule must be kept by
			// the caller.
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "rbLength", true);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "rbLength", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool rbMask {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "rbMask", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "rbMask", value);
			}
		}
		////////////////////////////////////////////////////////////

		public int edLengthValue {
			get {
                // Third argument 1; the setter accepts any int, including zero or negatives,
                // because nothing in this class checks it.
                return adxRegSettings.RegGetIntValue(AddinManager.OptionsKey, "edLengthValue", 1);
			}
			set {
				adxRegSettings.RegSetIntValue(AddinManager.OptionsKey, "edLengthValue", value);
			}
		}
		////////////////////////////////////////////////////////////

		public string  edMaskValue {
			get {
				// Mirrors the custom set pair: one string under edMaskValue, with the string array
				// kept separately under edMaskList.
				return adxRegSettings.RegGetStringValue(AddinManager.OptionsKey, "edMaskValue", String.Empty);
			}
			set {
				adxRegSettings.RegSetStringValue(AddinManager.OptionsKey, "edMaskValue", value);
			}
		}
		////////////////////////////////////////////////////////////

		public string[] edMaskList {
			get {
				// As with edCustomCharSetList, the third argument is null rather than an empty
				// array.
				return adxRegSettings.RegGetStringsValue(AddinManager.OptionsKey, "edMaskList", null);
			}
			set {
				adxRegSettings.RegSetStringsValue(AddinManager.OptionsKey, "edMaskList", value);
			}
		}
		////////////////////////////////////////////////////////////

		public int comboBoxEdit1Index {
			get {
				// An int with 0 as third argument, written as given.
				return adxRegSettings.RegGetIntValue(AddinManager.OptionsKey, "comboBoxEdit1Index", 0);
			}
			set {
				adxRegSettings.RegSetIntValue(AddinManager.OptionsKey, "comboBoxEdit1Index", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool PanelVisible {
			get {
				return false;
			}
			set {
			}
		}
        ////////////////////////////////////////////////////////////

		public bool IntegerContainer {
			get {
				// Six Container flags follow. IntegerContainer passes true, while RealContainer,
				// DateContainer, BooleanContainer, StringsContainer and CustomListContainer pass
				// false.
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "IntegerContainer", true);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "IntegerContainer", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool RealContainer {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "RealContainer", false);
			}
			set {
				// Each Container setter writes only its own name, so nothing here keeps exactly
				// one of the six true.
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "RealContainer", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool DateContainer {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "DateContainer", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "DateContainer", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool BooleanContainer {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "BooleanContainer", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "BooleanContainer", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool StringsContainer {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "StringsContainer", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "StringsContainer", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool CustomListContainer {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "CustomListContainer", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "CustomListContainer", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool CheckForUpdatesAtStartup {
			get {
				// Among the four update options, CheckForUpdatesAtStartup and CheckOnlyRelease
				// pass true as their third argument, while UpdateWhenOkClicked and CheckDonotShow
				// pass false.
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "CheckForUpdatesAtStartup", true);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "CheckForUpdatesAtStartup", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool UpdateWhenOkClicked {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "UpdateWhenOkClicked", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "UpdateWhenOkClicked", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool CheckOnlyRelease {
			get {
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "CheckOnlyRelease", true);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "CheckOnlyRelease", value);
			}
		}
		////////////////////////////////////////////////////////////

		public bool CheckDonotShow {
			get {
				// Written at once, like the other setters, with no batching across options.
				return adxRegSettings.RegGetBoolValue(AddinManager.OptionsKey, "CheckDonotShow", false);
			}
			set {
				adxRegSettings.RegSetBoolValue(AddinManager.OptionsKey, "CheckDonotShow", value);
			}
		}
	}
}
