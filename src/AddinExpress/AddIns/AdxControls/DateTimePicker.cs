using System;

namespace AddinExpress.AddIns.AdxControls
{
	/// <summary>
	/// Each new date, picked or set, is first offered through ValueChanging (NewValue is the new
	/// DateTime); Cancel puts the previous date back and ValueChanged is not raised.
	/// </summary>
	public class DateTimePicker : System.Windows.Forms.DateTimePicker
	{
		private DateTime oldValue;
		private bool restoring;

		public DateTimePicker()
		{
			this.oldValue = this.Value;
		}

		public event ValueChangingEventHandler ValueChanging;

		public bool AutoResetErrorMode { get; set; }
		public TextBoxErrorMode ErrorMode { get; set; }
		public string Placeholder { get; set; }
		public bool UseDefaultStyle { get; set; }

		protected override void OnValueChanged(EventArgs e)
		{
			if (this.restoring)
				return;
			ValueChangingEventArgs args = new ValueChangingEventArgs(this.Value, this.oldValue);
			if (this.ValueChanging != null)
				this.ValueChanging(this, args);
			if (args.Cancel)
			{
				this.restoring = true;
				try
				{
					this.Value = this.oldValue;
				}
				finally
				{
					this.restoring = false;
				}
				return;
			}
			this.oldValue = this.Value;
			base.OnValueChanged(e);
		}
	}
}
