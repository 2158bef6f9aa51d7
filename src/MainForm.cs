/*
 * Shows given lines in a read-only, scrolling text box that fills the whole window.
 */
using System;
using System.Windows.Forms;

namespace test
{
	sealed class MainForm : Form
	{
		TextBox text = new TextBox();

		public MainForm()
		{
			// Manual placement keeps whatever location is set, not a default one.
			StartPosition = FormStartPosition.Manual;
			text.Multiline = true;
			text.ReadOnly = true;
			text.ScrollBars = ScrollBars.Vertical;
			text.Dock = DockStyle.Fill;
			Controls.Add(text);
		}

		public void showText(String[] lines)
		{
			text.Lines = lines;
		}
	}
}
