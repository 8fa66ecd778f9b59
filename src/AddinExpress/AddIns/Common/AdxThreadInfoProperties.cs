using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

namespace AddinExpress.AddIns.Common
{
	[ComVisible(false)]
	public enum IxnenexAddinBuyNowUrlCode
	{
		Code_4 = 4
	}

	/// <summary>
	/// What an add-in tells the shared dialogs about itself: its licence class, texts, assembly,
	/// icon and the code of its purchase link.
	/// </summary>
	[ComVisible(false)]
	public class AdxThreadInfoProperties
	{
		/// <summary>
		/// The licence component's class, which AdxThreadInfo creates.
		/// </summary>
		public Type ThreadClass { get; private set; }
		public ResourceManager Resources { get; private set; }
		public object Data { get; private set; }
		public Assembly Assembly { get; private set; }
		public Icon Icon { get; private set; }
		public IxnenexAddinBuyNowUrlCode BuyNowUrlCode { get; private set; }

		public void Init(Type threadClass, ResourceManager resources, object data, Assembly assembly, Icon icon, IxnenexAddinBuyNowUrlCode buyNowUrlCode)
		{
			this.ThreadClass = threadClass;
			this.Resources = resources;
			this.Data = data;
			this.Assembly = assembly;
			this.Icon = icon;
			this.BuyNowUrlCode = buyNowUrlCode;
		}
	}
}
