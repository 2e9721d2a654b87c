/*
 * Starts the application and loads a saved project file into the form's controls.
 * menuOpenProject_Click shows a file dialog and passes the chosen path to Open. Open splits the
 * file into tokens and treats each token that starts with "-" as the value of the token before it.
 * It writes that value into a control or into one of the per-response hashtables it recreates, and
 * after the loop it pairs parameters with their beta and omega values and applies the model names
 * it collected. LoadCustomModel then reads the model file named by the project location and model
 * file text boxes that Open fills, and registers a custom model from its header lines.
 */
using System ;
using System.Collections ;
using System.Windows.Forms ;
using Microsoft.Win32;
using System.Threading ;
using System.IO ;

namespace PFIM
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Programme principal du programme
		/// </summary>
		[STAThread]
		static void Main (string[] args)
		{

			// The command-line arguments go to the Form1 constructor, and Application.Run blocks
			// until that form closes.
			Application.Run (new Form1 (args)) ;

		}

		private void mainTab_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting Appearance to FlatButtons and straight back leaves the tab control looking
			// as it did, but it makes the control apply an appearance change each time the
			// selected tab changes.
			mainTab.Appearance = TabAppearance.FlatButtons ;
			mainTab.Appearance = TabAppearance.Normal ;
			// On Unix only, every child of the newly selected page is invalidated and redrawn at
			// once, and then the tab control itself. The null check covers a tab control with no
			// selected page.
			if (LinuxHelper.IsUnix && mainTab.SelectedTab != null) {
				foreach (Control control in mainTab.SelectedTab.Controls) {
					control.Invalidate();
					control.Refresh();
				}
				mainTab.Refresh ();
			}
		}

		#region Model

		/// <summary>
		/// The body is empty, so the three radio handlers below change nothing on the form beyond
		/// the radio state itself.
		/// </summary>
		void UpdateModelForm() {
        }

		private void radioAnalytical_CheckedChanged (object sender, System.EventArgs e)
		{
			UpdateModelForm () ;
        }

		private void radioDifferential_CheckedChanged (object sender, System.EventArgs e)
		{
			UpdateModelForm () ;
        }

        private void radioUserDefine_CheckedChanged(object sender, EventArgs e)
        {
            UpdateModelForm();
        }

		/// <summary>
		/// Clearing linuxTrick means the timer is started only for the first dialog opened while
		/// the flag is set. Stopping the timer here makes it fire once per start.
		/// </summary>
		private void timerLinux_Tick(object sender, System.EventArgs e)
		{
			linuxTrick = false ;
			timerLinux.Stop();
			BringToFront () ;
		}

		private void menuOpenProject_Click(object sender, System.EventArgs e)
		{
            // The form stays disabled while the dialog is open and is re-enabled whether or not a
            // file was chosen, and also when Open fails.
            Enabled = false;
			// The dialog is kept in the open field and is replaced by a new one on each call.
			open = new OpenFileDialog () ;

			open.Title  = "Browse for the project to load" ;
			open.CheckFileExists = true;
			open.Filter = "PFIM project|*.pfim";
			// The initial folder is the user's documents folder plus a fixed subfolder name,
			// joined with a backslash.
			open.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\PFIM Interface 3.1";
			// On Unix, and only while linuxTrick is set, the timer is started before the modal
			// dialog. Its Tick then brings the form to the front while the dialog runs its message
			// loop.
			if (linuxTrick && LinuxHelper.IsUnix) timerLinux.Start ();
			if (open.ShowDialog (this) == DialogResult.OK){
				string fileName = open.FileName ;
				if (fileName != "") {
					// The finally block re-enables the form even if Open throws. The exception
					// still leaves the handler, so the Unix repaint and the final re-enable are
					// skipped in that case.
					try { Open(fileName); } finally { Enabled = true; }
					if (LinuxHelper.IsUnix) {
						mainTab.Invalidate () ;
						mainTab.Refresh () ;
						foreach (Control control in mainTab.SelectedTab.Controls) {
							control.Invalidate();
							control.Refresh();
						}
						mainTab.Refresh ();
					}
				}
			}
            // This covers Cancel and an empty file name; after a successful Open the form is
            // already enabled.
            Enabled = true;
		}

		private void Open(string name)
		{
			// The directory is stored with a trailing "/", and LoadCustomModel appends another "/"
			// and the model file name to it.
			FileInfo f = new FileInfo(name);
			projectLocation.Text = f.DirectoryName+"/";
			// The model names, the ODE flag and the vectors are only collected during parsing.
			// They are applied to the controls after the loop, once every field has been read.
			string model = "";
			string modelPD = "";
			bool diff = false;
			ArrayList[] vectorV = null;
			using(StreamReader r = new StreamReader(name)){
				string[] parameters = null;
				string[] beta = null;
				string[] omega = null;
				string all=r.ReadToEnd();
				// The split turns an assignment into a field token and a value token. For example,
				// "project<-'Demo'" splitting on '<' gives "project" and "-'Demo'". This is why
				// value tokens begin with "-" and field names must have no trailing space.
				string[] lines = all.Split('\n','<','\t','\r');
				string read;
				string currentField="";
				string[] samplingTimes = null;
				string[] minSamplingTimes = null;
				// Project menus and tabs are enabled before parsing starts, so they stay enabled
				// if a field later throws.
				menuSave.Enabled = true;
				menuEvaluation.Enabled = true;
				menuOptimization.Enabled = true;
				mainTab.Enabled=true;
				menuItemSaveProjectAs.Enabled=true;
				// The model is reset and the per-response tables are rebuilt empty, so no value
				// from a previously opened project survives.
				CleanUpModelParameters();
				ReinitModel();
				parameterResponses = new Hashtable();
				DesignResponses = new Hashtable();
				listeIntervalsVectorSamplingTime = new Hashtable();
				listeFedorov = new Hashtable();
				listeGraph = new Hashtable();
				// Scaling is reset here so that it ends up checked only when the file contains a
				// scale field.
				radioButtonScaleParameterYes.Checked = false;
				listViewModelParameters.Items.Clear();
				foreach(string line in lines){
					read = line;
					// Everything from '#' onward is cut off, and a token that begins with '#'
					// becomes empty.
					int indexComment = read.IndexOf("#");
					if(indexComment >=0 )
					{
						read = line.Substring(0, indexComment);
					}
					// Only a token that begins with "-" is handled as a value. It is matched
					// against currentField, the token read just before it.
					if(read.StartsWith("-") && !currentField.StartsWith("#"))
					{
						if(currentField=="project")
						{
							projectName.Text = ExtractString(read);
							Text = "PFIM Interface " + version + " - " + projectName.Text;
						}
						if(currentField=="file.model")modelFile.Text = ExtractString(read);
						if(currentField=="output")outputFileName.Text = ExtractString(read);
						if(currentField=="prot.init")
						{
							// The group count and the sample total are derived from the vector
							// count and size of the prot.init data. An Ntot field read later
							// overwrites the total.
							numberOfSubject.InitFromRString(read);
							numberOfGroup.Text = numberOfSubject.NumberOfVector.ToString();
							totalNumberOfSample.Text = numberOfSubject.VectorSize.ToString();
						}
						if(currentField=="Ntot")totalNumberOfSample.Text = ExtractValue(read);
						if(currentField=="subjects.init")
						{
							initialProportionsSubjects.InitFromRString(read);
						}
						if(currentField=="vafval")
						{
							string[] vaf = read.Split('c');
							vectorV = new ArrayList[vaf.Length-2];
							for(int i = 2; i < vaf.Length; i++)
							{
								ArrayList vafV = new ArrayList();
								string[] vafVS = vaf[i].Split(',',' ',')','(');
								for(int j = 0; j < vafVS.Length; j++ )
								{
									if(vafVS[j].Length>0)vafV.Add(Convert.ToDouble(vafVS[j]));
								}
								vectorV[i-2]=vafV;
							}
						}
						if(currentField=="nr")
						{
							ModelNumberOfResponses.Text = ExtractValue(read);
						}
						if(currentField=="parameters")
						{
							// Substring(2) drops the leading "-" and the character after it. Empty
							// or blank pieces are discarded after the loop.
							parameters = read.Substring(2).Split('-','(','\'',')',',');
						}
						if(currentField=="beta")
						{
							beta = read.Split('-','c','(','\'',')',',');
						}
						if(currentField=="omega")
						{
							// "diag" is removed before splitting, so only the values inside it
							// remain.
							omega = read.Replace("diag","").Split('-','c','(','\'',')',',');
						}
						// The exact names are tested before the StartsWith branches. Otherwise
						// "sig.inter" would reach n[0] on an empty suffix and throw.
						if(currentField=="sig.inter")
						{
							sigInter.Text = ExtractValue(read);
						}
						else if(currentField=="sig.slope")
						{
							sigSlope.Text = ExtractValue(read);
						}
						else if(currentField.StartsWith("sig.inter"))
						{
							// The suffix letter maps to a response number. For "sig.interB", 'B' -
							// 'A' + 1 = 2 gives "Response 2". Each response holds object[2], with
							// the intercept in slot 0 and the slope in slot 1.
							string n = currentField.Substring("sig.inter".Length);
							int indice = n[0];
							indice -= 'A';
							indice++;
							object[] result = (object[])parameterResponses["Response "+indice];
							if(result==null)parameterResponses["Response "+indice] = result = new object[2];
							result[0] = ExtractValue(read);
						}
						else if(currentField.StartsWith("sig.slope"))
						{
							string n = currentField.Substring("sig.slope".Length);
							int indice = n[0];
							indice -= 'A';
							indice++;
							object[] result = (object[])parameterResponses["Response "+indice];
							if(result==null)parameterResponses["Response "+indice] = result = new object[2];
							result[1] = ExtractValue(read);
						}
						if(currentField=="Trand")
						{
							// IndexOf > 0 ignores the leading "-". If both digits appear, "2" wins
							// because it is applied last.
							if(read.IndexOf("1")>0)comboBoxVarianceModel.SelectedItem = comboBoxVarianceModel.Items[0];
							if(read.IndexOf("2")>0)comboBoxVarianceModel.SelectedItem = comboBoxVarianceModel.Items[1];
						}
						// The exact name "prot" fills numberOfSubject. "prot" plus a letter stores
						// the raw value text per response, and "prot.init" is excluded because it
						// was handled above.
						if(currentField=="prot")
						{
							numberOfSubject.InitFromRString(read);
						}
						else if(currentField.StartsWith("prot") && currentField!="prot.init")
						{
							string n = currentField.Substring("prot".Length);
							int indice = n[0];
							indice -= 'A';
							indice++;
							DesignResponses["Response "+indice]=read;
						}
						if(currentField=="subjects")initialProportionsSubjects.InitFromRString(read);
						if(currentField=="subjects.input")
						{
							if(read.IndexOf("1")>0)radioQuantitiesNumbers.Checked = true;
							if(read.IndexOf("2")>0)radioQuantitiesProportions.Checked = true;
						}
						if(currentField=="modelform")
						{
							if(read.IndexOf("AF")>0)radioAnalytical.Checked = true;
							// A differential model also adds the ODE tab, unless the tab is
							// already present.
							if(read.IndexOf("DE")>0)
							{
								diff = true;
								radioDifferential.Checked = true;
								labelWarningEquaDiffParametersMissing.Visible = false;
								if(!tabModels.Contains(tabPageEquaDiffModel))tabModels.TabPages.Add(tabPageEquaDiffModel);
							}
						}
						if(currentField=="modelnamePD")
						{
							// For "-\"m1\"", Substring(2) gives "m1\"" and removing the quotes
							// leaves "m1".
							modelPD= read.Substring(2).Replace("\"","");
							radioButtonPDModelOnly.Checked = true;
						}
						if(currentField=="modelname")
						{
							model= read.Substring(2).Replace("\"","");
						}
						if(currentField=="dose.identical")
						{
							if(read.IndexOf("T")>0){
								comboBoxDose.SelectedItem = comboBoxDose.Items[0];
								doseValue.Visible = true;
								doseVector.Visible = false;
							}
							else if(read.IndexOf("F")>0){
								comboBoxDose.SelectedItem = comboBoxDose.Items[1];
								doseValue.Visible = false;
								doseVector.Visible = true;
							}
						}
						if(currentField=="dose")
						{
							// The result depends on the order of fields in the file:
							// dose.identical must come before dose, or the value goes to whichever
							// dose control the combo currently selects.
							if(comboBoxDose.SelectedItem != comboBoxDose.Items[0])doseVector.InitFromRString(read);
							else doseValue.Text = ExtractValue(read);
						}
						if(currentField=="identical.times")
						{
							if(read.IndexOf("T")>0){
								checkBoxIdenticalDesign.Checked = true;
							}
							else if(read.IndexOf("F")>0){
								checkBoxIdenticalDesign.Checked = false;
							}
						}
						if(currentField=="condinit.identical")
						{
							if(read.IndexOf("T")>0){
								radioButtonSameInitialCondition.Checked = true;
							}
							else if(read.IndexOf("F")>0){
								radioButtonDiffInitialCondition.Checked = true;
							}
						}
						if(currentField=="time.condinit")equaDiffInitialTime.Text = ExtractValue(read);
						if(currentField=="condinit")
						{
							// "expression" is rewritten as "list" before the text is parsed into
							// the vectors.
							string cond = read.Replace("expression","list");
							condinitVectors.InitFromRString(cond);
						}
						if(currentField=="cmpt.of.interest")
						{
							Numberofcompartment.Text = ExtractValue(read);
						}
						if(currentField=="scale")
						{
							// "-quote(V)" becomes "V"; every ")" in the value is removed.
							string cond = read.Replace("-quote(","");
							cond = cond.Replace(")","");
							scaleParameter.Text = cond;
							radioButtonScaleParameterYes.Checked = true;
						}
						if(currentField=="RtolEQ")RtolEQ.Text = ExtractValue(read);
						if(currentField=="AtolEQ")AtolEQ.Text = ExtractValue(read);
						if(currentField=="Hmax")hMax.Text = ExtractValue(read);
						if(currentField=="algo.option")
						{
							// The FW and SIMP flags are independent, so a value may enable both
							// optimisation methods.
							if(read.IndexOf("FW")>0)fedorovWynnOptimization.Checked = true;
							else fedorovWynnOptimization.Checked = false;
							if(read.IndexOf("SIMP")>0)optimizationSimplex.Checked = true;
							else optimizationSimplex.Checked = false;
						}
						if(currentField=="names.datax")
						{
							// After stripping, "-list(c(\"t\"),c(\"u\"))" becomes "t,u". Name i is
							// then written as the axis title of response i+1, after that response
							// is selected and the combo handler is run. Any "-" inside a name is
							// removed as well.
							read = read.Replace("-list(", "");
							read = read.Replace("c(", "");
							read = read.Replace(")", "");
							read = read.Replace("-", "");
							read = read.Replace("\"", "");
							string[] vars = read.Split(',');
							for (int i = 0; i < vars.Length; i++)  {
								comboBoxGraphResponse.Text = "Response " + (i+1);
                                comboBoxGraphResponse_SelectedIndexChanged(null,null);
							    textBoxXAxisTitle.Text = vars[i];
							}
						}
						if(currentField=="names.datay")
						{
							read = read.Replace("-list(", "");
							read = read.Replace("c(", "");
							read = read.Replace(")", "");
							read = read.Replace("-", "");
							read = read.Replace("\"", "");
							string[] vars = read.Split(',');
							for (int i = 0; i < vars.Length; i++)  {
								comboBoxGraphResponse.Text = "Response " + (i+1);
                                comboBoxGraphResponse_SelectedIndexChanged(null,null);
							    textBoxYAxisTitle.Text = vars[i];
							}
						}
						if(currentField=="subjects.opt")
						{
							if(read.IndexOf("T")>0)comboBoxSubjectsOpt.Text= "Yes";
							else comboBoxSubjectsOpt.Text= "No";
						}
						// The first half of the numbers are lower bounds and the second half are
						// upper bounds. For "-list(c(0,1),c(2,3))", stripping gives "0,1,2,3", and
						// the result is "[0;2],[1;3]". A value with fewer than two numbers leaves
						// inter empty, and Substring then throws ArgumentOutOfRangeException.
						if(currentField.StartsWith("inter"))
						{
							string n = currentField.Substring("inter".Length);
							int indice = n[0];
							indice -= 'A';
							indice++;
							string inter="";
							read = read.Replace("-list(", "");
							read = read.Replace("c(", "");
							read = read.Replace(")", "");
							string[] times = read.Split(',','(',')','c');
							for(int i = 0; i< times.Length/2;i++)
							{
								inter+="["+times[i]+";"+times[i+times.Length/2]+"],";
							}
							listeIntervalsVectorSamplingTime["Response "+indice] = inter.Substring(0,inter.Length-1);
						}
						if(currentField=="tf")
						{
							// Substring(1) drops the leading "-" before the vector is extracted.
							samplingTimes = ExtractVector(read.Substring(1));
						}
						if(currentField=="tfmin")
						{
							minSamplingTimes = ExtractVector(read.Substring(1));
						}
						if(currentField=="delta.time")deltaTime.Text = ExtractValue(read);
						if(currentField=="iter.print")
						{
							if(read.IndexOf("T")>0)comboBoxPrintIteration.Text= "Yes";
							else comboBoxPrintIteration.Text= "No";
						}
						if(currentField=="simplex.parameter")simplexParameter.Text = ExtractValue(read);
						if(currentField=="Max.iter")maximumIteration.Text = ExtractValue(read);
						if(currentField=="Rctol")convergenceTolerance.Text = ExtractValue(read);
						// The letter suffix is optional; without one, indice stays 0 and becomes
						// Response 1, while "sampwinC" gives Response 3. The combo text is set
						// back to "Response 1" afterwards without running the handler.
						if(currentField.StartsWith("sampwin"))
						{
							string n = currentField.Substring("sampwin".Length);
							int indice = 0;
							if( n.Length > 0 )
							{
								indice = n[0];
								indice -= 'A';
							}
							indice++;
							comboBoxOptimizationFedorovResponse.Text = "Response " + indice;
							comboBoxOptimizationFedorovResponse_SelectedIndexChanged(null,null);
							fedorovSamplingTime.InitFromRString(read);
							comboBoxOptimizationFedorovResponse.Text = "Response 1";
						}
						if(currentField.StartsWith("nsamp"))
						{
							string n = currentField.Substring("nsamp".Length);
							int indice = 0;
							if( n.Length > 0 )
							{
								indice = n[0];
								indice -= 'A';
							}
							indice++;
							comboBoxOptimizationFedorovResponse.Text = "Response " + indice;
							comboBoxOptimizationFedorovResponse_SelectedIndexChanged(null,null);							
							fedorovSamplingWindowPoints.InitFromRString(read);
							comboBoxOptimizationFedorovResponse.Text = "Response 1";
						}
						if(currentField.StartsWith("nmaxpts"))
						{
							string n = currentField.Substring("nmaxpts".Length);
							int indice = 0;
							if( n.Length > 0 )
							{
								indice = n[0];
								indice -= 'A';
							}
							indice++;
							comboBoxOptimizationFedorovResponse.Text = "Response " + indice;
							comboBoxOptimizationFedorovResponse_SelectedIndexChanged(null,null);
							// The minimum is cleared before the maximum is written. If a
							// response's nminpts comes before its nmaxpts in the file, the minimum
							// it set is erased.
							fedorovMinSamplingTime.Text="";
							fedorovMaxSamplingTime.Text = ExtractValue(read);
							comboBoxOptimizationFedorovResponse.Text = "Response 1";
						}
						if(currentField.StartsWith("nminpts"))
						{
							string n = currentField.Substring("nminpts".Length);
							int indice = 0;
							if( n.Length > 0 )
							{
								indice = n[0];
								indice -= 'A';
							}
							indice++;
							comboBoxOptimizationFedorovResponse.Text = "Response " + indice;
							comboBoxOptimizationFedorovResponse_SelectedIndexChanged(null,null);
							fedorovMinSamplingTime.Text= ExtractValue(read);
							comboBoxOptimizationFedorovResponse.Text = "Response 1";
						}
						if(currentField=="graph.logical"){
							if(read.IndexOf("T")>0)checkBoxGraph.Checked = true;
							else checkBoxGraph.Checked = false;
						}
						if(currentField=="graph.identicaltime")
						{
							if(read.IndexOf("T")>0){
								checkBoxIdenticalLowerUpperSamplingTimes.Checked = true;
							}
							else{
								checkBoxIdenticalLowerUpperSamplingTimes.Checked = false;
							}
						}
						if(currentField=="log.logical")
						{
							// 'x' and 'y' are looked for anywhere after the first character, and
							// each turns its own axis to log scale.
							if(read.IndexOf("x")>0)checkBoxLogX.Checked = true;
							else checkBoxLogX.Checked = false;
							if(read.IndexOf("y")>0)checkBoxLogY.Checked = true;
							else checkBoxLogY.Checked = false;
						}
						if(currentField.StartsWith("graph.inf"))
						{
							string n = currentField.Substring("graph.inf".Length);
							int indice = 0;
							if( n.Length > 0 )
							{
								indice = n[0];
								indice -= 'A';
							}
							indice++;
							comboBoxGraphResponse.Text = "Response " + indice;
						    comboBoxGraphResponse_SelectedIndexChanged(null, null);	
							// "c(" and ")" are removed so that ExtractValue sees the plain number.
							graphXFrom.Text = ExtractValue(read.Replace("c(","").Replace(")",""));
						}
						if(currentField.StartsWith("graph.sup"))
						{
							string n = currentField.Substring("graph.sup".Length);
							int indice = 0;
							if( n.Length > 0 )
							{
								indice = n[0];
								indice -= 'A';
							}
							indice++;
							comboBoxGraphResponse.Text = "Response " + indice;
							comboBoxGraphResponse_SelectedIndexChanged(null, null);	
							graphXTo.Text = ExtractValue(read.Replace("c(","").Replace(")",""));
						}
						if(currentField.StartsWith("y.range"))
						{
							string n = currentField.Substring("y.range".Length);
							int indice = 0;
							if( n.Length > 0 )
							{
								indice = n[0];
								indice -= 'A';
							}
							indice++;
							comboBoxGraphResponse.Text = "Response " + indice;
							comboBoxGraphResponse_SelectedIndexChanged(null, null);	
							// For "-c(0,10)", the split gives ["", "", "", "0", "10", ""], so from
							// is "0" and to is "10".
							if(read.IndexOf("NULL")>0)
							{
								graphYFrom.Text = "NULL";
								graphYTo.Text = "NULL";
							}
							else 
							{
								string[] range = read.Split('-','c','(','\'',')',',');
								graphYFrom.Text = range[3];
								graphYTo.Text = range[4];
							}
						}

						if(currentField=="graphOutput")
						{
							// When several digits appear, the last matching radio button set wins.
							if(read.IndexOf("0")>0)radioButtonOutputGS.Checked=true;
							if(read.IndexOf("1")>0)radioButtonOutputJPEG.Checked=true;
							if(read.IndexOf("2")>0)radioButtonOutputPDF.Checked=true;
						}
						// Each handled field and value pair is written to the console.
						Console.WriteLine(currentField + "<" + read);
					}
					// Every token becomes the field for the next one, whether or not it was a
					// value. A value therefore binds only to the token directly before it.
					currentField=read;
				}
				
				// beta and omega are dereferenced whenever parameters was read, so a file with
				// parameters must also contain beta and omega. p, b and o keep only non-blank
				// pieces and are paired by position.
				if(parameters!=null)
				{
					ArrayList p = new ArrayList();
					for(int i = 0; i < parameters.Length; i++) if(parameters[i].Replace(" ","")!="")p.Add(parameters[i]);
					ArrayList b = new ArrayList();
					for(int i = 0; i < beta.Length; i++) if(beta[i].Replace(" ","")!="")b.Add(beta[i]);
					ArrayList o = new ArrayList();
					for(int i = 0; i < omega.Length; i++) if(omega[i].Replace(" ","")!="")o.Add(omega[i]);

					listeParameter = new Hashtable();
					// With no beta values, listeParameter stays empty. Otherwise b and o need at
					// least as many entries as p.
					if(b.Count>0)
					{
						for(int i = 0; i < p.Count;i++ ){
							listeParameter[p[i]] = new object[] {b[i],o[i]};
						}
					}
				}
			}
			// The response combo handlers are run with null arguments only after every table has
			// been filled from the file.
			currentProject = name;
			comboBoxModelParameterResponse_SelectedIndexChanged(null,null);
			comboBoxDesignResponse_SelectedIndexChanged(null,null);
			comboBoxOptimizationSimplexResponse_SelectedIndexChanged (null, null);
			comboBoxOptimizationFedorovResponse_SelectedIndexChanged (null, null);
			comboBoxGraphResponse_SelectedIndexChanged(null,null);
			// The PD name is written to the library combo first. A non-empty PK model name set
			// below overwrites it.
			if( modelPD != null && modelPD.Length > 0)
			{
				comboBoxAnalyticModelsReelPD.Text = modelPD;
				radioButtonPDModelOnly.Checked=true;
				
				comboBoxModelLibrary.Text=modelPD;
				// Predefined PK before PD model only, not this time
				comboBoxAnalyticModelsReel.Visible = false;
			}
			// The suffix selects the dosing mode and is stripped, so "m1_md" becomes "m1" with
			// multiple doses. An empty name falls through to simple dose.
			if(model.EndsWith("_ss"))
			{
				model = model.Substring(0, model.Length - 3);
				radioSteadyState.Checked=true;
			}
			else if(model.EndsWith("_md"))
			{
				model = model.Substring(0, model.Length - 3);
				radioMultipleDoses.Checked=true;
			}
			else radioSimpleDose.Checked=true;


			if(model != null && model.Length>0)
			{
				comboBoxModelLibrary.Text=model;
				comboBoxAnalyticModelsReel.Text = model;
				comboBoxAnalyticModelsReel.Visible = true;
				radioSteadyState.Visible = true;
				radioMultipleDoses.Visible = true;
				radioSimpleDose.Visible = true;
				panelModelDose.Visible = true;
			}
			comboBoxAnalyticModelsReelPD.Text = modelPD;
			// If no library item is selected after the Text changes, the project is treated as
			// user-defined and the model is reset. Otherwise, for a PK-only project, the analytic
			// combo shows the selected Model's ShortName.
			if(comboBoxModelLibrary.SelectedItem == null)
			{
				Console.WriteLine("comboBoxModelLibrary.SelectedItem == null");
				radioButtonModelLibrary.Checked = false;
				radioButtonModelUserDefined.Checked = true;
			    ReinitModel () ;
			}
			else
			{
				Console.WriteLine("comboBoxModelLibrary.SelectedItem != null");
				radioButtonModelLibrary.Checked = true;
				radioButtonModelUserDefined.Checked = false;
				if(comboBoxModelLibrary.SelectedItem != null  && (modelPD==null || modelPD.Length==0))comboBoxAnalyticModelsReel.Text = ((Model)comboBoxModelLibrary.SelectedItem).ShortName;	
			}
			if( modelPD != null && modelPD.Length > 0)
			{
				// When the PK and PD names are the same, the PK model combo is hidden.
				if(model==modelPD)
				{
					comboBoxAnalyticModelsReel.Visible = false;
				}
			}
			// The ODE tab is added again if the earlier model handling removed it.
			if(diff)if(!tabModels.Contains(tabPageEquaDiffModel))tabModels.TabPages.Add(tabPageEquaDiffModel);

			// The vectors go to the "vectorvar" controls in the order of the group's Controls
			// collection. Numbers are appended, comma-separated, to any text already in a control,
			// and controls beyond the number of vectors are skipped.
			if(vectorV!=null)
			{
				int i=0;
				foreach(Control cont in groupBoxVariablesAnalytic.Controls)
				{
					if(cont.Name.StartsWith("vectorvar"))
					{
						bool separator = true;
						if(i>=vectorV.Length)continue;
						foreach(double d in vectorV[i])
						{
							if(!separator)(cont as d1vector).Vector.Text+=", ";
							(cont as d1vector).Vector.Text+=d;
							separator = false;
						}
						i++;
					}
				}
			}
			if( model != null && model.Length>0)
			{
				comboBoxAnalyticModelsReel.Visible = true;
				radioSteadyState.Visible = true;
				radioMultipleDoses.Visible = true;
				radioSimpleDose.Visible = true;
				panelModelDose.Visible = true;
				// The dose regimen group is enabled only when both a PK and a PD model name were
				// read.
				if(modelPD!=null && modelPD.Length>0)groupBoxDoseRegimen.Enabled=true;
			}

			// With identical sampling times or fewer than two responses, no graph response choice
			// is offered.
			if (checkBoxIdenticalLowerUpperSamplingTimes.Checked || NumberOfResponses < 2)
				comboBoxGraphResponse.Visible = false;
            else
                comboBoxGraphResponse.Visible = true;
				
		}

		/// <summary>
		/// Reads the model file named in the form and registers its model as a custom model. If the
		/// file cannot be opened, the method returns without any message and with no custom model.
		/// </summary>
		public void LoadCustomModel()
		{
			// Because projectLocation already ends with "/", the path contains "//" before the
			// file name.
			StreamReader r =null;
			try{
				r=new StreamReader(projectLocation.Text+"/"+modelFile.Text);
			}
			catch(Exception)
			{
				customModel = null;
				return;
			}
			int currentLine = 0;
			// currentLine counts every line read, including header lines, so the error messages
			// point to the line that failed.
			while(true)
			{
				string read=r.ReadLine();
				Console.WriteLine("Read Model : "+read);
				if(read==null)
				{
					break;
				}
				currentLine++;
				// The ODE marker is tested first because it also contains the plain marker.
				// Removing the ODE tab before adding it back puts it last without a duplicate.
				if(read.IndexOf("#$Model definition ODE")>=0)
				{
					radioDifferential.Checked = true;
					tabModels.TabPages.Remove(tabPageEquaDiffModel);
					tabModels.TabPages.Add(tabPageEquaDiffModel);
					tabModels.SelectedTab=tabPageAnalyticalModel;
				}
				else if(read.IndexOf("#$Model definition")>=0)
				{
					radioAnalytical.Checked = true;
					// An analytical definition removes the ODE tab and selects the analytical tab.
					tabModels.TabIndex = 0;
					tabModels.TabPages.Remove(tabPageEquaDiffModel);
					tabModels.SelectedTab=tabPageAnalyticalModel;	
				}
				// Each marker is followed by three header lines: parameters, variables and the
				// function name. Any number of definitions may follow one another in the file.
				if(read.IndexOf("#$Model definition")>=0)
				{
					string param = r.ReadLine();
					currentLine++;
					string[] parameters = null;
					try
					{
						 // The first two characters are dropped, spaces are removed and the rest
						 // is split on commas, so "##ka, V" gives ["ka", "V"]. A missing line
						 // (null) or a line shorter than two characters throws, and the loop ends
						 // after the message.
						 parameters = param.Substring(2).Replace(" ","").Split(',');
					}
					catch(Exception)
					{
						MessageBox.Show("Syntax error in your '"+modelFile.Text+"' file at line "+currentLine,"Syntax error",MessageBoxButtons.OK, MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
						break;
					}
					string variable = r.ReadLine();
					currentLine++;
					string[] variables=null;
					try
					{
						variables = variable.Substring(2).Replace(" ","").Split(',');
					}
					catch(Exception)
					{
						MessageBox.Show("Syntax error in the '"+modelFile.Text+"' file at line "+currentLine,"Syntax error",MessageBoxButtons.OK, MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
						break;
					}
					// If the file ends here, name is null and is reported as a missing name.
					string name = r.ReadLine();
					currentLine++;
					// The name is the text before "<-" with spaces kept. For example, "f <-
					// function" gives "f ".
					if(name == null || name.IndexOf("<-")==-1)
					{
						MessageBox.Show("Syntax error in the '"+modelFile.Text+"' file at line "+currentLine+"\n"+"Missing function name","Syntax error",MessageBoxButtons.OK, MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
						break;
					}
					int index = name.IndexOf("<-");
					name = name.Substring(0,index);
					// The ODE flag comes from radioDifferential, which the marker check above has
					// just set. Empty names from trailing commas are skipped.
					Model md = new Model(name,radioDifferential.Checked,TypePKPD.PK_PD);
					foreach(string p in parameters)
					{
						if(p.Length>0)md.AddParameter(p);
					}
					foreach(string v in variables)
					{
						if(v.Length>0)md.AddVariable(v);
					}
					md.Type = ModelType.Custom;
					// Every definition is added to models, and customModel ends up holding the
					// last one read.
					models.Add(md);
					customModel = md;
					buttonEditModel.Enabled=true;
                    radioButtonModelUserDefined.Checked = true;
				}				
			}
			// A break leaves only the while loop, so the reader is still closed after a syntax
			// error.
			r.Close();
		}
		#endregion
	}
}
