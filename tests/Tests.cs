/*
 * Launches the loaded program's entry point in-process with a temporary license file and a size
 * argument, one launch per case. Each launch checks and then closes the first open form once the
 * application goes idle. A last out-of-process run with a missing license expects exit code 255.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace test
{
	sealed class Tests
	{
		static Assembly program = Assembly.Load("test");
		static String file = Path.GetTempFileName();
		static Int32 passed, failed;

		static void Count(Boolean ok, String job)
		{
			if (ok)
			{
				passed++;
			}
			else
			{
				failed++;
				Console.WriteLine("FAIL: " + job);
			}
		}

		static void Run(String job, String size, Func<Form, Boolean> check)
		{
			EventHandler idle = null;
			idle = (s, e) =>
			{
				// Idle fires repeatedly, so unsubscribing first makes the check run once per
				// launch.
				Application.Idle -= idle;
				Form f = Application.OpenForms[0];
				Count(check(f), job);
				f.Close();
			};
			Application.Idle += idle;
			program.EntryPoint.Invoke(null, new Object[] { new String[] { "--license=" + file, size } });
		}

		static Int32 Main()
		{
			// The sized check expects these two lines back, split at the newline.
			File.WriteAllText(file, "Привет\nмир", Encoding.GetEncoding("Windows-1251"));
			Run("sized", "--size=300x200", f => f.Width == 300 && f.Height == 200 && String.Join("|", ((TextBox)f.Controls[0]).Lines) == "Привет|мир");
			foreach (String size in new String[] { "--size=0x200", "--size=ax200" })
			{
				// Zero and non-numeric widths both expect a borderless primary-screen form.
				Run("full screen " + size, size, f => f.FormBorderStyle == FormBorderStyle.None && f.Bounds == Screen.PrimaryScreen.Bounds);
			}
			Process p = Process.Start("mono", "\"" + program.Location + "\" --license=missing.txt");
			p.WaitForExit();
			Count(p.ExitCode == 255, "missing file");
			Console.WriteLine(passed + " passed, " + failed + " failed");
			// Zero when every check passed.
			return failed;
		}
	}
}
