using System.Drawing;

namespace AddinExpress.AddIns.Templates
{
	/// <summary>
	/// What the about and trial dialogs show: the product, its version, the licence object's
	/// state and the product's links. The help file is not shown; F1 opens the help.
	/// </summary>
	public class RegistratorInfo
	{
		public RegistratorInfo(string productName, string supportMail, string siteUrl, string purchaseUrl,
			string version, string helpFile, AdxRGThread.RGThreadClass licence, Icon icon)
		{
			this.ProductName = productName;
			this.SupportMail = supportMail;
			this.SiteUrl = siteUrl;
			this.PurchaseUrl = purchaseUrl;
			this.Version = version;
			this.Licence = licence;
			this.Icon = icon;
		}

		public string ProductName { get; private set; }
		public string SupportMail { get; private set; }
		public string SiteUrl { get; private set; }
		public string PurchaseUrl { get; private set; }
		public string Version { get; private set; }
		public AdxRGThread.RGThreadClass Licence { get; private set; }
		public Icon Icon { get; private set; }

		/// <summary>
		/// Property4 is activated, Property3 registered, Property7 the trial days left.
		/// </summary>
		public string LicenceState
		{
			get
			{
				if (this.Licence == null)
					return "The licence could not be read.";
				if (this.Licence.Property4)
					return "Activated.";
				if (this.Licence.Property3)
					return "Registered.";
				if (this.Licence.Property7 > 0)
					return string.Format("Trial version: {0} days left.", this.Licence.Property7);
				return "The trial period has expired.";
			}
		}
	}
}
