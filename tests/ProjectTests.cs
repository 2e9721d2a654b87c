/*
 * Drives the project menus of the form and checks the title, the controls and the saved
 * stdin.pfim. The tests cover a new project written to a chosen folder, a new project opened after
 * a user-model project, an older file that uses prot.init, and a save, Save As and reopen round
 * trip. Saved reduces a saved file to the lines that are compared, so saves made in different
 * folders can match.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PFIM.Tests
{
	public class ProjectTests
	{
		[Fact]
		public void NewProjectTakesTheTemplateAndTheChosenFolder()
		{
			string dir = F.NewFolder();
			Form1 form = F.Start();
			try
			{
				// The folder answer is set up before the handler that asks for it runs.
				F.AnswerDialog("SelectedPath", dir);
				F.Handler(form, "menuNewProject_Click");
				Assert.Equal("PFIM Interface 3.1 - My project", form.Text);
				// The chosen folder is shown with a trailing slash.
				Assert.Equal(dir + "/", F.Get<TextBox>(form, "projectLocation").Text);
				Assert.Equal("stdout.r", F.Get<TextBox>(form, "outputFileName").Text);
				Assert.Equal("Exponential", F.Get<ComboBox>(form, "comboBoxVarianceModel").Text);
				Assert.True(F.Get<MenuItem>(form, "menuSave").Enabled);
				Assert.True(F.Get<MenuItem>(form, "menuEvaluation").Enabled);
				Assert.True(F.Get<MenuItem>(form, "menuOptimization").Enabled);
				F.Handler(form, "menuSave_Click");
				Assert.True(File.Exists(Path.Combine(dir, "stdin.pfim")));
			}
			finally
			{
				form.Dispose();
			}
		}
	
		[Fact]
		public void NewProjectAfterAUserModelProjectKeepsNothingOfIt()
		{
			string project = F.Project("data", "ode");
			// Filling in Ntot gives the old project a value, so the bare "Ntot<-" line asserted
			// below shows that the new project went back to its empty template value.
			File.WriteAllText(project, File.ReadAllText(project).Replace("Ntot<-", "Ntot<-300"));
			string dir = F.NewFolder();
			Form1 form = F.Start(project);
			try
			{
				F.AnswerDialog("SelectedPath", dir);
				F.Handler(form, "menuNewProject_Click");
				F.Handler(form, "menuSave_Click");
				string[] saved = Saved(dir).Split('\n');
				// No saved line may start with a user-model setting of the old project.
				foreach (string key in new[] { "parameters<-", "beta<-", "subjects<-", "condinit<-", "scale<-", "cmpt.of.interest<-" })
					Assert.DoesNotContain(saved, line => line.StartsWith(key));
				Assert.Contains("Ntot<-", saved);
				Assert.Contains("dose<-", saved);
				Assert.Contains("modelform<-\"AF\"", saved);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void AnOlderProjectWithProtInitTakesItsSamplesPerSubject()
		{
			string project = F.Project("data", "user1");
			// Swapping Ntot for prot.init with the vectors c(1, 4, 12) and c(2, 24) must give 2
			// groups and 3 samples per subject.
			File.WriteAllText(project, File.ReadAllText(project).Replace("Ntot<-60", "prot.init<-list(c(1, 4, 12),c(2, 24))"));
			Form1 form = F.Start(project);
			try
			{
				Assert.Equal("2", F.Get<TextBox>(form, "numberOfGroup").Text);
				Assert.Equal("3", F.Get<TextBox>(form, "totalNumberOfSample").Text);
			}
			finally
			{
				form.Dispose();
			}
		}

		static string Saved(string dir)
		{
			string[] lines = File.ReadAllLines(Path.Combine(dir, "stdin.pfim"));
			// Comment lines, projectPath lines and blank lines are dropped, since the path differs
			// from folder to folder.
			return string.Join("\n", Array.FindAll(lines, l => !l.StartsWith("#") && !l.StartsWith("projectPath") && l.Trim() != ""));
		}

		[Fact]
		public void SaveAndOpenGiveBackEverySetting()
		{
			// dir holds the copied PKPD project, and again is the target of Save As.
			string dir = F.NewFolder(), again = F.NewFolder();
			File.Copy(Path.Combine(F.ExeFolder, "data", "pkpd.pfim"), Path.Combine(dir, "stdin.pfim"));
			Form1 form = F.Start(Path.Combine(dir, "stdin.pfim"));
			string first;
			try
			{
				Assert.Equal("PFIM Interface 3.1 - PKPD", form.Text);
				F.Handler(form, "menuSave_Click");
				first = Saved(dir);
				F.AnswerDialog("SelectedPath", again);
				F.Handler(form, "menuItemSaveProjectAs_Click");
				Assert.Equal(again + "/", F.Get<TextBox>(form, "projectLocation").Text);
			}
			finally
			{
				form.Dispose();
			}
			// Each expected line must appear exactly as a whole line of the first save.
			foreach (string line in new[] { "modelname<-\"oral_1cpt_md\"", "modelnamePD<-\"pkpd_emax\"", "vafval<-c(c(2),c(24))",
				"parameters<-c('ka','V','k','E0','Emax','C50')", "beta<-c(1.5,10,0.2,5,30,2)", "omega<-diag(c(0.1,0.2,0.3,0.1,0.2,0.3))",
				"sig.interB<-1", "Trand<-1;", "subjects.input<-2", "Ntot<-300", "protA<-list(c(0.5, 2, 8),c(1, 4, 30))",
				"protB<-list(c(2, 10),c(26))", "subjects<-c(0.4, 0.6)", "dose<-c(100, 200)", "RtolEQ<-1e-7", "Hmax<-2",
				"names.datax<-c(\"Time\",\"Time h\")", "log.logical<-'y'", "y.rangeA<-c(0,20)", "graph.supA<-c(48)",
				"graphOutput<-2", "algo.option<-\"FW\"", "interA<-list(c(0,20),c(10,48))", "delta.time<-0.5",
				"simplex.parameter<-15", "sampwinA<-list(c(0.5, 1, 2),c(8, 12, 24))", "nsampB<-list(c(1))",
				"nmaxptsA<-2", "nminptsA<-2", "nminptsB<-1" })
				Assert.Contains(line, first.Split('\n'));
			// Reopening the Save As copy and saving it again must give the same filtered text as
			// the first save, so nothing is lost on the round trip.
			form = F.Start(Path.Combine(again, "stdin.pfim"));
			try
			{
				F.Handler(form, "menuSave_Click");
				Assert.Equal(first, Saved(again));
			}
			finally
			{
				form.Dispose();
			}
		}
	}
}
