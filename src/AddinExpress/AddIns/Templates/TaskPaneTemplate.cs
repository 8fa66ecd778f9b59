using System;
using System.Drawing;
using System.Windows.Forms;
using AddinExpress.AddIns.Common;

namespace AddinExpress.AddIns.Templates
{
	/// <summary>
	/// The pane's bottom bar. Its settings are kept as they are set; it shows nothing.
	/// </summary>
	public class BottomPanel : AdxControls.Panel
	{
		public int AdditionalLeftIndent { get; set; }
		public bool AutoCheckThreatInfo { get; set; }
		public bool NeverShowActivateButton { get; set; }
		public bool ShowAboutButton { get; set; }
		public bool ShowActivateButton { get; set; }
		public bool ShowBarMenu { get; set; }
		public bool ShowCollectionHelp { get; set; }
		public bool ShowHelpButton { get; set; }
		public bool ShowHomeButton { get; set; }
		public bool ShowLogoButton { get; set; }
		public bool ShowNoticeButton { get; set; }
		public bool ShowOptionsButton { get; set; }
		public bool ShowSupportButton { get; set; }
		public AdxThreadInfoProperties ThreadInfoProperties { get; set; }
	}

	/// <summary>
	/// The pane's frame: HeaderPanel on top, InnerPanel below it holding the content (scrolling
	/// when UseAutoScroll), and the hidden BottomPanel. The Show… settings are kept as they are
	/// set.
	/// </summary>
	public class TaskPaneTemplate : UserControl
	{
		private Control actionButton;
		private Control actionButtonParent;
		private Control controlBeforeActionButton;

		public TaskPaneTemplate()
		{
			this.HeaderPanel = new AdxControls.Panel();
			this.HeaderPanel.Dock = DockStyle.Top;
			this.InnerPanel = new AdxControls.Panel();
			this.InnerPanel.Dock = DockStyle.Fill;
			this.BottomPanel = new BottomPanel();
			this.BottomPanel.Dock = DockStyle.Bottom;
			this.BottomPanel.Visible = false;
			this.Controls.Add(this.InnerPanel);
			this.Controls.Add(this.HeaderPanel);
			this.Controls.Add(this.BottomPanel);
		}

		public AdxControls.Panel HeaderPanel { get; private set; }
		public AdxControls.Panel InnerPanel { get; private set; }
		public BottomPanel BottomPanel { get; private set; }

		public int HeaderPanelHeight
		{
			get { return this.HeaderPanel.Height; }
			set { this.HeaderPanel.Height = value; }
		}

		public bool ShowHeaderPanel
		{
			get { return this.HeaderPanel.Visible; }
			set { this.HeaderPanel.Visible = value; }
		}

		public bool UseAutoScroll
		{
			get { return this.InnerPanel.AutoScroll; }
			set { this.InnerPanel.AutoScroll = value; }
		}

		/// <summary>
		/// The width that the content has, without InnerPanel's scroll bar.
		/// </summary>
		public int ContentWidth
		{
			get { return this.InnerPanel.DisplayRectangle.Width; }
		}

		public bool ShowAboutButton { get; set; }
		public bool ShowActivateButton { get; set; }
		public bool ShowBarMenu { get; set; }
		public bool ShowHelpButton { get; set; }
		public bool ShowLogoButton { get; set; }
		public bool ShowNoticeButton { get; set; }
		public bool ShowOptionsButton { get; set; }
		public bool ShowSupportButton { get; set; }
		public AdxThreadInfoProperties ThreadInfoProperties { get; set; }

		/// <summary>
		/// The action button sits at the right of ActionButtonParent, or just after
		/// ControlBeforeActionButton when that is given.
		/// </summary>
		public Control ActionButton
		{
			get { return this.actionButton; }
			set
			{
				this.actionButton = value;
				this.placeActionButton();
			}
		}

		public Control ActionButtonParent
		{
			get { return this.actionButtonParent; }
			set
			{
				this.actionButtonParent = value;
				this.placeActionButton();
			}
		}

		public Control ControlBeforeActionButton
		{
			get { return this.controlBeforeActionButton; }
			set
			{
				this.controlBeforeActionButton = value;
				this.placeActionButton();
			}
		}

		private void placeActionButton()
		{
			if (this.actionButton == null || this.actionButtonParent == null)
				return;
			if (this.controlBeforeActionButton != null)
			{
				this.actionButton.Left = this.controlBeforeActionButton.Right + DPIUtils.GetSizeFromDpiInt(6);
				this.actionButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			}
			else
			{
				this.actionButton.Left = this.actionButtonParent.ClientSize.Width - this.actionButton.Width - DPIUtils.DefaultPanelRightIndent;
				this.actionButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			}
		}

		/// <summary>
		/// Makes InnerPanel's scroll range fit its content: a docked-fill content panel is as high
		/// as the controls docked in it, any other control reaches down to its bottom.
		/// </summary>
		public void UpdateAutoScrollSize()
		{
			int height = 0;
			foreach (Control content in this.InnerPanel.Controls)
			{
				int contentHeight = content.Bottom;
				if (content.Dock == DockStyle.Fill)
				{
					contentHeight = content.Padding.Vertical;
					foreach (Control control in content.Controls)
						if (control.Dock == DockStyle.Top || control.Dock == DockStyle.Bottom)
							contentHeight += control.Height;
				}
				height = Math.Max(height, contentHeight);
			}
			this.InnerPanel.AutoScrollMinSize = new Size(0, height);
		}
	}
}
