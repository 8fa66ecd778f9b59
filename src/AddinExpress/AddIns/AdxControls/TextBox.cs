using System;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.AddIns.AdxControls
{
	public enum TextBoxErrorMode
	{
		Border
	}

	/// <summary>
	/// A borderless WinForms text box (InnerTextBox) inside a frame that this control draws: red
	/// while the text is marked wrong. The inner box's focus and key events are raised as this
	/// control's own; Focused stays this control's own focus, which it never takes.
	/// </summary>
	public class TextBox : System.Windows.Forms.Panel
	{
		private readonly System.Windows.Forms.Panel holder = new System.Windows.Forms.Panel();
		private readonly System.Windows.Forms.TextBox innerTextBox = new System.Windows.Forms.TextBox();
		private readonly System.Windows.Forms.Label placeholderLabel = new System.Windows.Forms.Label();
		private bool hasError;

		public TextBox()
		{
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			this.BackColor = SystemColors.Window;
			this.Padding = new Padding(1);
			this.innerTextBox.BorderStyle = BorderStyle.None;
			this.innerTextBox.TextChanged += (sender, e) =>
			{
				this.updatePlaceholder();
				this.OnTextChanged(e);
			};
			this.innerTextBox.GotFocus += (sender, e) =>
			{
				this.updatePlaceholder();
				this.Invalidate();
				this.OnGotFocus(e);
			};
			this.innerTextBox.LostFocus += (sender, e) =>
			{
				this.updatePlaceholder();
				this.Invalidate();
				this.OnLostFocus(e);
			};
			this.innerTextBox.KeyDown += (sender, e) => this.OnKeyDown(e);
			// The inner box keeps its one-line height, centred in the room that controls docked at
			// the sides leave; the placeholder lies over it, and a click on it goes to the box.
			this.placeholderLabel.ForeColor = SystemColors.GrayText;
			this.placeholderLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.placeholderLabel.Visible = false;
			this.placeholderLabel.Click += (sender, e) => this.innerTextBox.Focus();
			this.holder.Dock = DockStyle.Fill;
			this.holder.Controls.Add(this.innerTextBox);
			this.holder.Controls.Add(this.placeholderLabel);
			this.placeholderLabel.BringToFront();
			this.holder.Layout += (sender, e) =>
			{
				this.innerTextBox.SetBounds(3, Math.Max(0, (this.holder.Height - this.innerTextBox.PreferredHeight) / 2),
					this.holder.Width - 3, this.innerTextBox.PreferredHeight);
				this.placeholderLabel.SetBounds(1, 0, this.holder.Width - 1, this.holder.Height);
			};
			this.holder.Click += (sender, e) => this.innerTextBox.Focus();
			this.Controls.Add(this.holder);
		}

		public System.Windows.Forms.TextBox InnerTextBox
		{
			get { return this.innerTextBox; }
		}

		public override string Text
		{
			get { return this.innerTextBox.Text; }
			set { this.innerTextBox.Text = value; }
		}

		public string Placeholder
		{
			get { return this.placeholderLabel.Text; }
			set
			{
				this.placeholderLabel.Text = value;
				this.updatePlaceholder();
			}
		}

		public int MaxLength
		{
			get { return this.innerTextBox.MaxLength; }
			set { this.innerTextBox.MaxLength = value; }
		}

		public bool Multiline
		{
			get { return this.innerTextBox.Multiline; }
			set { this.innerTextBox.Multiline = value; }
		}

		public char PasswordChar
		{
			get { return this.innerTextBox.PasswordChar; }
			set { this.innerTextBox.PasswordChar = value; }
		}

		public bool ReadOnly
		{
			get { return this.innerTextBox.ReadOnly; }
			set { this.innerTextBox.ReadOnly = value; }
		}

		public TextBoxErrorMode ErrorMode { get; set; }
		public bool AllowOnlyNumbers { get; set; }
		public bool AutoResetErrorMode { get; set; }
		public bool EnableEvents { get; set; }
		public bool ErrorFrame { get; set; }
		public bool ShowButtonsOnlyFocused { get; set; }
		public bool UseDefaultStyle { get; set; }

		/// <summary>
		/// Marks the text as wrong, the way ErrorMode says.
		/// </summary>
		protected bool HasError
		{
			get { return this.hasError; }
			set
			{
				this.hasError = value;
				this.Invalidate();
			}
		}

		public new bool Focus()
		{
			return this.innerTextBox.Focus();
		}

		private void updatePlaceholder()
		{
			this.placeholderLabel.Visible = !string.IsNullOrEmpty(this.placeholderLabel.Text)
				&& this.innerTextBox.TextLength == 0 && !this.innerTextBox.Focused;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color color = this.hasError && this.ErrorMode == TextBoxErrorMode.Border ? Color.Red
				: this.innerTextBox.Focused ? SystemColors.Highlight : SystemColors.ControlDark;
			using (Pen pen = new Pen(color))
				e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
		}
	}
}
