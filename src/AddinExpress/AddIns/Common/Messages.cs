using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AddinExpress.AddIns.Common
{
	/// <summary>
	/// Message boxes with the add-in's icon. Each works from any thread: from a worker thread it
	/// shows on the UI thread and waits for the answer.
	/// </summary>
	[ComVisible(false)]
	public static class Messages
	{
		public static DialogResult ShowInformation(Icon icon, string text, string caption)
		{
			return ShowInformation(icon, text, caption, MessageBoxButtons.OK);
		}

		public static DialogResult ShowInformation(Icon icon, string text, string caption, MessageBoxButtons buttons)
		{
			bool check = false;
			return show(icon, SystemIcons.Information, text, caption, buttons, null, ref check);
		}

		/// <summary>
		/// Adds a check box with checkText, e.g. "Don't show this message again"; its state comes
		/// back in checkValue whichever button is clicked.
		/// </summary>
		public static DialogResult ShowInformation(Icon icon, string text, string caption, MessageBoxButtons buttons, string checkText, ref bool checkValue)
		{
			return show(icon, SystemIcons.Information, text, caption, buttons, checkText, ref checkValue);
		}

		public static DialogResult ShowWarning(Icon icon, string text, string caption)
		{
			bool check = false;
			return show(icon, SystemIcons.Warning, text, caption, MessageBoxButtons.OK, null, ref check);
		}

		public static DialogResult ShowQuestion(Icon icon, string text, string caption, MessageBoxButtons buttons)
		{
			bool check = false;
			return show(icon, SystemIcons.Question, text, caption, buttons, null, ref check);
		}

		private static DialogResult show(Icon icon, Icon kind, string text, string caption, MessageBoxButtons buttons, string checkText, ref bool checkValue)
		{
			bool check = checkValue;
			DialogResult result = DialogResult.None;
			Action run = () =>
			{
				using (MessageForm form = new MessageForm(icon, kind, text, caption, buttons, checkText, check))
				{
					result = form.ShowDialog();
					check = form.CheckBox.Checked;
				}
			};
			invokeOnUIThread(run);
			checkValue = check;
			return result;
		}

		/// <summary>
		/// Runs the action on the thread of the application's forms and waits for it; on that
		/// thread, or with no form open, it runs directly.
		/// </summary>
		private static void invokeOnUIThread(Action action)
		{
			Form ui = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
			if (ui != null && ui.InvokeRequired)
				ui.Invoke(action);
			else
				action();
		}

		private sealed class MessageForm : Form
		{
			internal readonly CheckBox CheckBox = new CheckBox();

			internal MessageForm(Icon icon, Icon kind, string text, string caption, MessageBoxButtons buttons, string checkText, bool checkValue)
			{
				this.Text = caption;
				this.Icon = icon;
				this.Font = SystemFonts.MessageBoxFont;
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.MinimizeBox = false;
				this.MaximizeBox = false;
				this.ShowInTaskbar = false;
				this.StartPosition = FormStartPosition.CenterScreen;

				PictureBox picture = new PictureBox();
				picture.Image = kind.ToBitmap();
				picture.SetBounds(12, 12, 32, 32);
				Label label = new Label();
				label.Text = text;
				label.Location = new Point(56, 12);
				label.Size = TextRenderer.MeasureText(text, this.Font, new Size(360, 0), TextFormatFlags.WordBreak) + new Size(4, 4);
				this.Controls.Add(picture);
				this.Controls.Add(label);
				int y = Math.Max(label.Bottom, picture.Bottom) + 12;
				if (checkText != null)
				{
					this.CheckBox.Text = checkText;
					this.CheckBox.Checked = checkValue;
					this.CheckBox.AutoSize = true;
					this.CheckBox.Location = new Point(56, y);
					this.Controls.Add(this.CheckBox);
					y = this.CheckBox.Bottom + 12;
				}

				// The add-in asks only for OK and OKCancel.
				DialogResult[] results = buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel } : new[] { DialogResult.OK };
				int width = Math.Max(label.Right, checkText != null ? this.CheckBox.Right : 0) + 12;
				width = Math.Max(width, results.Length * 87 + 12);
				for (int i = 0; i < results.Length; i++)
				{
					Button button = new Button();
					button.Text = results[i].ToString();
					button.DialogResult = results[i];
					button.SetBounds(width - (results.Length - i) * 87, y, 75, 23);
					this.Controls.Add(button);
					if (i == 0)
						this.AcceptButton = button;
					if (results[i] == DialogResult.Cancel || results.Length == 1)
						this.CancelButton = button;
				}
				this.ClientSize = new Size(width, y + 23 + 12);
			}
		}
	}
}
