/*
 * Gives lazy, cached access to the resource table named xlRandomFill.Localization.strings in this
 * assembly. Each of the three named properties looks up one string by key on every read.
 */
using System.Resources;
using System.Diagnostics;

namespace AddinExpress.AddIns.xlRandomFill.Localization {
	public class strings {
		private static ResourceManager resourceMan;
		public static ResourceManager ResourceManager {
			get {
				#pragma warning disable 618
				// The manager is created on the first read only, and later reads return the same
				// cached instance.
				if (object.ReferenceEquals(resourceMan, null)) resourceMan = new ResourceManager("xlRandomFill.Localization.strings", typeof(AddinExpress.AddIns.xlRandomFill.Localization.strings).Assembly);
				#pragma warning restore 618
				Debug.Assert(resourceMan != null, "", "The Resource Manager has not been created");
				return resourceMan;
			}
		}
		public static string ProductName {
			get { return ResourceManager.GetString("ProductName"); }
		}
		public static string ProductNameShort {
			get { return ResourceManager.GetString("ProductNameShort"); }
		}
		public static string ProductHelpLink {
			get { return ResourceManager.GetString("ProductHelpLink"); }
		}
	}
}
