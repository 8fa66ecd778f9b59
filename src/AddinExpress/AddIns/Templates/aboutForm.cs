/*
 * Builds the dialog from a RegistratorInfo as one top-down column of labels and links, with the
 * form sizing itself around that column. trialForm reuses the whole layout and changes only the
 * caption.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.AddIns.Templates
{
	/// <summary>
	/// Shows the product, its version, the licence state and the site, purchase and support links,
	/// with an OK button.
	/// </summary>
	public class aboutForm : Form
	{
		private readonly FlowLayoutPanel lines = new FlowLayoutPanel();

		public aboutForm(RegistratorInfo info)
		{
			this.Text = "About " + info.ProductName;
			if (info.Icon != null)
				this.Icon = info.Icon;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			// No client size is set; GrowAndShrink lets the form fit the column whatever the
			// lengths of the product name, version and licence texts.
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.lines.FlowDirection = FlowDirection.TopDown;
			this.lines.AutoSize = true;
			this.lines.Padding = new Padding(12);
			this.Controls.Add(this.lines);

			// The bold font is made from the form's own font, so only its style differs from the
			// other lines.
			this.addLabel(info.ProductName).Font = new Font(this.Font, FontStyle.Bold);
			this.addLabel("Version " + info.Version);
			this.addLabel(info.LicenceState);
			this.addLink("Visit the web site", info.SiteUrl);
			this.addLink("Buy a licence", info.PurchaseUrl);
			this.addLink("Contact support", info.SupportMail);

			System.Windows.Forms.Button okButton = new System.Windows.Forms.Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.Margin = new Padding(3, 12, 3, 3);
			this.lines.Controls.Add(okButton);
			this.AcceptButton = okButton;
			// OK is both the accept and the cancel button, so Enter and Escape each close the
			// dialog with OK.
			this.CancelButton = okButton;
		}

		private System.Windows.Forms.Label addLabel(string text)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Text = text;
			label.AutoSize = true;
			this.lines.Controls.Add(label);
			return label;
		}

		private void addLink(string text, string url)
		{
			LinkLabel link = new LinkLabel();
			link.Text = text;
			link.AutoSize = true;
			// Each lambda captures its own url, so every link opens the address it was added with.
			link.LinkClicked += (sender, e) => Process.Start(url);
			this.lines.Controls.Add(link);
		}
	}

	/// <summary>
	/// The about dialog as shown when the trial is checked.
	/// </summary>
	public class trialForm : aboutForm
	{
		public trialForm(RegistratorInfo info)
			: base(info)
		{
			// Replaces the caption that the base constructor set.
			this.Text = info.ProductName + " - trial";
		}
	}
}
