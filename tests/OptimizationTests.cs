/*
 * Runs the optimisation menu on sample projects and checks the text report it returns, read with
 * regular expressions. Criterion reads the first determinant criterion in a piece of report, and
 * Times reads each group's response A sampling times. Optimize opens the project, lets the test
 * adjust controls, runs the chosen option and disposes the form afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace PFIM.Tests
{
	public class OptimizationTests
	{
		/// <summary>
		/// Only the first match is read, so callers split the report at the optimised-design marker
		/// to get the initial and the optimised value separately; a missing criterion fails with
		/// the whole report as the message.
		/// </summary>
		static double Criterion(string report)
		{
			Match m = Regex.Match(report, @"Criterion \(determinant\^\(1/\d+\)\): (\S+)");
			Assert.True(m.Success, report);
			return double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
		}

		static double[][] Times(string report)
		{
			// Returns one array per matching group line, in report order; double.Parse accepts the
			// spaces left after splitting "c(1, 4)" on commas.
			MatchCollection groups = Regex.Matches(report, @"group \d+: response A: c\(([^)]*)\)");
			double[][] times = new double[groups.Count][];
			for (int g = 0; g < groups.Count; g++)
				times[g] = Array.ConvertAll(groups[g].Groups[1].Value.Split(','), s => double.Parse(s, CultureInfo.InvariantCulture));
			return times;
		}

		static string Optimize(string project, int option, Action<Form1> settings)
		{
			Form1 form = F.Start(F.Project("data", project));
			try
			{
				// The settings run before the optimisation, and the finally block disposes the
				// form even when the run throws.
				settings(form);
				return F.Run(form, "Optimization", option);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void SimplexKeepsTheTimesInTheIntervalsAndImprovesTheCriterion()
		{
			string report = Optimize("simplex", 1, form => F.Get<ComboBox>(form, "comboBoxSubjectsOpt").Text = "No");
			int optimised = report.IndexOf("##### Optimised design #####");
			Assert.True(optimised > 0, report);
			double initial = Criterion(report.Substring(0, optimised));
			// The optimised criterion must beat the initial one by more than 1%: an initial 2.0
			// needs more than 2.02.
			Assert.True(Criterion(report.Substring(optimised)) > initial * 1.01);
			double[][] times = Times(report.Substring(optimised));
			Assert.Equal(new[] { 3, 3 }, Array.ConvertAll(times, t => t.Length));
			foreach (double[] group in times)
			{
				// Sorting in place lets each time be compared with its predecessor, so the spacing
				// check below applies to neighbouring times.
				Array.Sort(group);
				for (int i = 0; i < group.Length; i++)
				{
					// Each time must fall in one of the two intervals, 0 to 5 or 5 to 24, and
					// neighbouring times must be at least 1 apart.
					Assert.True((group[i] >= 0 && group[i] <= 5) || (group[i] >= 5 && group[i] <= 24), report);
					if (i > 0) Assert.True(group[i] - group[i - 1] >= 1, report);
				}
			}
			Assert.Contains("subjects 20;", report.Substring(optimised));
			Assert.Contains("Standard errors:", report.Substring(optimised));
		}

		[Fact]
		public void FedorovWynnChoosesAmongTheWindowsCandidates()
		{
			string report = Optimize("fedorov", 2, form => { });
			Assert.Contains("Candidate elementary designs: 36", report);
			double total = 0;
			// The proportions of all reported elementary designs must sum to 1 within 0.001.
			foreach (Match m in Regex.Matches(report, @"proportion (\S+)"))
				total += double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
			Assert.InRange(total, 0.999, 1.001);
			foreach (double[] group in Times(report))
			{
				Assert.InRange(group.Length, 2, 4);
				foreach (double t in group) Assert.Contains(t, new[] { 0.5, 1, 2, 6, 12, 24 });
			}
			Assert.Contains("for 50 subjects", report);
			Assert.Contains("(option 2)", report);
		}
	}
}
