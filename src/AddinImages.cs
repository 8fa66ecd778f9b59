/*
 * Gives the add-in's icon by name from the assembly's embedded resources, through one
 * ResourceManager that the ResourceManager property makes on first use and keeps in a static
 * field.
 */
namespace AddinExpress.AddIns.xlRandomFill {
	using System;
	using System.Drawing;
	using System.Resources;

	/// <summary>
	/// The add-in's images, read from AddinImages.resx.
	/// </summary>
	internal class AddinImages {
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					resourceMan = new ResourceManager("AddinExpress.AddIns.xlRandomFill.AddinImages", typeof(AddinImages).Assembly);
				}
				return resourceMan;
			}
		}

		internal static Icon random_generator_all_16_64 {
			get {
				return (Icon)ResourceManager.GetObject("random_generator_all_16_64");
			}
		}
	}
}
