/*
 * Starts the form with no project and checks the title, the captions and order of the five tabs,
 * two entries of the PK model list and the 11 library entries. It also checks that at least one
 * .pfim example exists under the user's documents folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PFIM.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsTheFiveTabsTheLibraryAndCopiesTheExample()
		{
			Form1 form = F.Start();
			try
			{
				Assert.Equal("PFIM Interface 3.1", form.Text);
				TabControl tabs = F.Get<TabControl>(form, "mainTab");
				Assert.Equal(new[] { "Input files", "Model", "Design", "Optimization algorithms", "Graph" },
					new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text, tabs.TabPages[3].Text, tabs.TabPages[4].Text });
				ComboBox pk = F.Get<ComboBox>(form, "comboBoxAnalyticModelsReel");
				Assert.Contains("oral_1cpt", pk.Items.Cast<object>());
				Assert.Contains("iv_bolus_1cpt", pk.Items.Cast<object>());
				ComboBox library = F.Get<ComboBox>(form, "comboBoxModelLibrary");
				Assert.Equal(11, library.Items.Count);
				// SpecialFolder.Personal is the user's documents folder, and the search covers
				// every subfolder of Examples.
				string examples = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PFIM Interface 3.1", "Examples");
				Assert.NotEmpty(Directory.GetFiles(examples, "*.pfim", SearchOption.AllDirectories));
			}
			finally
			{
				form.Dispose();
			}
		}
	}
}
