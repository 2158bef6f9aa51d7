/*
 * Parses the options, then shows the lines of the required file, read as Windows-1251, in a
 * MainForm that fills the primary screen unless a valid size was given.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace test
{
	sealed class Program
	{
		[STAThread]
		static void Main(String[] args)
		{
			Boolean fullScreen = true;
			Int32 width = 640;
			Int32 height = 480;
			String file = String.Empty;

			foreach (String arg in args)
			{
				String[] parts = arg.Split('=');

				if (arg.StartsWith("--size") && parts.Length == 2)
				{
					parts = parts[1].Split('x');
					// Only two positive integers apply: --size=800x600 gives an 800 by 600 window;
					// anything else keeps the 640x480 full-screen default.
					if (parts.Length == 2 && Int32.TryParse(parts[0], out Int32 w) && Int32.TryParse(parts[1], out Int32 h) && w > 0 && h > 0)
					{
						width = w;
						height = h;
						fullScreen = false;
					}
				}
				else if (arg.StartsWith("--license"))
				{
					// Skips the 10 characters of "--license=", so --license=a.txt yields a.txt.
					file = arg.Substring(10);
				}
			}

			if (file == String.Empty || !File.Exists(file))
			{
				Environment.Exit(-1);
				return;
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			{
				MainForm f = new MainForm();
				f.Height = height;
				f.Width = width;
				if (fullScreen)
				{
					f.WindowState = FormWindowState.Normal;
					f.FormBorderStyle = FormBorderStyle.None;
					// A borderless window covering the primary screen's bounds stands in for full
					// screen.
					f.Bounds = Screen.PrimaryScreen.Bounds;
				}
				f.showText(File.ReadAllLines(file, Encoding.GetEncoding("Windows-1251")));
				Application.Run(f);
			}
		}
	}
}
