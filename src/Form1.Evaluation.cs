/*
 * Handles the form's model and design inputs and launches evaluation runs. LoadEquaDiffModel reads
 * a differential-equation model header from the model file and builds one row of mean and variance
 * boxes per parameter. Change handlers keep dependent controls visible or enabled to match radio
 * buttons, combo boxes and vector inputs. The evaluation menu items save the project and then
 * start a run. EvaluationLinux rewrites the model file with R calls to the chosen model for each
 * response, then runs the console on a worker thread; GetRPath finds the newest R install path in
 * the registry.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace PFIM
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Scans the model file for the "#$Model definition" marker and reads the next three lines
		/// as parameter list, variable list and function name. It stores the result in
		/// equaDiffModel and rebuilds the parameter tab. The missing-parameters warning is shown
		/// first and hidden only once a definition parses, so it stays visible if the file cannot
		/// be opened or has no marker.
		/// </summary>
		public void LoadEquaDiffModel() {
			labelWarningEquaDiffParametersMissing.Visible = true;
			StreamReader mod = null;
			try {
				mod = new StreamReader(projectLocation.Text+"/"+modelFile.Text);
			}catch(Exception) {
				return; 
			}
			int lineNumber = 0;
			while(true) {
				string line = mod.ReadLine();
				if (line == null) break;
				lineNumber++;
				// Is it a #$Model definition
				if (line.IndexOf("#$Model definition")>=0) {
					// 1 st line #,#,#,#,#
					string strParams = mod.ReadLine();
					lineNumber++;
					string[] parameterlist=null;
					try {
						// Substring(1) drops the leading character (the '#' in the layout above),
						// then spaces are removed and the text is split on commas: "#ka, V,CL"
						// gives "ka","V","CL". A null line, at end of file, throws here and is
						// reported as a syntax error.
						parameterlist = strParams.Substring(1).Replace(" ","").Split(',');
					}catch(Exception) {
						MessageBox.Show("Syntax error in your '"+modelFile.Text+"' file at line "+lineNumber,"Syntax error",MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
						break;
					}
					// 2 nd line #,#,#,#
					string strVars = mod.ReadLine();
					lineNumber++;
							
					string[] variablelist=null;
					try {
						variablelist = (strVars.Substring(1).Replace(" ","")).Split(',');
					}catch(Exception) {
						MessageBox.Show("Syntax error in the '"+modelFile.Text+"' file at line "+lineNumber,"Syntax error",MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
						break;
					}
					// 3 rd line, nom d'objet <-
					string strFuncName = mod.ReadLine();
					lineNumber++;
					if (strFuncName == null || strFuncName.IndexOf("<-")==-1) {
						MessageBox.Show("Syntax error in the '"+modelFile.Text+"' file at line "+lineNumber+"\nMissing function name","Syntax error",MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
						break;
					} 
					
					// The name is everything before the first "<-", untrimmed:
					// "myModel<-function(t,y,p)" gives "myModel".
					int ind = strFuncName.IndexOf("<-");
					strFuncName = strFuncName.Substring(0,ind);
					Model newModel = new Model(strFuncName,true,TypePKPD.PK_PD);
					// Empty entries, such as the one a trailing comma leaves, are skipped.
					foreach(string parameter in parameterlist) if (parameter.Length>0) newModel.AddParameter(parameter);
					foreach(string variable in variablelist) if (variable.Length>0) newModel.AddVariable(variable);

					equaDiffModel = newModel;
				
					ArrayList allDesignParams = new ArrayList();
					// Remove all params
					tabPageEquaDiffParameters.Controls.Clear();
					labelWarningEquaDiffParametersMissing.Visible = false;
					tabPageEquaDiffParameters.Controls.Add(labelWarningEquaDiffParametersMissing);
					tabPageEquaDiffParameters.Controls.Add(labelTextEquaDiffParams);

					// Create all params
					ind=0;
					// lineNumber is reused as the row's vertical pixel position: row 0 sits at 36,
					// row 1 at 59 and row 2 at 82, with each label 2 pixels lower than its boxes.
					lineNumber = 36;
					foreach(Model.Parameter param in newModel.Parameters) {
						Label label = new Label();
						label.Location = new Point(16,lineNumber+2);
						label.Size = new Size(63,24);
						label.Text = param.Name;
						label.Name = "param"+ind;
						
						TextBox paramMeanTextBox = new System.Windows.Forms.TextBox();
						paramMeanTextBox.Location = new Point(82,lineNumber);
						paramMeanTextBox.Size = new Size(80,24);
						// Tab order interleaves rows: parameter i gets 2i for its mean and 2i+1
						// for its variance.
						paramMeanTextBox.TabIndex=ind*2;
						paramMeanTextBox.Name = "meanParam"+ind;
				
						TextBox paramVarianceTextBox = new System.Windows.Forms.TextBox();
						paramVarianceTextBox.Location = new Point(paramMeanTextBox.Location.X+paramMeanTextBox.Size.Width+8,lineNumber);
						paramVarianceTextBox.Size = new Size(80,24);
						paramVarianceTextBox.Name = "varParam"+ind;
						paramVarianceTextBox.TabIndex = ind*2+1;
						// Add the 3 controls to the tabPage
						tabPageEquaDiffParameters.Controls.Add(label);
						tabPageEquaDiffParameters.Controls.Add(paramVarianceTextBox);
						tabPageEquaDiffParameters.Controls.Add(paramMeanTextBox);


						lineNumber+=23;
						ind++;
					}
					// Only the first definition block in the file is read.
					break;
				}
			}
			mod.Close();
		}
		/// <summary>
		/// Splits R vector text on commas, parentheses and semicolons and drops the tokens c, diag,
		/// -c, -diag and -list as well as empty pieces. For example, "c(1,2,3)" splits to
		/// "c","1","2","3","" and returns {"1","2","3"}.
		/// </summary>
		public string[] ExtractVector(string s) {
			string[] v;
			v = s.Split(new char[]{',','(',')',';'});
			ArrayList final = new ArrayList();
			for(int i=0;i<v.Length;i++) {
				if (v[i]=="c" || v[i]=="diag" || v[i]=="-c" || v[i]=="-diag" || v[i]=="-list") continue;
				if (v[i]!="") final.Add(v[i]);
			}
			return (final.ToArray(typeof(string))) as string[];
		}
		/// <summary>
		/// Returns the text between the first two double quotes: for a\"bc\"d it returns bc. Text
		/// without a quote has only one piece, so v[1] throws IndexOutOfRangeException.
		/// </summary>
		public string ExtractString(string s) {
			string[] v = s.Split(new char[]{'"'});
			return v[1];
		}
		public string ExtractValue(string s) {
			return s.Substring(1);
		}

		/// <summary>
		/// Copies the shown analytic name into the library combo. For non-custom models it appends
		/// "_ss" or "_md" to match the dose regime, so the library entry for that regime is
		/// selected.
		/// </summary>
		private void comboBoxAnalyticModelsReel_SelectedIndexChanged(object sender, System.EventArgs e) {
			comboBoxModelLibrary.Text = comboBoxAnalyticModelsReel.Text;
			
			if (comboBoxModelLibrary.SelectedItem != null && (comboBoxModelLibrary.SelectedItem as Model).Type==ModelType.Custom) {
				radioSteadyState.Visible = false;
				radioMultipleDoses.Visible = false;
				radioSimpleDose.Visible = false;
				buttonEditModel.Enabled = true;
			}else {
				radioSteadyState.Visible = true;
				radioMultipleDoses.Visible = true;
				radioSimpleDose.Visible = true;
				if (radioSteadyState.Checked) comboBoxModelLibrary.Text+="_ss";
				else if (radioMultipleDoses.Checked) comboBoxModelLibrary.Text+="_md";
				buttonEditModel.Enabled = false;
			}

			// This runs after the branch above, so for any non-empty name its settings take
			// effect, whichever branch ran.
			if (comboBoxAnalyticModelsReel.Text!="") {
				buttonEditModel.Enabled = true;
				radioSteadyState.Visible = true;
				radioMultipleDoses.Visible = true;
				radioSimpleDose.Visible = true;
				panelModelDose.Visible = true;  
			}
		}
		// Clean up all the parameters controls
		void CleanUpModelParameters() {
			// Each tracked control is removed from both group boxes because it may sit in either
			// one; the list is then emptied.
			foreach(System.Windows.Forms.Control o in allModelControl) {
				this.groupBoxParametersAnalytical.Controls.Remove(o);
				this.groupBoxVariablesAnalytic.Controls.Remove(o);
			}
			allModelControl.Clear();
		}

		private void comboBoxModelLibrary_SelectedIndexChanged(object sender, System.EventArgs e){
			// Reuses the non-diagonal matrix handler with null arguments.
			checkBoxNonDiagonalMatrix_CheckedChanged(null,null);
		}		
		private void comboBoxDose_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Index 0 shows the single dose value and index 1 the dose vector; any other index
			// leaves both as they are.
			if (comboBoxDose.SelectedIndex==0) {
				doseValue.Visible=true;
				doseVector.Visible=false;
			}else if (comboBoxDose.SelectedIndex==1) {
				doseValue.Visible=false;
				doseVector.Visible=true;
			}
		}
		private void radioQuantitiesNumbers_CheckedChanged(object sender, System.EventArgs e) {
			DesignNumberOfSampleChange();
		}

		private void DesignNumberOfSampleChange() {
			// In proportion mode a total sample count is needed; in numbers mode it is hidden
			// along with the proportion warning.
			if (radioQuantitiesNumbers.Checked==false) {
				totalNumberOfSample.Visible = true;
				labelTotalNumberOfSample.Visible = true;
			}else {
				totalNumberOfSample.Visible = false;
				labelTotalNumberOfSample.Visible = false;
				labelWarningProportionDesign.Visible = false;
			}
		}
		private void radioQuantitiesProportions_CheckedChanged(object sender, System.EventArgs e) {
			DesignNumberOfSampleChange();
		}
		public void CheckFedorovSamplingTime(object sender) {
			fedorovNumberSamplingWindows.Text = fedorovSamplingTime.NumberOfVector.ToString();
		}

		/// <summary>
		/// Warns when proportions do not sum to 1 within 1e-9: {0.5,0.3} sums to 0.8 and shows the
		/// warning, {0.5,0.5} does not. An empty vector returns with the warning hidden.
		/// </summary>
		public void ProportionSubjectVectorChange(object sender) {
			labelWarningProportionDesign.Visible = false;
			if (radioQuantitiesProportions.Checked==true) {
				double[] d = initialProportionsSubjects.ToDoubleArray();
				double sum=0.0;
				if (d.Length==0) return;
				for(int i=0;i<d.Length;i++) sum += d[i];
				if (Math.Abs(sum-1.0)>1e-9) labelWarningProportionDesign.Visible = true;
			}
		}
		private void radioButtonSameInitialCondition_CheckedChanged(object sender, System.EventArgs e) {
			InitialConditionsChange();
		}
		private void radioButtonDiffInitialCondition_CheckedChanged(object sender, System.EventArgs e) {
			InitialConditionsChange();
		}
		public void InitialConditionsChange() {
		}
		private void UpdateOptimizationMethod() {
			// On Unix both tabs stay in place and only their controls are enabled or disabled.
			// Otherwise the tab pages themselves are added or removed, and the Contains checks
			// stop a page from being added twice.
			if (LinuxHelper.IsUnix) {
				if (fedorovWynnOptimization.Checked==true) {
					foreach(Control c in tabOptimisationFedorov.Controls) {
						c.Enabled = true; 
					}
				}else {
					foreach(Control c in tabOptimisationFedorov.Controls) {
						c.Enabled = false; 
					}
				}
				if (optimizationSimplex.Checked==true) {
					foreach(Control c in tabOptimizationSimplex.Controls) {
						c.Enabled = true; 
					}
				}else {
					foreach(Control c in tabOptimizationSimplex.Controls) {
						c.Enabled = false; 
					}
				}
			}else { // Pas unix
				if (fedorovWynnOptimization.Checked==true) {
					if (!tabControlOptimization.TabPages.Contains(tabOptimisationFedorov)) tabControlOptimization.TabPages.Add(tabOptimisationFedorov);
				}
				if (optimizationSimplex.Checked==false) {
					if (tabControlOptimization.TabPages.Contains(tabOptimizationSimplex)) 
						tabControlOptimization.TabPages.Remove(tabOptimizationSimplex);
				}
				if (fedorovWynnOptimization.Checked==false) {
					if (tabControlOptimization.TabPages.Contains(tabOptimisationFedorov)) 
						tabControlOptimization.TabPages.Remove(tabOptimisationFedorov);
				}
				if (optimizationSimplex.Checked==true) {
					if (!tabControlOptimization.TabPages.Contains(tabOptimizationSimplex)) tabControlOptimization.TabPages.Add(tabOptimizationSimplex);
				}

			}
		}
		private void fedorovWynnOptimization_CheckedChanged(object sender, System.EventArgs e) {
			UpdateOptimizationMethod();
		}
		private void optimizationSimplex_CheckedChanged(object sender, System.EventArgs e) {
			UpdateOptimizationMethod();
		}
		/// <summary>
		/// Each inner list holds one window's points. The minimum and maximum of each window are
		/// summed across windows into min[0] and max[0]. With windows {0,1,2} and {4,8}, the
		/// minimum is 0+4=4 and the maximum is 2+8=10.
		/// </summary>
		private void fedorovSamplingWindowPoints_events(object sender) {
			ArrayList al = fedorovSamplingWindowPoints.ToDoubleArray();
			if (al!=null) {
				double[] min = new double[al.Count];
				double[] max = new double[al.Count];
				for(int i=0;i<al.Count;i++) {
					min[i]=double.MaxValue;
					max[i]=double.MinValue;
					ArrayList al2 = (ArrayList) al[i];
					for(int j=0;j<al2.Count;j++) {
						double val = (double) al2[j];
						if (min[i]>val) min[i] = val;
						if (max[i]<val) max[i] = val;
					}
				}
				for(int i=1;i<al.Count;i++) min[0] += min[i];
				for(int i=1;i<al.Count;i++) max[0] += max[i];

				fedorovMinSamplingTime.Text = min[0].ToString();
				fedorovMaxSamplingTime.Text = max[0].ToString();
			}
		}
		private void fedorovMinSamplingTime_TextChanged(object sender, System.EventArgs e) {
			// Only the minimum handler re-enables the window points control.
			fedorovSamplingWindowPoints.Enabled = true;
			fedorovSamplingTimeChange(sender);
			if (fedorovMinSamplingTime.Text=="") return;
			try {
				// The value is parsed only to check it; the result is discarded and an empty box
				// is accepted without a message.
				double f = Convert.ToDouble(fedorovMinSamplingTime.Text);
			}catch(Exception) {
				MessageBox.Show(Localization.incorrectValue,Localization.error,MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				return;
			}
		}
		private void fedorovMaxSamplingTime_TextChanged(object sender, System.EventArgs e) {
			fedorovSamplingTimeChange(sender);
			if (fedorovMaxSamplingTime.Text=="") return;
			try {
				double f = Convert.ToDouble(fedorovMaxSamplingTime.Text);
			}catch(Exception) {
				MessageBox.Show(Localization.incorrectValue,Localization.error,MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				return;
			}
		}

		private void menuEvalBlockDiagMatrix_Click(object sender, System.EventArgs e) {
			// Option 2 asks for a block-diagonal evaluation, and option 1 for the standard one.
			Evaluation(2);
		}

		private void menuEvaluation_Click(object sender, System.EventArgs e) {
			Evaluation(1);
		}
		/// <summary>
		/// Linear search of the library combo by exact Name; returns null if nothing matches.
		/// </summary>
		private Model FindModel(string name) {
			foreach(Model m in comboBoxModelLibrary.Items) {
				if (m.Name == name) return m;
			}
			return null;
		}
		private void Evaluation(int option) {
			// The project is saved first, so the run sees the current form inputs.
			SaveProject();
			EvaluationWindows(execTypes.Evaluation,option);
			
		}

		private void EvaluationLinux(execTypes execType,int option) {
			// Here R is taken from a fixed directory instead of GetRPath.
			String rPath = "/usr/bin/";
			RConsole console = new RConsole(this,execType,option,rPath,projectLocation.Text,projectLocation.Text+outputFileName.Text,null,NumberOfResponses);

			if (radioDifferential.Checked==false) {
				// Query model file
				// Open file 
				

				if (!File.Exists(projectLocation.Text+modelFile.Text)) {
					// Paths here are joined without a separator, so projectLocation.Text must end
					// with one. A missing model file is created with a blank line so the reader
					// below can open it.
					StreamWriter writer = new StreamWriter(projectLocation.Text+modelFile.Text);
					writer.WriteLine("");
					writer.Close();
				}
				StreamReader mod = new StreamReader(projectLocation.Text+modelFile.Text);
				
				StreamWriter finalWrite = new StreamWriter(projectLocation.Text+modelFile.Text+"w");
				ArrayList array = new ArrayList();
				while(true) {
					string line = mod.ReadLine();
					if (line == null) break;
					array.Add(line);
				}
				// W/ out the end of file
				for(int i=0;i<array.Count;i++) {
					string line = (string) array[i];
					// i > Count-4 selects the last three lines: with 10 lines, indices 7, 8 and 9.
					// tf<- and form lines there, written by an earlier run, are dropped so
					// repeated runs do not stack them.
					if (i>array.Count-4 && (line.StartsWith("tf<-") || line.StartsWith("form"))) continue;
					finalWrite.WriteLine(line);
				}
				mod.Close();
				
				finalWrite.WriteLine("tf<-list()");

				// For two responses this builds formA and formB, and the final line becomes
				// "form<-c(formA,formB)" once the trailing comma is cut off.
				string stringFormula = "form<-c(";
				for(int i=0;i<NumberOfResponses;i++) {
					// Response letters follow character codes: 0 gives A, 1 gives B.
					char charForm = Convert.ToChar('A'+i);
					string globalFormAlias = ""+charForm;

					if (customModel!=null) {
						finalWrite.Write("form"+globalFormAlias+"<-"+customModel.Name+"(");
						stringFormula += "form"+globalFormAlias+",";
					}else {
						finalWrite.Write("form"+globalFormAlias+"<-"+comboBoxModelLibrary.Text+"(");
						stringFormula += "form"+globalFormAlias+",";
					}

					bool isFirst = true;
					// Each control named "vectorvar<name>" becomes the argument name=value. N and
					// tau use the raw vector text, and the others use ToRString.
					foreach(Control currC in this.groupBoxVariablesAnalytic.Controls) {
						if (currC.Name.StartsWith("vectorvar")) {
							if (!isFirst) finalWrite.Write(", ");
							d1vector dd = currC as d1vector;
							if (currC.Name.Substring("vectorvar".Length)=="N" || currC.Name.Substring("vectorvar".Length)=="tau") finalWrite.Write(currC.Name.Substring("vectorvar".Length)+"="+dd.Vector.Text);
							else finalWrite.Write(currC.Name.Substring("vectorvar".Length)+"="+dd.ToRString());
							isFirst=false;
						}
					}
					// form takes element [[1]] of the model call's result, and tf below takes
					// element [[2]].
					finalWrite.WriteLine(")[[1]]");

					if (customModel!=null) {
						finalWrite.Write("tf[["+(i+1)+"]]<-"+customModel.Name+"(");
					}else {
						// For library models, response 1 calls the selected model. Later responses
						// call the selected PD model with formA as the first argument, for example
						// "tf[[2]]<-pdModel(formA, N=...)".
						if (i==0) finalWrite.Write("tf[["+(i+1)+"]]<-"+comboBoxModelLibrary.Text+"(");
						else finalWrite.Write("tf[["+(i+1)+"]]<-"+comboBoxAnalyticModelsReelPD.Text+"(formA");
					}
					// After formA the first variable needs its comma too.
					isFirst = (customModel!=null || i==0);
					foreach(Control currC in this.groupBoxVariablesAnalytic.Controls) {
						if (currC.Name.StartsWith("vectorvar")) {
							if (!isFirst) finalWrite.Write(", ");
							d1vector dd = currC as d1vector;
							if (currC.Name.Substring("vectorvar".Length)=="N" || currC.Name.Substring("vectorvar".Length)=="tau") finalWrite.Write(currC.Name.Substring("vectorvar".Length)+"="+dd.Vector.Text);
							else finalWrite.Write(currC.Name.Substring("vectorvar".Length)+"="+dd.ToRString());
							isFirst=false;
						}
					}
					finalWrite.WriteLine(")[[2]]");
				}
				finalWrite.WriteLine(stringFormula.Substring(0,stringFormula.Length-1)+")");
				finalWrite.Close();
				// R reads the model file itself, so the rewritten copy replaces it.
				File.Copy(projectLocation.Text+modelFile.Text+"w", projectLocation.Text+modelFile.Text, true);
			}
			// Both kinds of model show the console and run it on a separate thread.
			console.Show();
			// Run executes on a worker thread while the console window stays on the UI thread.
			Thread thread = new Thread(new ThreadStart(console.Run));
			thread.Start();
		}
		string NumberOnly(string s) {
			string ret="";
			for(int i=0;i<s.Length;i++) {
				// Keeps characters from '0' through ':' in character-code order, which means
				// digits and the colon.
				if (s[i]>='0' && s[i]<=':') ret+=s[i];
			}
			return ret;
		}

		/// <summary>
		/// Looks for Software\R-core\R in the current-user hive, then in the local-machine hive. It
		/// returns the InstallPath of the highest-numbered version subkey, or an empty string when
		/// neither hive has the key.
		/// </summary>
		string GetRPath() {
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
			if (key != null) {
				Microsoft.Win32.RegistryKey keyKey = key.OpenSubKey("Software\\R-core\\R");
				if (keyKey == null) {
					key = Microsoft.Win32.Registry.LocalMachine;
					if (key != null) {
						keyKey= key.OpenSubKey("Software\\R-core\\R");
					}
				}
				if (keyKey !=null) {
					string rPath=null;
					if (rPath==null) {
						// Detect latest version
						string[] subKeys = keyKey.GetSubKeyNames();
						string keyName = "";
						ulong bestKeyValue=0;
						foreach(string s in subKeys) {
							// Each dot becomes "0000" before non-digits are stripped, giving a
							// comparable number. "3.6.1" becomes 30000600001 and "4.1.0" becomes
							// 40000100000, so 4.1.0 is chosen.
							string key2 = NumberOnly(s.Replace(".","0000"));
							ulong val = Convert.ToUInt64(key2);
							if (val>bestKeyValue) {
								keyName = s;
								bestKeyValue = val;
								// The version key is opened under whichever hive held the R key,
								// and keyKey is reused for it.
								keyKey = key.OpenSubKey("Software\\R-core\\R\\"+s);
								if (keyKey!=null) {
									rPath = (string) keyKey.GetValue("InstallPath");
									keyKey.Close();
								}
							}
						}
						// With no subkeys, rPath stays null and null is returned instead of the
						// empty string below.
						return rPath;
					}

				}
			}
			return "";
		}
	}
}
