/*
 * Creates new projects by answering the folder dialog, sets model choices on Form1's private
 * controls, and checks the parameter table and the saved stdin.pfim after each step. The
 * user-model test swaps RConsole.LinuxTextEditor for a script that writes a test model into the
 * file it is given, so opening the editor fills model.r with no user, and restores the editor in
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GlacialComponents.Controls;
using Xunit;

namespace PFIM.Tests
{
	public class ModelTests
	{
		/// <summary>
		/// AnswerDialog starts its timer before the handler opens the folder dialog, so the dialog
		/// gets dir as its path and OK once it shows.
		/// </summary>
		static Form1 NewProject(out string dir)
		{
			dir = F.NewFolder();
			Form1 form = F.Start();
			F.AnswerDialog("SelectedPath", dir);
			F.Handler(form, "menuNewProject_Click");
			return form;
		}

		static string Saved(Form1 form, string dir)
		{
			F.Handler(form, "menuSave_Click");
			return File.ReadAllText(Path.Combine(dir, "stdin.pfim"));
		}

		/// <summary>
		/// Row names of the parameter table, taken from the first cell of each row.
		/// </summary>
		static string[] Table(Form1 form)
		{
			GlacialList list = F.Get<GlacialList>(form, "listViewModelParameters");
			string[] names = new string[list.Items.Count];
			for (int i = 0; i < names.Length; i++) names[i] = list.Items[i].Text;
			return names;
		}

		[Fact]
		public void LibraryModelsPKAlonePDAloneAndPKWithPKPD()
		{
			string dir;
			Form1 form = NewProject(out dir);
			try
			{
				F.Get<RadioButton>(form, "radioButtonModelLibrary").Checked = true;
				F.Get<ComboBox>(form, "comboBoxAnalyticModelsReel").SelectedItem = "oral_1cpt";
				F.Get<RadioButton>(form, "radioMultipleDoses").Checked = true;
				Assert.Equal(new[] { "ka", "V", "k" }, Table(form));
				GroupBox variables = F.Get<GroupBox>(form, "groupBoxVariablesAnalytic");
				((d1vector)variables.Controls["vectorvarN"]).Vector.Text = "3";
				((d1vector)variables.Controls["vectorvartau"]).Vector.Text = "12";
				// Sets the value cell (column 1) of the second parameter, V, to 25, saved as
				// beta<-c(0,25,0).
				F.Get<GlacialList>(form, "listViewModelParameters").Items[1].SubItems[1].Text = "25";
				string saved = Saved(form, dir);
				Assert.Contains("modelname<-\"oral_1cpt_md\"", saved);
				Assert.Contains("vafval<-c(c(3),c(12))", saved);
				Assert.Contains("beta<-c(0,25,0)", saved);

				// Steady state removes the N variable box but keeps tau, and the saved name ends
				// in _ss instead of _md.
				F.Get<RadioButton>(form, "radioSteadyState").Checked = true;
				Assert.Null(variables.Controls["vectorvarN"]);
				Assert.NotNull(variables.Controls["vectorvartau"]);
				Assert.Contains("modelname<-\"oral_1cpt_ss\"", Saved(form, dir));

				F.Get<RadioButton>(form, "radioButtonPDModelOnly").Checked = true;
				ComboBox pd = F.Get<ComboBox>(form, "comboBoxAnalyticModelsReelPD");
				// Two PD models are listed; the second is pd_emax, whose parameters are E0, Emax
				// and C50.
				Assert.Equal(2, pd.Items.Count);
				pd.SelectedItem = pd.Items[1];
				Assert.Equal(new[] { "E0", "Emax", "C50" }, Table(form));
				saved = Saved(form, dir);
				Assert.Contains("modelnamePD<-\"pd_emax\"", saved);
				Assert.DoesNotContain("modelname<-", saved);

				// With two responses, a single dose and an IV bolus PK model, the same PD index
				// now gives pkpd_imax, and the table lists the PK parameters before the PD ones.
				F.Get<TextBox>(form, "ModelNumberOfResponses").Text = "2";
				F.Get<RadioButton>(form, "radioSimpleDose").Checked = true;
				F.Get<ComboBox>(form, "comboBoxAnalyticModelsReel").SelectedItem = "iv_bolus_1cpt";
				pd.SelectedItem = pd.Items[1];
				Assert.Equal(new[] { "V", "k", "E0", "Imax", "C50" }, Table(form));
				saved = Saved(form, dir);
				Assert.Contains("nr<-2", saved);
				Assert.Contains("modelname<-\"iv_bolus_1cpt\"", saved);
				Assert.Contains("modelnamePD<-\"pkpd_imax\"", saved);
				Assert.Contains("sig.interB<-", saved);
			}
			finally
			{
				form.Dispose();
			}
		}
	
		[Fact]
		public void OpenListsEachPKModelOnce()
		{
			Form1 form = F.Start(F.Project("Examples", "oral_1cpt"));
			try
			{
				Assert.Equal(new object[] { "iv_bolus_1cpt", "oral_1cpt", "infusion_1cpt_ode" },
					F.Get<ComboBox>(form, "comboBoxAnalyticModelsReel").Items.Cast<object>().ToArray());
			}
			finally
			{
				form.Dispose();
			}
		}

		/// <summary>A text editor that writes the given model into the file it opens.</summary>
		static string Editor(string dir, string model)
		{
			// The script copies tests/data/<model>/model.r over the file it is given as $1.
			return F.Script(dir, "editor.sh", "cat '" + Path.Combine(F.ExeFolder, "data", model, "model.r") + "' > \"$1\"");
		}

		[Fact]
		public void UserDefinedModelsAreWrittenInTheEditorAndReadBack()
		{
			string dir;
			Form1 form = NewProject(out dir);
			string editor = RConsole.LinuxTextEditor;
			try
			{
				F.Get<RadioButton>(form, "radioButtonModelUserDefined").Checked = true;
				RConsole.LinuxTextEditor = Editor(dir, "user1");
				F.Handler(form, "buttonCreateAnalyticalModel_Click");
				Assert.Equal(new[] { "V", "Cl" }, Table(form));
				Assert.Contains("modelform<-\"AF\"", Saved(form, dir));

				File.Delete(Path.Combine(dir, "model.r"));
				RConsole.LinuxTextEditor = Editor(dir, "ode");
				F.Handler(form, "buttonCreateODESystem_Click");
				Assert.Equal(new[] { "ka", "V", "k" }, Table(form));
				// Creating an ODE system adds the differential-equation tab page and saves
				// modelform "DE" instead of "AF".
				Assert.Contains(F.Get<TabPage>(form, "tabPageEquaDiffModel"), F.Get<TabControl>(form, "tabModels").TabPages.Cast<TabPage>());
				Assert.Contains("modelform<-\"DE\"", Saved(form, dir));

				RConsole.LinuxTextEditor = Editor(dir, "user2");
				F.Handler(form, "buttonEditModel_Click");
				// Editing again reads the user2 model back: four parameters and a tlag variable
				// box.
				Assert.Equal(new[] { "ka", "V", "k", "Emax" }, Table(form));
				Assert.NotNull(F.Get<GroupBox>(form, "groupBoxVariablesAnalytic").Controls["vectorvartlag"]);
			}
			finally
			{
				RConsole.LinuxTextEditor = editor;
				form.Dispose();
			}
		}
	}
}
