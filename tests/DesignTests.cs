/*
 * Drives Form1's design tab through the reflection helpers of F on copied test projects, checking
 * what a save writes and when the proportion warning shows.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PFIM.Tests
{
	public class DesignTests
	{
		[Fact]
		public void IdenticalTimesKeepTheGroupsOfTheFirstResponse()
		{
			string project = F.Project("data", "pkpd");
			// With identical.times on, the group added below is expected in both protA and protB,
			// next to the groups of the first response.
			File.WriteAllText(project, File.ReadAllText(project).Replace("identical.times<-F", "identical.times<-T"));
			Form1 form = F.Start(project);
			try
			{
				Assert.Equal("Response 1", F.Get<ComboBox>(form, "comboBoxDesignResponse").Text);
				Assert.Equal("2", F.Get<TextBox>(form, "numberOfGroup").Text);
				d2vector groups = F.Get<d2vector>(form, "numberOfSubject");
				F.Get<d1vector>(groups, "d1vectorCtrl").Vector.Text = "5, 10";
				F.Handler(groups, "buttonAddVector_Click");
				F.Handler(form, "menuSave_Click");
				string saved = File.ReadAllText(project);
				Assert.Contains("protA<-list(c(0.5, 2, 6),c(1, 8),c(5, 10))", saved);
				Assert.Contains("protB<-list(c(0.5, 2, 6),c(1, 8),c(5, 10))", saved);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void ProportionsThatDoNotSumToOneShowTheWarning()
		{
			Form1 form = F.Start(F.Project("data", "user1"));
			try
			{
				TabControl tabs = F.Get<TabControl>(form, "mainTab");
				tabs.SelectedTab = tabs.TabPages[2];
				Label warning = F.Get<Label>(form, "labelWarningProportionDesign");
				d1vector proportions = F.Get<d1vector>(form, "initialProportionsSubjects");
				proportions.Vector.Text = "0.5, 0.4";
				Assert.True(warning.Visible);
				proportions.Vector.Text = "0.3, 0.7";
				Assert.False(warning.Visible);
				// With quantities given as numbers of subjects the values need not sum to one, so
				// 20 and 30 leave the warning hidden.
				F.Get<RadioButton>(form, "radioQuantitiesNumbers").Checked = true;
				proportions.Vector.Text = "20, 30";
				Assert.False(warning.Visible);
			}
			finally
			{
				form.Dispose();
			}
		}
	}
}
