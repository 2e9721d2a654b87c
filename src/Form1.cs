/*
 * Main window of the PFIM interface. The constructor first prepares a per-user Examples folder,
 * forces "." as the decimal separator and, on Unix, reads editor settings from pfim.conf. It then
 * builds the controls, sets the main tab order, subscribes to change events of the vector
 * controls, loads the model library and opens a project if one is given on the command line.
 * Library loading reads three R files. Each "#$Model definition" block there becomes a Model
 * stored in `models` and in the library combo box. The Fill methods later rebuild the PK and PD
 * combo boxes from `models` by filtering on each model's TypePKPD.
 */
namespace PFIM
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Threading;
	using Microsoft.Win32;
	using System.Globalization;
	using GlacialComponents.Controls;


	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl mainTab;
		private System.Windows.Forms.TabPage tabInput;
		private System.Windows.Forms.TabPage tabModel;
		private System.Windows.Forms.TabPage tabProtocol;
		private System.Windows.Forms.TabPage tabGraph;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox outputFileName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox numberOfGroup;
	    /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private string currentProject = ""; // to check if a given project is the one currently running
		private bool nouveauProjet = false;  // test if the project is currently being saved

		/// <summary>
		/// Every Model read by the LoadModelLibrary methods, in file order: PK models first, then
		/// PD_PD, then PK_PD. The Fill methods filter this list by PKPD, so it must be filled
		/// before any of them run.
		/// </summary>
		private System.Collections.ArrayList models = new ArrayList();
		private Model equaDiffModel = null;
		private Model customModel = null;
		private System.Windows.Forms.GroupBox groupBox2;
		private d2vector numberOfSubject;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBoxGraph;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkBoxLogX;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.TextBox textBoxYAxisTitle;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox graphYTo;
		private System.Windows.Forms.TextBox graphYFrom;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox checkBoxLogY;
		private System.Windows.Forms.ComboBox comboBoxGraphResponse;
		private System.Windows.Forms.CheckBox checkBoxIdenticalDesign;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.ComboBox comboBoxVarianceModel;
		private System.Windows.Forms.TabPage tabOptimization;
		private System.Windows.Forms.TabControl tabModels;
		private System.Windows.Forms.TabPage tabPageAnalyticalModel;
		private System.Windows.Forms.TabPage tabPageEquaDiffModel;
		private System.Windows.Forms.TextBox equaDiffInitialTime;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.ComboBox comboBoxOptimizationSimplexResponse;
		private System.Windows.Forms.Label label11;
		private d2vector condinitVectors;
		private System.Windows.Forms.TextBox Numberofcompartment;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox RtolEQ;
		private System.Windows.Forms.TextBox AtolEQ;
		private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox hMax;

        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.GroupBox groupBox14;

        private IntervalsVector intervalsVectorSamplingTime;

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuNewProject;
        private System.Windows.Forms.MenuItem menuOpenProject;
        private System.Windows.Forms.MenuItem menuSave;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuQuit;
        private System.Windows.Forms.ComboBox comboBoxModelParameterResponse;
        private System.Windows.Forms.CheckBox checkBoxNonDiagonalMatrix;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox modelFile;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox groupBox16;
        private GlacialComponents.Controls.GlacialList listViewModelParameters;
        private d1vector initialProportionsSubjects;
        private System.Windows.Forms.TextBox sigSlope;
        private System.Windows.Forms.TextBox sigInter;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.RadioButton radioQuantitiesNumbers;
        private System.Windows.Forms.RadioButton radioQuantitiesProportions;
        private System.Windows.Forms.Label labelTotalNumberOfSample;
        private System.Windows.Forms.Label labelWarningProportionDesign;
        private System.Windows.Forms.RadioButton radioButtonSameInitialCondition;
        private System.Windows.Forms.RadioButton radioButtonDiffInitialCondition;

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioMultipleDoses;
        private System.Windows.Forms.RadioButton radioSimpleDose;
        private System.Windows.Forms.RadioButton radioSteadyState;

        private System.Windows.Forms.Panel panelScaleParameter;
        private System.Windows.Forms.RadioButton radioButtonPDModelOnly;
        private System.Windows.Forms.RadioButton radioButtonPKModelOnly;
        private System.Windows.Forms.Label labelPD;
        private System.Windows.Forms.Label labelPK;
        private System.Windows.Forms.ComboBox comboBoxAnalyticModelsReelPD;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBoxSpecificationDoses;
        private System.Windows.Forms.Panel panelDoses;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox scaleParameter;
        private System.Windows.Forms.TextBox textBoxXAxisTitle;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabPage tabOptimisationFedorov;
        private System.Windows.Forms.ComboBox comboBoxOptimizationFedorovResponse;
        private System.Windows.Forms.GroupBox groupBox5;
        private d2vector fedorovSamplingWindowPoints;
        private System.Windows.Forms.TextBox fedorovNumberSamplingWindows;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox fedorovMinSamplingTime;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox fedorovMaxSamplingTime;
        private System.Windows.Forms.GroupBox groupBox4;
        private d2vector fedorovSamplingTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox graphXTo;
        private System.Windows.Forms.TextBox graphXFrom;
        private System.Windows.Forms.TabPage tabOptimizationSimplex;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TabControl tabControlOptimization;
        private System.Windows.Forms.RadioButton optimizationSimplex;
        private System.Windows.Forms.RadioButton fedorovWynnOptimization;
        private System.Windows.Forms.MenuItem menuEvaluation;
        private System.Windows.Forms.RadioButton radioButtonScaleParameterYes;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radioButtonUseScaleParameterNo;
        private System.Windows.Forms.Label labelMeanVarAnalytical;
        private System.Windows.Forms.ComboBox comboBoxSubjectsOpt;
        private System.Windows.Forms.TextBox deltaTime;
        private System.Windows.Forms.ComboBox comboBoxPrintIteration;
        private System.Windows.Forms.TextBox simplexParameter;
        private System.Windows.Forms.TextBox maximumIteration;
        private System.Windows.Forms.TextBox convergenceTolerance;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox projectLocation;
        private System.Windows.Forms.TextBox projectName;
        private System.Windows.Forms.Button buttonViewOutput;
        private System.Windows.Forms.MenuItem menuOptimization;
        private System.Windows.Forms.Panel groupBox9;
        private System.Windows.Forms.TextBox totalNumberOfSample;
        private System.Windows.Forms.MenuItem menuItemSaveProjectAs;
        private System.Windows.Forms.ComboBox comboBoxModelLibrary;
        private System.Windows.Forms.ComboBox comboBoxDose;
        private System.Windows.Forms.Label labelDose;
        private d1vector doseVector;
        private System.Windows.Forms.GroupBox groupBoxDoseRegimen;
        private System.Windows.Forms.TextBox doseValue;
        private System.Windows.Forms.GroupBox groupBoxVariablesAnalytic;
        private System.Windows.Forms.GroupBox groupBoxParametersAnalytical;
        private System.Windows.Forms.ComboBox comboBoxAnalyticModelsReel;
        private System.Windows.Forms.TabPage tabPageEquaDiffParameters;
        private System.Windows.Forms.Label labelWarningEquaDiffParametersMissing;
        private System.Windows.Forms.Label labelTextEquaDiffParams;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton radioButtonSeveralEquationNo;
        private System.Windows.Forms.RadioButton radioButtonSeveralEquationYes;
        private System.Windows.Forms.Label labelintervalsVectorForEachEquation;
        private IntervalsVector intervalsVectorForEachEquation;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.RadioButton radioButtonModelLibrary;
	private System.Windows.Forms.RadioButton radioButtonModelUserDefined;
	private System.Windows.Forms.Button buttonCreateAnalyticalModel;
	private System.Windows.Forms.Button buttonCreateODESystem;
	private System.Windows.Forms.Button buttonEditModel;
	private System.Windows.Forms.RadioButton radioDifferential;
	private System.Windows.Forms.RadioButton radioAnalytical;
	private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TabPage tabPageParameters;
	private System.Windows.Forms.Panel panelModelDose;
	private System.Windows.Forms.GroupBox groupBox18;
	private System.Windows.Forms.RadioButton radioButtonOutputJPEG;
	private System.Windows.Forms.RadioButton radioButtonOutputGS;

	/// <summary>
	/// Folder of the running executable, keeping its trailing separator. The library paths are
	/// appended to it with no separator of their own, so "C:\Apps\PFIM\PFIM.exe" must become
	/// "C:\Apps\PFIM\" for "libraryofmodels/LibraryPK.r" to resolve.
	/// </summary>
	private string exePath;
	private System.Windows.Forms.Timer timerLinux;
	private System.Windows.Forms.MenuItem menuItem3;
	private System.Windows.Forms.MenuItem menuAbout;
	private System.Windows.Forms.RadioButton radioButtonOutputPDF;
	private System.Windows.Forms.CheckBox checkBoxIdenticalLowerUpperSamplingTimes;
	private System.Windows.Forms.MenuItem menuItem4;
	private System.Windows.Forms.MenuItem menuItemEvalBlockDiagMatrix;
	private System.Windows.Forms.MenuItem menuItemOptiBlockDiagFisher;
	private System.Windows.Forms.MenuItem menuItemCompleteFisherMatrix;
        private System.Windows.Forms.TextBox ModelNumberOfResponses;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox comboBoxDesignResponse;
        private System.Windows.Forms.Panel panelLibrary;
        
        private System.Collections.Hashtable listeParameter = new Hashtable();
        private System.Collections.Hashtable parameterResponses = new Hashtable();
        private System.Collections.Hashtable DesignResponses = new Hashtable();
        private System.Collections.Hashtable listeIntervalsVectorSamplingTime = new Hashtable();
        private System.Collections.Hashtable listeFedorov = new Hashtable();
        private System.Collections.Hashtable listeGraph = new Hashtable();

        private bool adisable = false;  // used to disable events when data are being loaded

        private bool linuxTrick = true;  // for linux version additional progress are done to refresh tab

        private ArrayList allModelControl = new ArrayList();

		/// <summary>
		/// Recursively copies every file and subfolder of source into target, creating target first
		/// if needed. Used by the constructor to place the bundled examples in the user's
		/// documents.
		/// </summary>
		public static void CopyAll(System.IO.DirectoryInfo source, System.IO.DirectoryInfo target)
		{
			// Creating target here lets callers pass a folder that does not exist yet; the
			// recursive calls receive folders that already exist.
			if (!System.IO.Directory.Exists(target.FullName))
			{
				System.IO.Directory.CreateDirectory(target.FullName);
			}

   
			foreach (System.IO.FileInfo fi in source.GetFiles())
			{
				Console.WriteLine(@"Copying {0} to {1}", target.FullName, fi.Name);
				// The overwrite flag is true, so a file already present in target is replaced
				// rather than causing an exception.
				fi.CopyTo(System.IO.Path.Combine(target.ToString (), fi.Name), true);
			}

			// Copy each subdirectory using recursion.
			foreach (System.IO.DirectoryInfo diSourceSubDir in source.GetDirectories())
			{
				// CreateSubdirectory returns the existing folder if one of that name is already
				// there, so copying into a partly filled tree does not fail.
				System.IO.DirectoryInfo nextTargetSubDir = 
					target.CreateSubdirectory(diSourceSubDir.Name);
				CopyAll(diSourceSubDir, nextTargetSubDir);
			}
		}
	private System.Windows.Forms.OpenFileDialog open;




        /// <summary>
        /// Builds the form. args may carry a project file path; only args[0] is used. Reading
        /// pfim.conf, the examples copy and the culture change all happen before
        /// InitializeComponent. Every control access comes after that call.
        /// </summary>
        public Form1(string[] args)
		{

			// setting the current path depending on exe position
			exePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
			// Removes the executable's file name and keeps its folder with the trailing separator,
			// which later path concatenations rely on.
			exePath = exePath.Replace ("PFIM.exe", "");

			// Making a new examples directory in case it did not exist
			string fullPath_examples = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\" + "PFIM Interface 3.1";
			// The examples are copied only when the Examples folder is absent, so files a user has
			// edited there are not overwritten on later starts. CreateDirectory on an existing
			// parent folder does not fail.
			if( !System.IO.Directory.Exists (fullPath_examples + @"\Examples")) {

				System.IO.Directory.CreateDirectory(fullPath_examples);
				System.IO.Directory.CreateDirectory(fullPath_examples + @"\Examples");

				System.IO.DirectoryInfo exampleDir_source = new System.IO.DirectoryInfo (exePath + @"\Examples");
				System.IO.DirectoryInfo exampleDir_target = new System.IO.DirectoryInfo (fullPath_examples + @"\Examples");

				CopyAll (exampleDir_source, exampleDir_target);
			}

			// decimal are set to "."
			CultureInfo actualCulture = (System.Windows.Forms.Application.CurrentCulture.Clone()
					as System.Globalization.CultureInfo);
			actualCulture.NumberFormat.NumberDecimalSeparator = @".";
			System.Windows.Forms.Application.CurrentCulture = actualCulture;

			// loading the pfim conf for Linux communication
			if (LinuxHelper.IsUnix) {
				// Any failure, including a missing pfim.conf, is swallowed. The RConsole editor
				// settings then stay at whatever values they already had.
				try {
					string line = "";
					using (System.IO.StreamReader f = new System.IO.StreamReader (exePath + "/pfim.conf"))
					while ((line = f.ReadLine ()) != null) {
						// Each line of pfim.conf is read as key=value, with the key matched as a
						// substring; a line without "=" is skipped.
						string[] content = line.Split ('=');
						if (content.Length < 2) continue;
						// Only content[1] is kept, so a value containing "=" is cut at it:
						// "texteditor=a=b" stores "a".
						if (content [0].IndexOf ("texteditor") >= 0)
							RConsole.LinuxTextEditor = content [1];
						else if (content [0].IndexOf ("graphiceditor") >= 0)
							RConsole.LinuxGraphicEditor = content [1];
					}
				} catch (Exception /*exc*/) {
					// do nothing
				}
			}

			// Creates all controls. Every statement below that touches a control depends on this
			// call having run first.
			InitializeComponent ();
			// The ODE parameter tab starts hidden. The library loaders add or remove the ODE model
			// tab according to each block's type.
			tabModels.TabPages.Remove(tabPageEquaDiffParameters );
			
			// Rebuilds the main tabs so exactly these five pages appear in this order. Index 2 in
			// SelectedIndex below is therefore tabProtocol.
			mainTab.TabPages.Clear();
			mainTab.TabPages.Add(tabInput);
			mainTab.TabPages.Add(tabModel);
			mainTab.TabPages.Add(tabProtocol);
			
			mainTab.TabPages.Add (tabOptimization);
			mainTab.TabPages.Add(tabGraph);
			// Selects and repaints tabProtocol once. The constructor returns to index 0, tabInput,
			// at its end.
			mainTab.SelectedIndex = 2;
			mainTab.Invalidate ();
			mainTab.Update ();


			UpdateModelForm();
			
			// These handlers are attached after InitializeComponent and UpdateModelForm, so
			// changes made by those calls do not reach them.
			fedorovSamplingTime.events += new d2vector.OnListChange(CheckFedorovSamplingTime );
			intervalsVectorSamplingTime.events += new IntervalsVector.OnVectorChange(listIntervalsVectorSamplingTimeChange );
			numberOfSubject.events += new d2vector.OnListChange (CheckGroupNumber);
			initialProportionsSubjects.events += new d1vector.OnVectorChange (ProportionSubjectVectorChange);
			// fedorovSamplingTime now has two handlers. On each change, CheckFedorovSamplingTime
			// runs first and fedorovSamplingTimeChange second, in subscription order.
			fedorovSamplingTime.events += new d2vector.OnListChange (fedorovSamplingTimeChange);
			fedorovSamplingWindowPoints.events += new d2vector.OnListChange (fedorovSamplingWindowPointsChange);
			mainTab.Enabled = true;



			// Runs the handler once with null sender and arguments, so the form reflects the
			// initial value of ModelNumberOfResponses before any user edit.
			ModelNumberOfResponses_TextChanged (null, null);

			// Fills `models` and the library combo boxes before a command-line project is opened
			// below.
			LoadModelLibrary ();

			if (args.Length > 0)
				// command line project file given as a parameter
				Open (args [0]);

			// for Linux version
			if (LinuxHelper.IsUnix){
				Console.WriteLine ("" + Size);

				// On Unix the window is sized to the tab control plus fixed margins of 32 and 44
				// pixels. A 800x600 tab control gives an 832x644 window.
				Size = new System.Drawing.Size (mainTab.Size.Width+32, mainTab.Size.Height+44);
			}

			// testing GSview
			RegistryKey softwareKey = Microsoft.Win32.Registry.LocalMachine;
			bool GSviewInstalled = false;
			if (softwareKey != null)
			{
				RegistryKey ghostKey = softwareKey.OpenSubKey (@"Software\Ghostgum\GSView");
				if (ghostKey != null)
				{
					GSviewInstalled = true;
				}
			}

			if (GSviewInstalled)
				this.radioButtonOutputGS.Enabled = true;
			else
				radioButtonOutputGS.Enabled = false;

			// Leaves the form showing the first tab, tabInput.
			mainTab.SelectedIndex = 0;
			mainTab.Invalidate ();
			mainTab.Update ();


		}
		#region LOAD / SAVE

        // loads the models of the library
        private void LoadModelLibrary()
        {
			// Order matters. It fixes the order of `models` and comboBoxModelLibrary: PK, then
			// PD_PD, then PK_PD. Each loader sets radioDifferential or radioAnalytical for every
			// block it reads, so after loading those buttons reflect the last block of
			// LibraryPD_PKPDdesign.r. A syntax error stops only the file where it occurs; models
			// read before it stay loaded.
			LoadModelLibraryPK();
			LoadModelLibraryPD_PD();
			LoadModelLibraryPD_PK();
        }


		// loads the PK models of the library
		private void LoadModelLibraryPK()
		{
			// The reader is closed when the loop ends or returns.
			string ligne;
			// Counts every line read, including the three read after a header, so the line number
			// shown in an error message points at the failing line.
			int numLigne = 0;
			using (System.IO.StreamReader dataFile = new System.IO.StreamReader(exePath+"libraryofmodels/LibraryPK.r"))
			while ((ligne = dataFile.ReadLine()) != null)
			{
				numLigne++;
				// The ODE test must come first, because an ODE header also contains "#$Model
				// definition" and would otherwise match the analytical branch.
				if (ligne.IndexOf("#$Model definition ODE") >= 0)
				{
					// Checking radioDifferential here also decides the differential flag passed to
					// the Model constructor below.
					radioDifferential.Checked = true;
					tabModels.TabIndex = 0;
					// Removing before adding keeps a single copy of the ODE tab, placed last,
					// however many ODE blocks are read.
					tabModels.TabPages.Remove(tabPageEquaDiffModel );
					tabModels.TabPages.Add(tabPageEquaDiffModel );
					tabModels.SelectedTab =	tabPageAnalyticalModel;
				}
				else if (ligne.IndexOf("#$Model definition") >= 0)
				{
					radioAnalytical.Checked = true;
					tabModels.TabPages.Remove(tabPageEquaDiffModel );
					tabModels.TabPages.Remove(tabPageEquaDiffParameters );
					tabModels.SelectedTab =	tabPageAnalyticalModel;
				}

				// List of models
				if (ligne.IndexOf("#$Model definition") >= 0)
				{
					// line with parameters
					string ligne_param= dataFile.ReadLine();
					numLigne++;
					string[] param = null;
					try
					{
						// Drops the first two characters, such as "# ", removes spaces and splits
						// on commas: "# ka, V,Cl" gives ["ka","V","Cl"]. A line shorter than two
						// characters, or a null at end of file, throws and lands in the catch.
						param = ligne_param.Substring(2).Replace(" ", "").Split(new char[] { ',' });
					}
					catch (Exception /*exc*/)
					{
						System.Windows.Forms.MessageBox.Show ("Syntax error in the 'libraryModels.r' file at line " + numLigne, "Syntax error");
						// Return stops this file only, keeping the models already added from it.
						return;
					}

					// line with variables
					string ligne_var = dataFile.ReadLine();
					numLigne++;
					string[] var = null;
					try
					{
						// Same parsing as the parameter line, applied to the variables line.
						var = ligne_var.Substring(2).Replace(" ", "").Split(new char[] { ',' });
					}
					catch (Exception /*exc*/)
					{
						System.Windows.Forms.MessageBox.Show ("Syntax error in the 'libraryModels.r' file at line " + numLigne, "Syntax error");
						return;
					}
					
					// line with the function
					string function = dataFile.ReadLine();
					numLigne++;
					// The function line must hold an R assignment "name <- ..."; the name before
					// "<-" becomes the model name. A missing line (end of file) shows this
					// message too.
					if (function == null || function.IndexOf("<-") == -1)
					{
						System.Windows.Forms.MessageBox.Show ("Syntax error in the 'libraryModels.r' file at line " + numLigne + "\nMissing function name", "Syntax error");
						return;
					}
					int equPos = function.IndexOf("<-");
					// Keeps the text before "<-" as the model name, including any spaces. "conc <-
					// function(t)" gives "conc ".
					function = function.Substring(0, equPos);
					// Blocks whose name contains "INT" are skipped, but their three lines have
					// already been consumed, so parsing stays aligned.
					if (function.Contains("INT") ) continue;  // conditional model

					Model m = new Model(function,radioDifferential.Checked, TypePKPD.PK);
					// Empty entries, for example from a trailing comma, are dropped rather than
					// becoming unnamed parameters or variables.
					foreach (string s in param ) if (s.Length > 0) m.AddParameter( s );
					foreach (string s in var ) if (s.Length > 0) m.AddVariable( s );
					
					// Each PK model goes into `models` and the library combo box. The analytical
					// PK combo box holds short names, each listed once even when several models
					// share one.
					models.Add(m);
					comboBoxModelLibrary.Items.Add(m);
					if (! comboBoxAnalyticModelsReel.Items.Contains( m.ShortName))
						comboBoxAnalyticModelsReel.Items.Add(m.ShortName);
				}
			}			
		}




		// loads the PK/PD models of the library
		private void LoadModelLibraryPD_PK()
		{
			string ligne;
			int numLigne = 0;
			// Same block format as LibraryPK.r. Models here are typed PK_PD and go only into
			// `models` and the library combo box; FillPKPDList later shows them in the PD combo
			// box.
			using (System.IO.StreamReader dataFile = new System.IO.StreamReader(exePath+"libraryofmodels/LibraryPD_PKPDdesign.r"))
			while ((ligne = dataFile.ReadLine()) != null)
			{
				numLigne++;
				// The ODE header must be tested before the plain header, which it contains.
				if (ligne.IndexOf("#$Model definition ODE") >= 0)
				{
					radioDifferential.Checked = true;
					tabModels.TabIndex = 0;
					tabModels.TabPages.Remove(tabPageEquaDiffModel );
					tabModels.TabPages.Add(tabPageEquaDiffModel );
					tabModels.SelectedTab =	tabPageAnalyticalModel;
				}
				else if (ligne.IndexOf("#$Model definition") >= 0)
				{
					radioAnalytical.Checked = true;
					tabModels.TabPages.Remove(tabPageEquaDiffModel );
					tabModels.TabPages.Remove(tabPageEquaDiffParameters );
					tabModels.SelectedTab =	tabPageAnalyticalModel;
				}

				// List of models
				if (ligne.IndexOf("#$Model definition") >= 0)
				{
					// line with parameters
					string ligne_param= dataFile.ReadLine();
					numLigne++;
					string[] param = null;
					try
					{
						// Parameter line parsed as in LoadModelLibraryPK; a short or missing line
						// shows the error and stops this file.
						param = ligne_param.Substring(2).Replace(" ", "").Split(new char[] { ',' });
					}
					catch (Exception /*exc*/)
					{
						System.Windows.Forms.MessageBox.Show ("Syntax error in the 'libraryModels.r' file at line " + numLigne, "Syntax error");
						return;
					}

					// line with variables
					string ligne_var = dataFile.ReadLine();
					numLigne++;
					string[] var = null;
					try
					{
						var = ligne_var.Substring(2).Replace(" ", "").Split(new char[] { ',' });
					}
					catch (Exception /*exc*/)
					{
						System.Windows.Forms.MessageBox.Show ("Syntax error in the 'libraryModels.r' file at line " + numLigne, "Syntax error");
						return;
					}
					
					// line with the function
					string function = dataFile.ReadLine();
					numLigne++;
					// A missing function line at end of file, or one without "<-", stops loading
					// of this file.
					if (function == null || function.IndexOf("<-") == -1)
					{
						System.Windows.Forms.MessageBox.Show ("Syntax error in the 'libraryModels.r' file at line " + numLigne + "\nMissing function name", "Syntax error");
						return;
					}
					int equPos = function.IndexOf("<-");
					function= function.Substring(0, equPos);
					// Skipped "INT" blocks have already had their three lines read, so the next
					// header is found correctly.
					if (function.Contains("INT") ) continue;  // conditional model

					// The differential flag comes from the radio button set by this block's
					// header.
					Model m = new Model(function,radioDifferential.Checked, TypePKPD.PK_PD);
					foreach (string s in param ) if (s.Length > 0) m.AddParameter( s );
					foreach (string s in var ) if (s.Length > 0) m.AddVariable( s );
					
					models.Add(m);
					comboBoxModelLibrary.Items.Add(m);
				}
			}			
		}


		// loads the PD models of the library
		private void LoadModelLibraryPD_PD()
		{
			string ligne;
			int numLigne = 0;
			// Same block format again. Models here are typed PD_PD and are listed by
			// FillPDListAlone.
			using (System.IO.StreamReader dataFile = new System.IO.StreamReader(exePath+"libraryofmodels/LibraryPD_PDdesign.r"))
			while ((ligne = dataFile.ReadLine()) != null)
			{
				numLigne++;
				// The ODE header is checked before the plain header, for the same containment
				// reason as in the other loaders.
				if (ligne.IndexOf("#$Model definition ODE") >= 0)
				{
					radioDifferential.Checked = true;
					tabModels.TabIndex = 0;
					tabModels.TabPages.Remove(tabPageEquaDiffModel );
					tabModels.TabPages.Add(tabPageEquaDiffModel );
					tabModels.SelectedTab =	tabPageAnalyticalModel;
				}
				else if (ligne.IndexOf("#$Model definition") >= 0)
				{
					radioAnalytical.Checked = true;
					tabModels.TabPages.Remove(tabPageEquaDiffModel );
					tabModels.TabPages.Remove(tabPageEquaDiffParameters );
					tabModels.SelectedTab =	tabPageAnalyticalModel;
				}

				// List of models
				if (ligne.IndexOf("#$Model definition") >= 0)
				{
					// line with parameters
					string ligne_param= dataFile.ReadLine();
					numLigne++;
					string[] param = null;
					try
					{
						// Parameter line parsed as in LoadModelLibraryPK.
						param = ligne_param.Substring(2).Replace(" ", "").Split(new char[] { ',' });
					}
					catch (Exception /*exc*/)
					{
						System.Windows.Forms.MessageBox.Show ("Syntax error in the 'libraryModels.r' file at line " + numLigne, "Syntax error");
						return;
					}

					// line with variables
					string ligne_var = dataFile.ReadLine();
					numLigne++;
					string[] var = null;
					try
					{
						var = ligne_var.Substring(2).Replace(" ", "").Split(new char[] { ',' });
					}
					catch (Exception /*exc*/)
					{
						System.Windows.Forms.MessageBox.Show ("Syntax error in the 'libraryModels.r' file at line " + numLigne, "Syntax error");
						return;
					}
					
					// line with the function
					string function = dataFile.ReadLine();
					numLigne++;
					// A null function line means the file ended inside a block.
					if (function == null || function.IndexOf("<-") == -1)
					{
						System.Windows.Forms.MessageBox.Show ("Syntax error in the 'libraryModels.r' file at line " + numLigne + "\nMissing function name", "Syntax error");
						return;
					}
					int equPos = function.IndexOf("<-");
					function = function.Substring(0, equPos);
					// Blocks whose name contains "INT" are skipped after their lines are read.
					if (function.Contains("INT") ) continue;  // conditional model
					
					// PD_PD models are added to `models` and the library box only, not to either
					// analytical combo box.
					Model m = new Model(function,radioDifferential.Checked, TypePKPD.PD_PD);
					foreach (string s in param ) if (s.Length > 0) m.AddParameter( s );
					foreach (string s in var ) if (s.Length > 0) m.AddVariable( s );

					models.Add(m);
					comboBoxModelLibrary.Items.Add(m);
				}
			}			
		}
        // fills the PD model combo box with the PD models
	private void FillPDListAlone ()
	{
		// Clears first, so repeated calls do not duplicate entries. This box holds Model objects
		// themselves, not short names.
		comboBoxAnalyticModelsReelPD.Items.Clear ();

		foreach (Model m in models)
		{
			if (m.PKPD == TypePKPD.PD_PD)
				comboBoxAnalyticModelsReelPD.Items.Add (m);
		}
	}
        // fills the PK model combo box with the PK models
	private void FillPKListAlone ()
	{
		// Holds short names rather than models, so several PK models sharing a short name show as
		// one entry, as in FillPKPDList.
		comboBoxAnalyticModelsReel.Items.Clear ();

		foreach (Model m in models)
		{
			if (m.PKPD == TypePKPD.PK && ! comboBoxAnalyticModelsReel.Items.Contains (m.ShortName))
				comboBoxAnalyticModelsReel.Items.Add (m.ShortName);
		}
	}
        // fills the PK and PD model combo boxes for a PK/PD design
	private void FillPKPDList ()
	{
		// Clears and refills both boxes: the PK box gets unique short names of PK models, and the
		// PD box gets the PK_PD models.
		comboBoxAnalyticModelsReel.Items.Clear ();

		foreach (Model m in models)
		{
			if (m.PKPD == TypePKPD.PK)
				if  (! comboBoxAnalyticModelsReel.Items.Contains( m.ShortName))
					comboBoxAnalyticModelsReel.Items.Add(m.ShortName);
		}

		// The PD box receives PK_PD models here, whereas FillPDListAlone gives it PD_PD models.
		// Which one runs decides the PD choices offered.
		comboBoxAnalyticModelsReelPD.Items.Clear ();

		foreach (Model m in models)
		{
			if (m.PKPD == TypePKPD.PK_PD)
				comboBoxAnalyticModelsReelPD.Items.Add (m);
		}
	}
		#endregion


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not from a finalizer. The base
			// class is disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
