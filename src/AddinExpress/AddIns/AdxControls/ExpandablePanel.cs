/*
 * A collapsible section built from a flat caption button docked at the top and a content panel.
 * Clicking the caption flips Expanded, which shows or hides the content, resizes the section,
 * repaints the caption's chevron and raises ExpandedChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.AddIns.AdxControls
{
	/// <summary>
	/// A section: a caption bar that toggles Expanded when clicked, over PanelControls, which
	/// holds the content. Collapsed, only the caption bar shows; expanded, the section is
	/// DefaultHeight high.
	/// </summary>
	public class ExpandablePanel : System.Windows.Forms.Panel
	{
		private readonly System.Windows.Forms.Button captionButton = new System.Windows.Forms.Button();
		private readonly Panel panelControls = new Panel();
		/// <summary>
		/// Starts true, so the section begins open, and setting Expanded to true before any toggle
		/// does nothing, DefaultHeight included.
		/// </summary>
		private bool expanded = true;

		public ExpandablePanel()
		{
			this.captionButton.Dock = DockStyle.Top;
			this.captionButton.Height = 42;
			this.captionButton.FlatStyle = FlatStyle.Flat;
			this.captionButton.FlatAppearance.BorderSize = 0;
			this.captionButton.TextAlign = ContentAlignment.MiddleLeft;
			this.captionButton.Padding = new Padding(6, 0, 0, 0);
			this.captionButton.Click += (sender, e) => this.Expanded = !this.Expanded;
			this.captionButton.Paint += this.onCaptionButton_Paint;
			this.Controls.Add(this.panelControls);
			this.Controls.Add(this.captionButton);
		}

		public event EventHandler ExpandedChanged;

		public string Caption
		{
			get { return this.captionButton.Text; }
			set { this.captionButton.Text = value; }
		}

		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				// Returning early on the same value means ExpandedChanged fires only on a real
				// change and the height is not reset.
				if (this.expanded == value)
					return;
				this.expanded = value;
				this.panelControls.Visible = value;
				// With DefaultHeight 200, toggling moves the section between 200 and the caption's
				// 42 pixels.
				this.Height = value ? this.DefaultHeight : this.captionButton.Height;
				// Repaints the caption so its chevron and header line match the new state.
				this.captionButton.Invalidate();
				if (this.ExpandedChanged != null)
					this.ExpandedChanged(this, EventArgs.Empty);
			}
		}

		public Panel PanelControls
		{
			get { return this.panelControls; }
		}

		public int DefaultHeight { get; set; }
		public bool HeaderLineVisible { get; set; }
		public bool BottomLineVisible { get; set; }
		public string Description { get; set; }
		public bool ShowDescription { get; set; }
		public bool UseDefaultStyle { get; set; }

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			// The caption takes a bold copy of the section's font, so setting Font keeps the
			// caption bold.
			this.captionButton.Font = new Font(this.Font, FontStyle.Bold);
		}

		/// <summary>
		/// Draws the chevron (up while expanded) at the right and the line under an open caption.
		/// </summary>
		private void onCaptionButton_Paint(object sender, PaintEventArgs e)
		{
			int x = this.captionButton.Width - 20;
			int y = this.captionButton.Height / 2;
			// The caption is 42 high, so y is 21; expanded gives d -2, drawing (x-4,23), (x,19),
			// (x+4,23), a point upward, and collapsed mirrors it.
			int d = this.expanded ? -2 : 2;
			using (Pen pen = new Pen(SystemColors.ControlDarkDark, 1.5f))
				e.Graphics.DrawLines(pen, new Point[] { new Point(x - 4, y - d), new Point(x, y + d), new Point(x + 4, y - d) });
			// The line is drawn along the caption's bottom pixel row only when HeaderLineVisible
			// is also set.
			if (this.expanded && this.HeaderLineVisible)
				e.Graphics.DrawLine(SystemPens.ControlLight, 0, this.captionButton.Height - 1, this.captionButton.Width, this.captionButton.Height - 1);
		}
	}
}
