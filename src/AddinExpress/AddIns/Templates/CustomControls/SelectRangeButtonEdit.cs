using System;
using System.Windows.Forms;
using AddinExpress.AddIns.Common;
using AddinExpress.AddIns.XL;

namespace AddinExpress.AddIns.Templates.CustomControls
{
	/// <summary>
	/// A box for a range address, with a select button at its right (ButtonClick). With
	/// CheckRangeAddress, text that is no address is marked as ErrorMode says; with SelectRange,
	/// a valid address is selected in Excel when the box is left or Enter is pressed in it, before
	/// the box's own Leave and the form's Enter key handling.
	/// </summary>
	public class SelectRangeButtonEdit : AdxControls.TextBox
	{
		private readonly System.Windows.Forms.Button selectButton = new System.Windows.Forms.Button();
		private bool checkRangeAddress;

		public SelectRangeButtonEdit()
		{
			this.selectButton.Dock = DockStyle.Right;
			this.selectButton.Width = SystemInformation.VerticalScrollBarWidth + 4;
			this.selectButton.FlatStyle = FlatStyle.Flat;
			this.selectButton.FlatAppearance.BorderSize = 0;
			this.selectButton.Text = "...";
			this.selectButton.TabStop = false;
			this.selectButton.Click += (sender, e) =>
			{
				if (this.ButtonClick != null)
					this.ButtonClick(this, e);
			};
			this.Controls.Add(this.selectButton);
			this.InnerTextBox.TextChanged += (sender, e) => this.checkAddress();
		}

		public event EventHandler ButtonClick;

		public string RangeAddress
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public bool CheckRangeAddress
		{
			get { return this.checkRangeAddress; }
			set
			{
				this.checkRangeAddress = value;
				this.checkAddress();
			}
		}

		public bool SelectRange { get; set; }

		public bool SelectRangeButtonVisible
		{
			get { return this.selectButton.Visible; }
			set { this.selectButton.Visible = value; }
		}

		private bool isAddress()
		{
			try
			{
				adxUtils.ReleaseComObject(adxRangeUtils.RangeByAddressLocal(this.Text));
				return true;
			}
			catch
			{
				return false;
			}
		}

		private void checkAddress()
		{
			this.HasError = this.checkRangeAddress && this.Text.Length > 0 && !this.isAddress();
		}

		private void selectTypedRange()
		{
			if (this.SelectRange && this.Text.Length > 0 && this.isAddress())
				new RangeTextParser(this.Text).SelectRange();
		}

		protected override void OnLeave(EventArgs e)
		{
			this.selectTypedRange();
			base.OnLeave(e);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Return)
				this.selectTypedRange();
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
