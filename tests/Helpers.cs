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
			string dir = Path.Combine(Path.GetTempPath(), "pfim-test-" + Guid.NewGuid().ToString("N"));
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

		public static string ExeFolder
		{
			get { return Path.GetDirectoryName(typeof(Form1).Assembly.Location); }
		}
	}
}
