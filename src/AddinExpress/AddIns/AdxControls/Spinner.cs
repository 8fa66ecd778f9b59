using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace AddinExpress.AddIns.AdxControls
{
	/// <summary>
	/// NewValue is the entry about to be taken (a handler may replace it), OldValue the one it
	/// replaces; Cancel keeps OldValue.
	/// </summary>
	public class ValueChangingEventArgs : CancelEventArgs
	{
		public ValueChangingEventArgs(object newValue, object oldValue)
		{
			this.NewValue = newValue;
			this.OldValue = oldValue;
		}

		public object NewValue { get; set; }
		public object OldValue { get; private set; }
	}

	public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);

	/// <summary>
	/// A number box with up/down arrows. Every change of the text, typed or set through Text or
	/// the arrows, raises ValueChanging with the text; an accepted text that parses becomes Value,
	/// kept within Minimum..Maximum. Setting Value shows it with DecimalPlaces and raises nothing.
	/// </summary>
	public class Spinner : TextBox
	{
		private readonly VScrollBar arrows = new VScrollBar();
		private decimal value;
		private string lastText;
		private bool settingText;
		private bool valueSet;

		public Spinner()
		{
			this.Minimum = 0;
			this.Maximum = 100;
			this.Increment = 1;
			this.setText(this.format(0));
			// A scroll bar too short for a thumb shows just its two arrows.
			this.arrows.Dock = DockStyle.Right;
			this.arrows.Width = SystemInformation.VerticalScrollBarWidth;
			this.arrows.Maximum = 2;
			this.arrows.LargeChange = 1;
			this.arrows.Value = 1;
			this.arrows.TabStop = false;
			this.arrows.Scroll += this.onArrows_Scroll;
			this.Controls.Add(this.arrows);
			this.InnerTextBox.TextChanged += this.onInnerTextBox_TextChanged;
			this.InnerTextBox.KeyDown += this.onInnerTextBox_KeyDown;
			this.InnerTextBox.KeyPress += this.onInnerTextBox_KeyPress;
			this.InnerTextBox.LostFocus += (sender, e) => this.setText(this.format(this.value));
		}

		public event ValueChangingEventHandler ValueChanging;

		public decimal Minimum { get; set; }
		public decimal Maximum { get; set; }
		public decimal Increment { get; set; }
		public int DecimalPlaces { get; set; }
		public bool AllowDecimalValues { get; set; }
		public bool ThousandsSeparator { get; set; }

		public decimal Value
		{
			get { return this.value; }
			set
			{
				if (value < this.Minimum || value > this.Maximum)
					throw new ArgumentOutOfRangeException("Value", value, "Value is outside Minimum..Maximum.");
				this.value = value;
				this.valueSet = true;
				this.setText(this.format(value));
			}
		}

		public int SelectionStart
		{
			get { return this.InnerTextBox.SelectionStart; }
			set { this.InnerTextBox.SelectionStart = value; }
		}

		public void Select(int start, int length)
		{
			this.InnerTextBox.Select(start, length);
		}

		private string format(decimal number)
		{
			return number.ToString("F" + this.DecimalPlaces, CultureInfo.CurrentCulture);
		}

		private void setText(string text)
		{
			this.settingText = true;
			try
			{
				this.InnerTextBox.Text = text;
			}
			finally
			{
				this.settingText = false;
			}
			this.lastText = text;
		}

		private void onInnerTextBox_TextChanged(object sender, EventArgs e)
		{
			if (this.settingText)
				return;
			string text = this.InnerTextBox.Text;
			ValueChangingEventArgs args = new ValueChangingEventArgs(text, this.lastText);
			this.valueSet = false;
			try
			{
				if (this.ValueChanging != null)
					this.ValueChanging(this, args);
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentOutOfRangeException)
			{
				// The pane's handlers convert and assign the text unchecked; an entry that they
				// can't take, such as a partial "-", stays as typed and Value stays as it was.
				return;
			}
			// A handler that set Value has put the text and caret where it wants them.
			if (this.valueSet)
				return;
			if (args.Cancel)
			{
				int caret = this.InnerTextBox.SelectionStart - (text.Length - this.lastText.Length);
				this.setText(this.lastText);
				this.InnerTextBox.SelectionStart = Math.Max(0, Math.Min(caret, this.lastText.Length));
				return;
			}
			string accepted = Convert.ToString(args.NewValue);
			if (accepted != text)
				this.setText(accepted);
			this.lastText = accepted;
			decimal number;
			if (decimal.TryParse(accepted, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
			{
				this.value = Math.Max(this.Minimum, Math.Min(this.Maximum, number));
				if (this.value != number)
					this.setText(this.format(this.value));
			}
		}

		private void step(int direction)
		{
			this.Text = this.format(Math.Max(this.Minimum, Math.Min(this.Maximum, this.value + direction * this.Increment)));
		}

		private void onArrows_Scroll(object sender, ScrollEventArgs e)
		{
			if (e.Type == ScrollEventType.SmallDecrement)
				this.step(1);
			else if (e.Type == ScrollEventType.SmallIncrement)
				this.step(-1);
			e.NewValue = 1;
		}

		private void onInnerTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				this.step(e.KeyCode == Keys.Up ? 1 : -1);
				e.Handled = true;
			}
		}

		private void onInnerTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-'
				&& !(this.DecimalPlaces > 0 && separator.IndexOf(e.KeyChar) >= 0))
				e.Handled = true;
		}
	}
}
