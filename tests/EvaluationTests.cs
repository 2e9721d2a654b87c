/*
 * Runs evaluations of copied projects through Form1's Evaluation method, waits in F.Run until R
 * has finished, and checks the report's standard errors and the lines added to model.r. Evaluate
 * wraps one such run and returns both texts; AssertSE checks one report row. Some tests swap
 * RConsole's viewer commands for shell scripts and restore them in finally, and one checks that an
 * R error reaches a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PFIM.Tests
{
	public class EvaluationTests
	{
		/// <summary>
		/// Row gives value, standard error and relative standard error in percent; the value must
		/// match to six decimals, the other two within 0.1%. Example: value 10 and se 0.851541
		/// expect an RSE between 8.507 and 8.524.
		/// </summary>
		static void AssertSE(string report, string name, double value, double se)
		{
			double[] row = F.Row(report, name);
			Assert.Equal(value, row[0], 6);
			Assert.InRange(row[1], se * 0.999, se * 1.001);
			Assert.InRange(row[2], 100 * se / value * 0.999, 100 * se / value * 1.001);
		}

		[Fact]
		public void LibraryPKModelOfTheExampleWithBothOptions()
		{
			Form1 form = F.Start(F.Project("Examples", "oral_1cpt"));
			try
			{
				// F.Run deletes the previous output file before each run, so each block read is
				// the output of its own run.
				string block = F.Run(form, "Evaluation", 1);
				Assert.Contains("(option 1)", block);
				AssertSE(block, "ka", 1.5, 0.179964);
				AssertSE(block, "V", 10, 0.851541);
				AssertSE(block, "k", 0.2, 0.0243511);
				AssertSE(block, "omega2_k", 0.3, 0.0944988);
				AssertSE(block, "sig.slopeA", 0.1, 0.0501414);
				string complete = F.Run(form, "Evaluation", 2);
				Assert.Contains("(option 2)", complete);
				AssertSE(complete, "ka", 1.5, 0.155117);
				AssertSE(complete, "k", 0.2, 0.0185232);
				AssertSE(complete, "omega2_V", 0.2, 0.0558654);
				// The generated lines carry the marker comment and are matched verbatim in the
				// model.r left after both runs.
				string model = File.ReadAllText(Path.Combine(F.Get<TextBox>(form, "projectLocation").Text, "model.r"));
				Assert.Contains("formA<-oral_1cpt()[[1]]  ### automaticaly added", model);
				Assert.Contains("tf[[1]]<-oral_1cpt()[[2]]  ### automaticaly added", model);
				Assert.Contains("form<-c(formA)  ### automaticaly added", model);
			}
			finally
			{
				form.Dispose();
			}
		}
	
		/// <summary>
		/// Starts a form on a fresh copy of tests/data/&lt;project&gt;, reads model.r before
		/// disposing the form, and returns the report.
		/// </summary>
		static string Evaluate(string project, int option, out string model)
		{
			Form1 form = F.Start(F.Project("data", project));
			try
			{
				string report = F.Run(form, "Evaluation", option);
				model = File.ReadAllText(Path.Combine(F.Get<TextBox>(form, "projectLocation").Text, "model.r"));
				return report;
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void PDModelAloneMatchesTheHandComputation()
		{
			// E = S0 + Alin*t at t = 0, 1, 2 for 10 subjects, sd 1, no random effect:
			// M = 10*[[3,3],[3,5]], so var(S0) = 50/600, var(Alin) = 30/600, var(sd) = 1/60.
			string model;
			string report = Evaluate("pd", 1, out model);
			// Square roots of the variances in the comment above: sqrt(50/600) ≈ 0.2887 for S0,
			// sqrt(30/600) ≈ 0.2236 for Alin, sqrt(1/60) ≈ 0.1291 for the error.
			AssertSE(report, "S0", 10, Math.Sqrt(50.0 / 600));
			AssertSE(report, "Alin", 2, Math.Sqrt(30.0 / 600));
			AssertSE(report, "sig.interA", 1, Math.Sqrt(1.0 / 60));
			Assert.Contains("formA<-pd_linear()[[1]]  ### automaticaly added", model);
		}

		[Fact]
		public void PKAndPKPDModelsGiveTwoResponses()
		{
			string model;
			string report = Evaluate("pkpd", 1, out model);
			AssertSE(report, "V", 10, 0.462351);
			AssertSE(report, "Emax", 30, 1.94313);
			AssertSE(report, "omega2_C50", 0.2, 0.178187);
			AssertSE(report, "sig.interA", 0.1, 0.244007);
			AssertSE(report, "sig.interB", 2, 0.237483);
			Assert.DoesNotContain("omega2_Emax", report);
			Assert.Contains("formB<-pkpd_emax(formA)[[1]]  ### automaticaly added", model);
			Assert.Contains("tf[[2]]<-pkpd_emax(formA)[[2]]  ### automaticaly added", model);
			Assert.Contains("form<-c(formA,formB)  ### automaticaly added", model);
		}

		[Fact]
		public void UserAnalyticModelWithProportionsAndDosesPerGroup()
		{
			string model;
			string report = Evaluate("user1", 2, out model);
			// Each group line gives its sampling times, subject count and dose, here 10 subjects
			// at dose 50 and 15 at dose 100.
			Assert.Contains("group 1: response A: c(1, 4, 12); subjects 10; dose 50", report);
			Assert.Contains("group 2: response A: c(2, 24); subjects 15; dose 100", report);
			AssertSE(report, "V", 20, 0.800647);
			AssertSE(report, "Cl", 2, 0.112641);
			AssertSE(report, "omega2_V", 4, 7.10266);
			AssertSE(report, "sig.slopeA", 0.1, 0.0573638);
			Assert.Contains("formA<-bolus()[[1]]  ### automaticaly added", model);
			Assert.Contains("tf<-bolus()[[2]]  ### automaticaly added", model);
		}

		[Fact]
		public void ARunThatPrintsMoreThanAPipeHoldsEnds()
		{
			// About 80 KB on each of R's outputs at each of the model file's three sources; the
			// lines on standard error are warnings, which the console does not show.
			string project = F.Project("data", "user1");
			File.AppendAllText(Path.Combine(Path.GetDirectoryName(project), "model.r"),
				"for (i in 1:2000) { cat(\"a line of output to fill the pipe\\n\"); message(\"Warning messages: a line to fill the pipe\") }\n");
			Form1 form = F.Start(project);
			try
			{
				// The same figures as the plain user1 run with option 2, so the extra output must
				// leave the result unchanged.
				AssertSE(F.Run(form, "Evaluation", 2), "V", 20, 0.800647);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void TheConsoleOpensTheOutputFileAndTheGraphInTheirViewers()
		{
			Form1 form = F.Start(F.Project("data", "user1"));
			string dir = F.Get<TextBox>(form, "projectLocation").Text;
			// The current viewer commands are kept so that finally restores them for later tests.
			string text = RConsole.LinuxTextEditor, graph = RConsole.LinuxGraphicEditor;
			try
			{
				// Each script copies the file it is given into the project folder, which shows
				// which file the console passed to its viewer.
				RConsole.LinuxTextEditor = F.Script(dir, "text.sh", "cp \"$1\" \"" + dir + "seen.r\"");
				RConsole.LinuxGraphicEditor = F.Script(dir, "graph.sh", "cp \"$1\" \"" + dir + "seen.pdf\"");
				F.Run(form, "Evaluation", 1, console =>
				{
					F.Handler(console, "buttonViewOutput_Click");
					F.Handler(console, "buttonShowGraph_Click");
				});
				Assert.Contains("Standard errors:", File.ReadAllText(dir + "seen.r"));
				F.Until(() => File.Exists(dir + "seen.pdf"), "the graph was not shown");
			}
			finally
			{
				RConsole.LinuxTextEditor = text;
				RConsole.LinuxGraphicEditor = graph;
				form.Dispose();
			}
		}

		[Fact]
		public void UserAnalyticModelWithTwoResponsesAndAVariable()
		{
			string model;
			string report = Evaluate("user2", 1, out model);
			AssertSE(report, "ka", 1.5, 0.11501);
			AssertSE(report, "Emax", 50, 2.50624);
			AssertSE(report, "sig.interB", 1, 0.179392);
			// The user model's variable tlag is passed as c(0.5) in every generated call.
			Assert.Contains("formA<-twoResp(tlag=c(0.5))[[1]]  ### automaticaly added", model);
			Assert.Contains("formB<-twoResp(tlag=c(0.5))[[2]]  ### automaticaly added", model);
			Assert.Contains("tf<-twoResp(tlag=c(0.5))[[3]]  ### automaticaly added", model);
		}

		[Fact]
		public void ODELibraryModelWithAPKPDModelMatchesTheAnalyticInfusion()
		{
			// Infusion over 2 h solved as a differential equation, with the Emax effect of its
			// concentration as the second response; the numbers are those of the analytic solution.
			string model;
			string report = Evaluate("odepkpd", 1, out model);
			AssertSE(report, "V", 10, 0.606268);
			AssertSE(report, "Emax", 30, 19.9804);
			AssertSE(report, "C50", 2, 3.30274);
			AssertSE(report, "omega2_C50", 0.2, 0.108159);
			AssertSE(report, "sig.interB", 2, 0.212627);
			Assert.Contains("formPK<-infusion_1cpt_ode(dose=200, TInf=2)", model);
		}

		[Fact]
		public void ODELibraryModelWithNoPKPDModelChosenLetsRSaySo()
		{
			Form1 form = F.Start(F.Project("data", "odepkpd"));
			try
			{
				// With no PK-PD model selected, R's error is expected in a message box titled
				// Localization.error.
				F.Get<ComboBox>(form, "comboBoxAnalyticModelsReelPD").SelectedIndex = -1;
				// Called directly rather than through F.Run, which waits for an Output console and
				// reads the output file.
				F.Call(form, "Evaluation", 1);
				Form box = null;
				F.Until(() =>
				{
					foreach (Form open in Application.OpenForms) if (open.Text == Localization.error) box = open;
					return box != null;
				}, "R's error was not shown");
				// Closed through Invoke on the thread that owns the box; then the test waits for
				// the form to be enabled again and closes any console left open.
				box.Invoke(new MethodInvoker(box.Close));
				F.Until(() => form.Enabled, "R did not end");
				foreach (Form console in F.OpenConsoles()) console.Close();
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void UserODEModelMatchesItsAnalyticSolution()
		{
			// The example's oral one-compartment model written as differential equations.
			string model;
			string report = Evaluate("ode", 1, out model);
			AssertSE(report, "ka", 1.5, 0.179964);
			AssertSE(report, "V", 10, 0.851541);
			AssertSE(report, "omega2_k", 0.3, 0.0944988);
			Assert.DoesNotContain("automaticaly added", model);
		}
	}
}
