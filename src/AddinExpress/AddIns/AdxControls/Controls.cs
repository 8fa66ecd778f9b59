/*
 * Each class here is a thin subclass of a WinForms control that only adds settable properties,
 * most of them plain stored values. Button is the one with behaviour of its own: it can carry a
 * tooltip.
 */
using System.Windows.Forms;

namespace AddinExpress.AddIns.AdxControls
{
	public enum PanelType
	{
		Default,
		Border,
		Empty
	}

	public enum LabelType
	{
		Normal
	}

	public enum ButtonType
	{
		Normal,
		Emphasized
	}

	/// <summary>
	/// The style properties below are kept as they are set; the controls draw as their WinForms
	/// bases do.
	/// </summary>
	public class Panel : System.Windows.Forms.Panel
	{
		public PanelType PanelType { get; set; }
	}

	public class Label : System.Windows.Forms.Label
	{
		public LabelType LabelType { get; set; }
		public AutoSizeMode AutoSizeMode { get; set; }
	}

	public class Button : System.Windows.Forms.Button
	{
		private ToolTip toolTip;

		public int Badge { get; set; }
		public ButtonType ButtonType { get; set; }
		public bool WithArrow { get; set; }

		public void SetTooltip(string text)
		{
			// The ToolTip is made on the first call and kept, so each later call replaces the
			// button's text on that same ToolTip instead of adding another.
			if (this.toolTip == null)
				this.toolTip = new ToolTip();
			this.toolTip.SetToolTip(this, text);
		}
	}

	public class CheckBox : System.Windows.Forms.CheckBox
	{
		public bool UseDefaultStyle { get; set; }
	}

	public class RadioButton : System.Windows.Forms.RadioButton
	{
		public bool UseDefaultStyle { get; set; }
	}

	public class ContextMenu : ContextMenuStrip
	{
		public bool UseDefaultStyle { get; set; }
	}

	public class ContextMenuItem : ToolStripMenuItem
	{
		public bool UseDefaultStyle { get; set; }
	}
}
