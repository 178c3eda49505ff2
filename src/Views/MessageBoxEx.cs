/*
 * Both overloads end in one method that builds an XtraForm at run time, lays out an icon, the text
 * and an OK button, starts a Windows Forms timer and shows the form modally. ShowDialog returns
 * when either the button or the timer sets DialogResult. The form and the timer are disposed when
 * the call returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EPOD.Views
{
	/// <summary>
	/// A message box that closes by itself after its timeout unless answered first; a box closed by
	/// the timeout answers DialogResult.Cancel.
	/// </summary>
	public static class MessageBoxEx
	{
		public static DialogResult Show(string text, int timeout)
		{
			// A negative timeout wraps when cast to uint, for example -1 becomes 4294967295, which
			// the clamp below then caps at int.MaxValue milliseconds, about 24.8 days.
			return Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None, (uint)timeout);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, uint timeout)
		{
			// Timer.Interval must be positive, so a timeout of 0 becomes 1 ms and the box closes
			// almost at once, while values above int.MaxValue are capped there.
			using (var form = new XtraForm { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ShowIcon = false, StartPosition = FormStartPosition.CenterScreen, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
			using (var timer = new Timer { Interval = (int)Math.Max(1, Math.Min(timeout, int.MaxValue)) })
			{
				var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2 };
				// Only Warning gets an image; any other icon leaves an empty picture box of zero
				// size.
				var image = icon == MessageBoxIcon.Warning ? SystemIcons.Warning.ToBitmap() : null;
				layout.Controls.Add(new PictureBox { Image = image, Size = image == null ? Size.Empty : image.Size });
				layout.Controls.Add(new LabelControl { Text = text, MaximumSize = new Size(400, 0) });
				var row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
				row.Controls.Add(new SimpleButton { Text = DialogResult.OK.ToString(), DialogResult = DialogResult.OK });
				layout.Controls.Add(row);
				// Spanning both columns puts the button row under the icon and the text.
				layout.SetColumnSpan(row, 2);
				form.Controls.Add(layout);
				timer.Tick += (sender, e) => form.DialogResult = DialogResult.Cancel;
				timer.Start();
				return form.ShowDialog();
			}
		}
	}
}
