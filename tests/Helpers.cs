using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PFIM.Tests
{
	/// <summary>Reaches the form's private members as the program's own handlers do.</summary>
	public static class F
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

		public static Form1 Start(params string[] args)
		{
			Form1 form = new Form1(args);
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Get<T>(object o, string name)
		{
			FieldInfo f = o.GetType().GetField(name, All);
			if (f != null) return (T)f.GetValue(o);
			return (T)o.GetType().GetProperty(name, All).GetValue(o, null);
		}

		public static object Call(object o, string name, params object[] args)
		{
			try
			{
				return o.GetType().GetMethod(name, All).Invoke(o, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>Raises a control event handler as a click or a selection does.</summary>
		public static void Handler(object o, string name)
		{
			Call(o, name, null, EventArgs.Empty);
		}

		public static string NewFolder()
		{
			// With a space, as the folder of the examples has.
			string dir = Path.Combine(Path.GetTempPath(), "pfim test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// Answers the next file or folder dialog that the program opens: sets its path and
		/// presses OK, as a user would.
		/// </summary>
		public static void AnswerDialog(string property, string path)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					FieldInfo owner = open.GetType().GetField("owner", All);
					if (owner == null) continue;
					timer.Stop();
					object dialog = owner.GetValue(open);
					dialog.GetType().GetProperty(property).SetValue(dialog, path, null);
					open.DialogResult = DialogResult.OK;
					return;
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Runs Run > Evaluation or Run > Optimization as the menu does, and waits until the
		/// console has shown R's output, then does what is asked of the console; gives the output
		/// file.
		/// </summary>
		public static string Run(Form1 form, string menu, int option, Action<Form> console = null)
		{
			File.Delete(Path.Combine(Get<TextBox>(form, "projectLocation").Text, Get<TextBox>(form, "outputFileName").Text));
			Call(form, menu, option);
			Until(() => Array.Exists(OpenConsoles(), f => f.Text == "Output" && form.Enabled), "R did not end");
			foreach (Form open in OpenConsoles())
			{
				if (console != null) console(open);
				open.Close();
			}
			return File.ReadAllText(Path.Combine(Get<TextBox>(form, "projectLocation").Text, Get<TextBox>(form, "outputFileName").Text));
		}

		/// <summary>Lets the forms work until done holds, for five minutes at most.</summary>
		public static void Until(Func<bool> done, string failure)
		{
			DateTime end = DateTime.Now.AddMinutes(5);
			while (!done())
			{
				Assert.True(DateTime.Now < end, failure);
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
		}

		public static Form[] OpenConsoles()
		{
			System.Collections.Generic.List<Form> list = new System.Collections.Generic.List<Form>();
			foreach (Form f in Application.OpenForms) if (f is RConsole) list.Add(f);
			return list.ToArray();
		}

		/// <summary>A program that runs the given shell lines on the file it is given ($1).</summary>
		public static string Script(string dir, string name, string lines)
		{
			string script = Path.Combine(dir, name);
			File.WriteAllText(script, "#!/bin/sh\n" + lines + "\n");
			System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			return script;
		}

		/// <summary>A copy of a project of tests/data (or of the shipped examples) in a new folder.</summary>
		public static string Project(string folder, string name)
		{
			string dir = NewFolder();
			foreach (string file in Directory.GetFiles(Path.Combine(ExeFolder, folder, name)))
				File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
			return Path.Combine(dir, "stdin.pfim");
		}

		/// <summary>The numbers of a row of the report's table of standard errors.</summary>
		public static double[] Row(string report, string name)
		{
			int start = report.LastIndexOf("Standard errors:");
			foreach (string line in report.Substring(Math.Max(start, 0)).Split('\n'))
			{
				string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 4 && words[0] == name)
					return Array.ConvertAll(new[] { words[1], words[2], words[3] }, w => double.Parse(w, System.Globalization.CultureInfo.InvariantCulture));
			}
			throw new Exception(name + " is not in the report:\n" + report);
		}

		public static string ExeFolder
		{
			get { return Path.GetDirectoryName(typeof(Form1).Assembly.Location); }
		}
	}
}
