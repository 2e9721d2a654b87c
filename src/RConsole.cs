/*
 * Keeps per-response graph settings and checks whether a file is locked for the main form. It also
 * defines a console window that runs R. The console's Run writes the R script PFIM3.0.r into the
 * project folder, then starts R on it with all streams redirected. It shows the output, reports
 * stderr lines that the warning filter does not drop, enables the graph button when the plot file
 * exists, and deletes the generated files. Run keeps the main form disabled until the end and
 * sends control changes through Safe and Invoke onto the window's thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Resources;
using System.Runtime.InteropServices;
using System.IO;


namespace PFIM
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Written into the header line of the generated R script.
        /// </summary>
        public static string version = "3.1";

		/// <summary>
		/// Restores the eight saved settings for the selected response in the order graphChanged
		/// stores them; a response with nothing saved gets empty titles, NULL bounds and linear
		/// axes.
		/// </summary>
		private void comboBoxGraphResponse_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listeGraph[comboBoxGraphResponse.Text] != null)
			{			
				object [] arr = listeGraph[comboBoxGraphResponse.Text] as object[];
				
				textBoxXAxisTitle.Text =(string)arr[0];
				graphXFrom.Text =(string)arr[1];
				graphXTo.Text =(string)arr[2];
				checkBoxLogX.Checked =(bool)arr[3];
				textBoxYAxisTitle.Text =(string)arr[4];
				
				graphYFrom.Text =(string)arr[5];
				graphYTo.Text =(string)arr[6];
				checkBoxLogY.Checked =(bool)arr[7];
		
			}
			else
			{
				textBoxXAxisTitle.Text ="";
				graphXFrom.Text ="NULL";
				graphXTo.Text ="NULL";
				checkBoxLogX.Checked =false;
				textBoxYAxisTitle.Text ="";
				
				graphYFrom.Text ="NULL";
				graphYTo.Text ="NULL";
				checkBoxLogY.Checked =false;
				
			}
		}

		private void graphChanged(object sender, System.EventArgs e)
		{
			
			// Stores all eight settings on any change, keyed by the response name: indexes 0 to 3
			// are the X axis and 4 to 7 the Y axis, matching the reader above.
			listeGraph[comboBoxGraphResponse.Text ] = new object [] {  textBoxXAxisTitle.Text,
																		  graphXFrom.Text,
																		  graphXTo.Text,
																		  checkBoxLogX.Checked,
																		  textBoxYAxisTitle.Text,
																		  graphYFrom.Text,
																		  graphYTo.Text,
																		  checkBoxLogY.Checked};
		}

        /// <summary>
        /// Returns true when the file is read-only or cannot be opened for exclusive reading, and
        /// false when it is absent or opens freely.
        /// </summary>
        public bool alreadyOpened(string file)
        {

            if (!File.Exists(file))
            {
                return false;
            }

            if ((File.GetAttributes(file) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
            {
                try
                {
                    // FileShare.None makes the open fail with an IOException while another process
                    // holds the file, which counts as already open; exception types other than
                    // IOException reach the caller.
                    using (FileStream f = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read, FileShare.None))
                    {
                        try
                        {
                            // An empty file returns -1 here instead of throwing, so it counts as
                            // not opened.
                            f.ReadByte();
                        }
                        catch (IOException e)
                        {
                            return true;
                        }
                        finally
                        {
                            f.Close();
                        }
                    }
                }
                catch (IOException e)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }
	
	}

	public class RConsole : System.Windows.Forms.Form
	{
		/// <summary>
		/// Program names started on Unix to show the output file and the graph.
		/// </summary>
		public static string LinuxTextEditor = "leafpad";
		public static string LinuxGraphicEditor = "gthumb";
		 
		private System.Windows.Forms.Button buttonClose;
		/// <summary>
		/// path is the R install folder and sourcePath the project folder; sourcePath must end with
		/// a separator because file names are appended to it directly.
		/// </summary>
		public string path;
        private System.Windows.Forms.Button buttonShowGraph;
        public string sourcePath;
        private string outputFile;
        public execTypes execType;
        private Button buttonViewOutput;
        private ListBox listResults;
        private RichTextBox result;
        private Form1 form;
        /// <summary>
        /// Five values placed, through their ToString, into the create_formED call of the script
        /// when the array is not null.
        /// </summary>
        private Object[] ode;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private delegate void SafeCallback(object[] param);
		/// <summary>
		/// option is written as option&lt;- and picks the op1 or op2 R files; numberOfResponse
		/// picks the PD library, and below 1 neither is sourced.
		/// </summary>
		private Int32 option = 0;
		private Int32 numberOfResponse = 1;
        /// <summary>
        /// Last viewer started by the graph or output button, ended by the Close button.
        /// </summary>
        private System.Diagnostics.Process p = null;

		
		/// <summary>
		/// Only stores the arguments and builds the controls; nothing runs until Run is called.
		/// </summary>
		public RConsole(Form1 form,execTypes e, Int32 option, string prg,string src,string outputFile,Object [] ode,Int32 numberOfResponse)
		{
			this.outputFile = outputFile;
			this.numberOfResponse=numberOfResponse;
			this.form = form;
			path = prg;
			sourcePath = src;
			execType = e;
			this.ode = ode;
			this.option=option;

			if (e == execTypes.Optimization)
				this.Text = "Optimization running...";
			else
				this.Text = "Evaluation running...";

			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RConsole));
            this.result = new System.Windows.Forms.RichTextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonShowGraph = new System.Windows.Forms.Button();
            this.buttonViewOutput = new System.Windows.Forms.Button();
            this.listResults = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // result
            // 
            this.result.Location = new System.Drawing.Point(8, 8);
            this.result.Name = "result";
            this.result.Size = new System.Drawing.Size(664, 56);
            this.result.TabIndex = 0;
            this.result.Text = "";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(576, 296);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(96, 24);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonShowGraph
            // 
            this.buttonShowGraph.Enabled = false;
            this.buttonShowGraph.Location = new System.Drawing.Point(464, 296);
            this.buttonShowGraph.Name = "buttonShowGraph";
            this.buttonShowGraph.Size = new System.Drawing.Size(104, 24);
            this.buttonShowGraph.TabIndex = 2;
            this.buttonShowGraph.Text = "Show graph";
            this.buttonShowGraph.Click += new System.EventHandler(this.buttonShowGraph_Click);
            // 
            // buttonViewOutput
            // 
            this.buttonViewOutput.Location = new System.Drawing.Point(352, 296);
            this.buttonViewOutput.Name = "buttonViewOutput";
            this.buttonViewOutput.Size = new System.Drawing.Size(104, 24);
            this.buttonViewOutput.TabIndex = 3;
            this.buttonViewOutput.Text = "View output file";
            this.buttonViewOutput.Click += new System.EventHandler(this.buttonViewOutput_Click);
            // 
            // listResults
            // 
            this.listResults.Location = new System.Drawing.Point(8, 72);
            this.listResults.Name = "listResults";
            this.listResults.Size = new System.Drawing.Size(664, 212);
            this.listResults.TabIndex = 4;
            // 
            // RConsole
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(680, 326);
            this.Controls.Add(this.listResults);
            this.Controls.Add(this.buttonViewOutput);
            this.Controls.Add(this.buttonShowGraph);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.result);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RConsole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Running...";
            this.Resize += new System.EventHandler(this.RConsole_Resize);
            this.ResumeLayout(false);

		}
		#endregion

		
		
		
		public void Run()
		{			
			string fileprg = "";
			string filemodel = "";

			
			
			string current="";
			// Disables the main form for the whole run; the final Safe calls re-enable it even
			// after a failure, because they sit outside both try blocks.
			Object [] tmp = new Object[2];tmp[0] =0;tmp[1] =false;Safe(tmp);
			// Runs the resize on the window's thread, which also picks which output control is
			// visible.
			Invoke(new EventHandler(RConsole_Resize), new object[] { null, EventArgs.Empty });

			tmp = new Object[1];tmp[0] =2;Safe(tmp);
			tmp = new Object[1];tmp[0] =3;Safe(tmp);

			
			try
			{
				// The executable's folder is found by removing "PFIM.exe" from its full path, so
				// the file must keep that name; the Program and libraryofmodels folders are looked
				// up under it.
				current = System.Reflection.Assembly.GetExecutingAssembly().Location;
				current = current.Replace("PFIM.exe","");
				// Copying libraries 
				
				Console.WriteLine("exe path : " + current);
				
				if (LinuxHelper.IsUnix)
				{
				}
				else
				{
					// On Windows the library is copied next to the script for R and deleted again
					// once R exits.
					File.Copy(current+"Program/libFED.dll",sourcePath+"/libFED.dll",true);
				}

				if (execType == execTypes.Optimization)
					PrepareSourceOptimization();
				else
					PrepareSource();


				

				//*********** Cleaning
				fileprg = sourcePath +"Rplots.ps";
				// Old ps and jpeg plots are removed first so that a plot from an earlier run in
				// those formats is not taken for this run's output; File.Delete does nothing when
				// the file is absent.
				File.Delete(fileprg);
				fileprg = sourcePath +"Rplots.jpeg";
				Console.WriteLine("TODEL : " + fileprg);
				File.Delete(fileprg);
				


				ProcessStartInfo start = new ProcessStartInfo();
				start.CreateNoWindow = true;
				start.WindowStyle = ProcessWindowStyle.Maximized;

				start.UseShellExecute = false;
				// The script is passed with -f on both systems, quoted because the project folder
				// may hold spaces; no shell is involved with UseShellExecute false, so an input
				// redirection would not be applied.
				start.Arguments = "--vanilla -f \""+sourcePath +"PFIM3.0.r\"";


                // On Unix path is a prefix to R; on Windows an empty path starts the bare name R,
                // and otherwise, for example, C:\R gives C:\R\bin\R.exe.
                if (LinuxHelper.IsUnix) start.FileName = path + "R";
                else
                    if (path=="")
                        start.FileName = path + "R";
                    else
                        start.FileName = path + "\\bin\\R.exe";
                

				
				// These redirections need UseShellExecute false, set above.
				start.RedirectStandardError = true;
				start.RedirectStandardInput = true;
				start.RedirectStandardOutput = true;
                Console.WriteLine("Start : " + start.FileName);
				Process s = System.Diagnostics.Process.Start(start);
				// stderr is read on its own task while stdout is read here, so neither pipe can
				// fill and stall R; the wait comes once both are read.
				System.Threading.Tasks.Task<string> errorRead = s.StandardError.ReadToEndAsync();
				// ReadToEnd returns only when R closes its output, so this call blocks for nearly
				// the whole run.
				string execresult = s.StandardOutput.ReadToEnd();
				s.WaitForExit();
                // Unix output goes line by line into the list box and Windows output goes as one
                // text into the rich box, matching the control that the resize handler shows.
                if (LinuxHelper.IsUnix)
                {
                    tmp = new Object[2]; tmp[0] = 5; tmp[1] = execresult.Split('\n'); Safe(tmp);
                }
                else
                {
                    tmp = new Object[2]; tmp[0] = 4; tmp[1] = execresult; Safe(tmp);
                }
				
				string error = errorRead.Result;
				s.Close();

				if (!LinuxHelper.IsUnix)
					File.Delete(sourcePath + "libFED.dll");
                
                if (LinuxHelper.IsUnix)
                {
                    try
                    {
                        // Moves the plot from the executable's folder into the project folder; if
                        // the plot is absent, only a warning is logged and the graph button stays
                        // disabled.
                        File.Move(current + "Rplots." + form.GraphFormatExtension(), sourcePath + "Rplots." + form.GraphFormatExtension());
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine("Warning : " + exc.Message);
                    }
                }

                // The graph button is enabled only when a plot in the chosen format is in the
                // project folder.
                tmp = new Object[2]; tmp[0] = 6; tmp[1] = File.Exists(sourcePath +"Rplots."+form.GraphFormatExtension()); Safe(tmp);

                if (error != "")
                {

                    string[] otherErrors = error.Split('\n');

                    string errorShow = "";

                    foreach (string line in otherErrors)
                    {
                        // Lines matching known warning texts are dropped, and the dialog appears
                        // only if more than five characters remain: "Warning
                        // messages:\nwarnings()\n" leaves just "\n", so no dialog.
                        if ( !line.Contains("Warning messages:") && !line.Contains("warnings()") && !line.Contains("Singular matrix") && !line.Contains("In return(formED,") && !line.Contains("In return(prots,"))
                           errorShow += line + "\n";
                    }
                    if (errorShow.Length > 5)
                        MessageBox.Show(errorShow, Localization.error,MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
                }
			

                
			}
			catch (Exception e)
			{
				// Any failure above, such as R not starting, is shown, and the method still goes
				// on to cleanup.
				MessageBox.Show(e.Message,"R console error");
				Console.WriteLine(e.Message);
			}

			try
			{
				//******* Cleaning
				fileprg = sourcePath +"PFIM3.0.r";
				// Deletes the generated script and model file; errors here are ignored so the
				// window still finishes.
				File.Delete(fileprg);
				filemodel = sourcePath +"model.rw";
				File.Delete(filemodel);


			}
			catch(Exception )
			{}

			
			
			tmp = new Object[2];tmp[0] =1;tmp[1] ="Output";Safe(tmp);
			tmp = new Object[2];tmp[0] =0;tmp[1] =true;Safe(tmp);
			

		}

		/// <summary>
		/// Optimization and evaluation share one script; the run&lt;- line written by PrepareSource
		/// tells them apart.
		/// </summary>
		private void PrepareSourceOptimization()
		{
			PrepareSource();
		}



    
		private void PrepareSource()
		{
            string current = System.Reflection.Assembly.GetExecutingAssembly().Location;
			current = current.Replace("PFIM.exe","");


			// Backslashes are doubled so they survive inside R string literals.
			String current2= current.Replace("\\","\\\\");
			String sourcePath2= sourcePath.Replace("\\","\\\\");
														  										  
			Console.WriteLine("Create : " + sourcePath + "PFIM3.0.r");
			// The script is overwritten on each run and written as ISO-8859-1.
			using(StreamWriter sw = new StreamWriter(sourcePath + "PFIM3.0.r",false,System.Text.Encoding.GetEncoding("iso-8859-1")))
			{
				sw.WriteLine("#PFIM Interface "+Form1.version+ " Multiple responses");
 				sw.WriteLine("#March 2011");
                sw.WriteLine("#Copyright © PFIM " + Form1.version + " – Alice Martin, Bruno Petit, Chloe Durand, David Moreau, Elise Laurent, Fabien Simon and Gaelle Michel - Example University – Example Institute.");
                sw.WriteLine("#-----------------------------------------------------------------------------------");
                sw.WriteLine("under.unix<-!(version$os=='Microsoft Windows' ||");
                sw.WriteLine("version$os=='Win32' || version$os=='mingw32')");
                sw.WriteLine("dirsep<-ifelse(under.unix,\"/\",\"\\\\\")");
                sw.WriteLine("library(nlme)"); 
                sw.WriteLine("library(odesolve)"); 
                sw.WriteLine("options(expressions=1000)"); 
                sw.WriteLine("library(numDeriv)");  
                sw.WriteLine("subjects<-NULL");

                // Drops the trailing separator: C:\proj\ doubles to C:\\proj\\, whose last two
                // characters are removed, giving C:\\proj, while /home/proj/ loses one character;
                // an empty sourcePath makes Substring throw.
                if (sourcePath2.Substring(0,sourcePath2.Length-1).EndsWith("\\"))
                    sw.WriteLine("directory<-\""+sourcePath2.Substring(0,sourcePath2.Length-2)+ "\"");
                else
                    sw.WriteLine("directory<-\"" + sourcePath2.Substring(0, sourcePath2.Length - 1) + "\"");

                sw.WriteLine("directory.program<-\"" + current2 + "Program" + "\"");

                sw.WriteLine("source(\"" + current2 + "libraryofmodels/LibraryPK.r\") ");
                // More than one response uses the PKPD design library, and exactly one uses the PD
                // design library.
                if (numberOfResponse > 1) sw.WriteLine("source(\"" + current2 + "libraryofmodels/LibraryPD_PKPDdesign.r\") "); 
                if (numberOfResponse == 1) sw.WriteLine("source(\"" + current2 + "libraryofmodels/LibraryPD_PDdesign.r\") ");

                if (execType == execTypes.Evaluation)
                    sw.WriteLine("run<-\"EVAL\""); //EVAL
                else
                    sw.WriteLine("run<-\"OPT\""); //OPT
            
                sw.WriteLine("option<-" +option.ToString());

				// With ODE values, the script first calls create_formED to build a model named
				// model in the project folder.
				if (ode != null)
				{
                    sw.WriteLine("source(\"" + current2 + "libraryofmodels/CreateModel_PKPDdesign.r\") "); 
					sw.WriteLine( "create_formED("+ode[0]+"," +ode[1]+",nameFolder=directory,dose="+ode[2]+",tau="+ode[3]+",TInf="+ode[4]+",nameFile=\"model\",dirsep=dirsep) ");
				}
				
                // PFIM() reads stdin.pfim from the project folder and then the file named by
                // file.model; file.model, modelform and algo.option are not set in this script, so
                // they come from those sourced files.
                sw.WriteLine("PFIM<-function(model.file=\"stdin.pfim\") {\t\t      ");
                sw.WriteLine("   under.unix<-!(version$os=='Microsoft Windows' ||");
                sw.WriteLine("      version$os=='Win32' || version$os=='mingw32')");
                sw.WriteLine("   dirsep<-ifelse(under.unix,\"/\",\"\\\\\")");
                sw.WriteLine("   cat(\"Directory for PFIM3.1 programs:\",directory.program,\"\\n\")");
                sw.WriteLine("   cat(\"Directory for project:\",directory,\"\\n\")");
                sw.WriteLine("   source(paste(directory,dirsep,model.file,sep=\"\"))");
                sw.WriteLine("   source(paste(directory,dirsep,file.model,sep=\"\"))");
				
				// For evaluation, option 2 selects the op2 files and anything else op1; for
				// optimization, option 1 selects op1 and anything else op2, so option 0 gives op1
				// when evaluating and op2 when optimizing.
				sw.WriteLine("     if (run==\"EVAL\"){");
				sw.WriteLine("        source(paste(directory,file.model,sep=dirsep))");
				sw.WriteLine("        if (modelform==\"DE\")  ");
				sw.WriteLine("        {");
				sw.WriteLine("          if(option==2)");
				sw.WriteLine("          {");
				sw.WriteLine("           source(paste(directory.program,dirsep,\"EQPfim3.0op2.simu.r\",sep=\"\"))");
                sw.WriteLine("           out()");
				sw.WriteLine("           }");
				sw.WriteLine("           else");
				sw.WriteLine("           {");
				sw.WriteLine("            source(paste(directory.program,dirsep,\"EQPfim3.0op1.simu.r\",sep=\"\"))");
                sw.WriteLine("           out()");
				sw.WriteLine("           }");
				sw.WriteLine("        }");
				sw.WriteLine("        else ");
				sw.WriteLine("        {");
				sw.WriteLine("          if(option==2)");
				sw.WriteLine("          { ");
				sw.WriteLine("            source(paste(directory.program,dirsep,\"Pfim3.0op2.simu.r\",sep=\"\"))");
                sw.WriteLine("            out()");
				sw.WriteLine("          }");
				sw.WriteLine("          else ");
				sw.WriteLine("          {");
				sw.WriteLine("            source(paste(directory.program,dirsep,\"Pfim3.0op1.simu.r\",sep=\"\"))");
                sw.WriteLine("            out()  }");
				sw.WriteLine("          }");
				sw.WriteLine("     } else ");
				sw.WriteLine("     {");
				// FW runs the Fedorov algorithm alone; otherwise the optimization file is sourced,
				// and the simplex runs only when algo.option is SIMP, else an error message is
				// printed.
				sw.WriteLine("        if (algo.option==\"FW\") {");
				sw.WriteLine("            source(paste(directory.program,dirsep,\"algofedorov.simu.r\",sep=\"\"))");
				sw.WriteLine("            out.fedorov(modelfile=model.file,directory=directory,");
				sw.WriteLine("               directory.program=directory.program)");
				sw.WriteLine("        } ");
				sw.WriteLine("        else ");
				sw.WriteLine("        {");
				sw.WriteLine("            if (modelform==\"DE\") ");
				sw.WriteLine("            { ");
				sw.WriteLine("              if (option==1)");
				sw.WriteLine("              source(paste(directory.program,dirsep,\"EQPfimOPT3.0op1.simu.r\",sep=\"\"))");
				sw.WriteLine("              else");
				sw.WriteLine("              source(paste(directory.program,dirsep,\"EQPfimOPT3.0op2.simu.r\",sep=\"\"))  ");
				sw.WriteLine("            } ");
				sw.WriteLine("            else  ");
				sw.WriteLine("            {");
				sw.WriteLine("              if (option==1)");
				sw.WriteLine("              source(paste(directory.program,dirsep,\"PfimOPT3.0op1.simu.r\",sep=\"\"))");
				sw.WriteLine("              else");
				sw.WriteLine("              source(paste(directory.program,dirsep,\"PfimOPT3.0op2.simu.r\",sep=\"\"))");
				sw.WriteLine("            }");
				sw.WriteLine("              ");
				sw.WriteLine("            if (algo.option==\"SIMP\")");
				sw.WriteLine("            {");
                sw.WriteLine("               source(paste(directory,file.model,sep=dirsep))");
                sw.WriteLine("               source(paste(directory.program,dirsep,\"algosimplex.simu.r\",sep=\"\"))");
				sw.WriteLine("               x<-out.simplex()");
				sw.WriteLine("\t\t           print(x)");
				sw.WriteLine("            } ");
				sw.WriteLine("            else ");
				sw.WriteLine("\t       cat(\"Error in the specification of the optimisation algorithm.\",\"\\n\")");
				sw.WriteLine("        }");
				sw.WriteLine("     }");
				sw.WriteLine("}");
				// Ends by calling PFIM(), so running R on the file does the whole job.
				sw.WriteLine("PFIM() ");
                sw.WriteLine("");
                
				sw.Close();
			}

		}

		/// <summary>
		/// Kill throws if the viewer has already exited; that is ignored and the window closes
		/// either way.
		/// </summary>
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (p != null)
                    p.Kill();
			}
			catch (Exception exit) 
			{
				p = null;
			}

			Close();
			p = null;
		}

		/// <summary>
		/// Unix shows the list box and Windows the rich box, each filling the window less margins
		/// of 24 and 90 pixels.
		/// </summary>
		private void RConsole_Resize(object sender, System.EventArgs e)
		{	
			
			if (LinuxHelper.IsUnix)
			{
				listResults.SetBounds(8,20,this.Width -24 ,this.Height -90);
				
				listResults.Visible= true;
				result.Visible=false;

			}
			else
			{
				SetBoundsSafe(8,20,this.Width -24 ,this.Height -90);	
			}
		}

		private delegate void SetBoundsSafeCallback(int x,int y , int width , int height);
		public  void SetBoundsSafe(int x,int y , int width , int height)
		{
			// Calls from another thread are sent again through Invoke to the window's thread, as
			// Safe does.
			if(result.InvokeRequired)
			{
				SetBoundsSafeCallback d = new SetBoundsSafeCallback(SetBoundsSafe);
				this.Invoke(d, new Object[]{x,y,width,height});
			}
			else
			{
				result.SetBounds(x,y,width,height);
				result.Visible=true;
				listResults.Visible=false;
			}
		}


		/// <summary>
		/// param[0] selects the action: 0 enables the main form, 1 sets the title, 2 invalidates, 3
		/// updates, 4 appends text to the output box, 5 adds lines to the output list and 6
		/// enables the graph button. param[1] carries the value where one is needed.
		/// </summary>
		private void Safe(object[] param)
		{
			// Invoke waits for the window's thread, so updates from Run apply in the order sent;
			// codes outside 0 to 6 do nothing.
			if (this.InvokeRequired)
			{
				SafeCallback d = new SafeCallback(Safe);
				this.Invoke(d, new object[] { param});
			}
			else
			{
				switch((Int32)param[0])
				{
					case 0 :
						form.Enabled = (bool)param[1];
						break;
					case 1:
						this.Text=(string)param[1];
						break;
					case 2:
						this.Invalidate();
						break;
					case 3:
						this.Update();
						break;
					case 4:
						result.Text += (string)param[1];
						break;
					case 5:
						listResults.Items.AddRange((string[])param[1]);
						break;
					case 6:
						buttonShowGraph.Enabled = (bool)param[1];
						break;
				}
			}
		}

		/// <summary>
		/// Opens the plot through the shell; on Windows a jpeg is passed as the argument to the
		/// program named here, and other formats open by the file's own association.
		/// </summary>
		private void buttonShowGraph_Click(object sender, System.EventArgs e)
		{
			ProcessStartInfo start = new ProcessStartInfo();
			start.CreateNoWindow = true;
			start.UseShellExecute = true;
			start.Arguments = "\""+sourcePath +"Rplots."+form.GraphFormatExtension()+"\"";
			if (LinuxHelper.IsUnix)
			{
				start.FileName = LinuxGraphicEditor;
			}
			else
			{
				if (form.GraphFormatExtension() == "jpeg")
					start.FileName = "iexplore.exe";
				else
					start.FileName = sourcePath +"Rplots."+form.GraphFormatExtension(); 
			}

			p = System.Diagnostics.Process.Start(start);
		}

        private void buttonViewOutput_Click(object sender, EventArgs e)
        {
            
			// UseShellExecute false is needed for the redirections set below.
			ProcessStartInfo start = new ProcessStartInfo();
			start.CreateNoWindow = true;
			start.UseShellExecute = false;
			start.Arguments = "\""+outputFile+"\"";
			if (LinuxHelper.IsUnix)
				start.FileName = LinuxTextEditor;
			else
				start.FileName = "notepad.exe";
	

			start.RedirectStandardError = true;
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			// Kept in p so that Close can end the editor; the wait below blocks the window's
			// thread, so the console does not respond while the editor is open.
			this.p=System.Diagnostics.Process.Start(start);

			// Wait until the editor is closed
            p.WaitForExit();
        }
         
  


	}

}
