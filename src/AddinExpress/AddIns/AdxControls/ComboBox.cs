using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AddinExpress.AddIns.AdxControls
{
	public class TextChangingEventArgs : EventArgs
	{
	}

	public delegate void TextChangingEventHandler(object sender, TextChangingEventArgs e);

	/// <summary>
	/// Items is a plain list that callers edit directly; the drop-down is filled from it when it
	/// opens and when SelectedIndex is set.
	/// </summary>
	public class ComboBox : System.Windows.Forms.ComboBox
	{
		private List<object> items = new List<object>();

		public event TextChangingEventHandler TextChanging;

		public new List<object> Items
		{
			get { return this.items; }
			set
			{
				this.items = value ?? new List<object>();
				this.syncItems();
			}
		}

		public new int SelectedIndex
		{
			get { return base.SelectedIndex; }
			set
			{
				this.syncItems();
				base.SelectedIndex = value;
			}
		}

		/// <summary>
		/// A drop-down list when true, else an editable box.
		/// </summary>
		public bool IsDropDown
		{
			get { return this.DropDownStyle == ComboBoxStyle.DropDownList; }
			set { this.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}

		public int MaxPopupItemsCount
		{
			get { return this.MaxDropDownItems; }
			set { this.MaxDropDownItems = value; }
		}

		public object Value
		{
			get { return this.Text; }
			set { this.Text = Convert.ToString(value); }
		}

		public bool AllowOnlyNumbers { get; set; }
		public bool AllowPopupWhenTextChanged { get; set; }
		public bool AutoResetErrorMode { get; set; }
		public TextBoxErrorMode ErrorMode { get; set; }
		public bool IsSymbolsTyping { get; set; }
		public char PasswordChar { get; set; }
		public string Placeholder { get; set; }
		public bool ShowDropButton { get; set; }
		public bool UseDefaultStyle { get; set; }

		private void syncItems()
		{
			if (base.Items.Cast<object>().SequenceEqual(this.items))
				return;
			string text = this.Text;
			this.BeginUpdate();
			base.Items.Clear();
			base.Items.AddRange(this.items.ToArray());
			this.EndUpdate();
			// Refilling clears the edit text; a drop-down list shows its matching item again.
			this.Text = text;
		}

		protected override void OnDropDown(EventArgs e)
		{
			this.syncItems();
			base.OnDropDown(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (this.TextChanging != null)
				this.TextChanging(this, new TextChangingEventArgs());
			base.OnTextChanged(e);
		}
	}
}
