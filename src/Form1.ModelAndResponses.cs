/*
 * Event handlers of the main form for starting and saving a project, choosing between library and
 * user-defined models, writing R model templates, rebuilding the model parameter grid, and keeping
 * per-response settings. Paths are built by plain string concatenation of projectLocation.Text,
 * which carries a trailing separator, and a file name. Per-response values are kept in hashtables
 * keyed by the selected combo text ("Response 1", "Response 2", …). Each selection handler loads
 * the fields from the key, and each change callback writes them back under it.
 * ModelNumberOfResponses_TextChanged rebuilds the response selectors and ends in OnModelChange,
 * which picks which parameter lists to fill.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GlacialComponents.Controls;

namespace PFIM
{
  /// <summary>
  /// Description résumée de Form1.
  /// </summary>
  public partial class Form1 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Only an OK from the folder dialog changes anything. The default project under exePath is
    /// loaded first, and the location, name, menus and title are set after that call, so they take
    /// effect after whatever it loads.
    /// </summary>
    private void menuNewProject_Click(object sender, System.EventArgs e)
    {
      FolderBrowserDialog dlg = new FolderBrowserDialog();
      dlg.Description = "Select the directory that you want to use for the project.";
      DialogResult result = dlg.ShowDialog();
      if (result == DialogResult.OK)
      {
        Open(exePath + "default/default.r");
        projectLocation.Text = dlg.SelectedPath ;
        // The separator is appended because later paths are formed as projectLocation.Text + name,
        // e.g. "C:\proj" + "\\" + "stdin.pfim" gives "C:\proj\stdin.pfim".
        if (LinuxHelper.IsUnix) projectLocation.Text += "/"; else projectLocation.Text += "\\";
        projectName.Text = "My project";
        menuSave.Enabled = true;
        menuEvaluation.Enabled = true;
        menuOptimization.Enabled = true;
        mainTab.Enabled = true;
        menuItemSaveProjectAs.Enabled = true;
        // Makes relative file names resolve inside the chosen project folder.
        Directory.SetCurrentDirectory(projectLocation.Text);
        nouveauProjet = true;

        Text = "PFIM Interface " + version + " - " + projectName.Text;
		
        // A new project starts without the ODE editing tab; buttonCreateODESystem_Click and
        // checkBoxNonDiagonalMatrix_CheckedChanged add it back when an ODE model is chosen.
        if (tabModels.TabPages.Contains(tabPageEquaDiffModel))
          tabModels.TabPages.Remove(tabPageEquaDiffModel);
      }
    }

    private void menuItemCompleteFisherMatrix_Click(object sender, System.EventArgs e)
    {
      // Passes option 2 on to EvaluationWindows; the other two menu items pass 1.
      Optimization(2);
    }

    private void menuOptimization_Click(object sender, System.EventArgs e)
    {
      Optimization(1);
    }
    private void menuItemOptiBlockDiagFisher_Click(object sender, System.EventArgs e)
    {
      Optimization(1);
    }
    
    /// <summary>
    /// The project is saved before the evaluation window opens, and the option value is passed
    /// through unchanged.
    /// </summary>
    private void Optimization(int option)
    {
      SaveProject();
      EvaluationWindows(execTypes.Optimization,option);
    }

    private void radioButtonSeveralEquationYes_CheckedChanged(object sender, System.EventArgs e)
    {
    }

    private void radioButtonSeveralEquationNo_CheckedChanged(object sender, System.EventArgs e)
    {
    }
    /// <summary>
    /// Recursively copies Src into Dst, overwriting existing files. Dst must be non-empty, since
    /// its last character is read first; a separator is added if missing. For example, "a/x.txt"
    /// goes to "b/x.txt", and "a/sub" is copied by a recursive call to "b/sub".
    /// </summary>
    public static void CopyDirectory(string Src, string Dst)
    {
      if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
        Dst += Path.DirectorySeparatorChar;
      if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
      // GetFileSystemEntries returns files and directories together, so Directory.Exists decides
      // for each entry whether to recurse or copy.
      string[] Files = Directory.GetFileSystemEntries(Src);
      foreach (string Element in Files)
      {
        // Sous-répertoires
        if (Directory.Exists(Element))
          CopyDirectory(Element, Dst + Path.GetFileName(Element));
        else
          // Fichiers du répertoire
          File.Copy(Element, Dst + Path.GetFileName(Element), true);
      }
    }

    /// <summary>
    /// Saves into the current folder first, then copies stdin.pfim and the model file to the chosen
    /// folder. The location is switched only after the copies, because their source paths are built
    /// from the old location.
    /// </summary>
    private void menuItemSaveProjectAs_Click(object sender, System.EventArgs e)
    {
      FolderBrowserDialog dlg = new FolderBrowserDialog();
      dlg.Description = "Select the directory that you want to use for the project.";
      DialogResult result = dlg.ShowDialog();
      if (result == DialogResult.OK)
      {
        SaveProject();

        // Only stdin.pfim and the model file are carried to the new folder, and each only if it exists.
        if (System.IO.File.Exists(projectLocation.Text+"stdin.pfim"))
          System.IO.File.Copy(projectLocation.Text+"stdin.pfim", Path.Combine(dlg.SelectedPath, "stdin.pfim"), true);
        if (System.IO.File.Exists(projectLocation.Text+modelFile.Text))
          System.IO.File.Copy(projectLocation.Text+modelFile.Text, Path.Combine(dlg.SelectedPath, modelFile.Text), true);

        projectLocation.Text=dlg.SelectedPath + "/";
      }  
    }

    /// <summary>
    /// Runs the handler of comboBoxAnalyticModelsReel again with null arguments so its selection
    /// logic is reapplied after the dose type changes.
    /// </summary>
    private void radioSimpleDose_CheckedChanged(object sender, System.EventArgs e)
    {
      comboBoxAnalyticModelsReel_SelectedIndexChanged(null, null);
    }

    private void radioButtonModelUserDefined_CheckedChanged(object sender, System.EventArgs e)
    {
      // ChangeModelType runs first; the two model name combos are then cleared because a
      // user-defined model is not picked from them.
      ChangeModelType();
      comboBoxAnalyticModelsReel.Text = "";
      comboBoxAnalyticModelsReelPD.Text = "";
    }

    private void radioButtonModelLibrary_CheckedChanged(object sender, System.EventArgs e)
    {
      ChangeModelType();
      panelLibrary.Visible = radioButtonModelLibrary.Checked;
    }

    /// <summary>
    /// Hides every model-specific control, then shows the set that belongs to the checked choice.
    /// The library choice drops customModel and deletes the project's model file. File.Delete
    /// raises no error if that file is absent. The user-defined choice shows the create and edit
    /// buttons and calls ReinitModel.
    /// </summary>
    private void ChangeModelType()
    {
      radioSteadyState.Visible = false;
      radioMultipleDoses.Visible = false;
      radioSimpleDose.Visible = false;
      buttonEditModel.Visible = false;
      comboBoxAnalyticModelsReel.Visible = false;
      buttonCreateAnalyticalModel.Visible = false;
      buttonCreateODESystem.Visible = false;
      
      if (radioButtonModelLibrary.Checked)
      {
        panelModelDose.Visible = true;
        buttonEditModel.Enabled = true;
        comboBoxAnalyticModelsReel.Visible = true;
        customModel = null;
        // With the file gone, the create buttons below find no existing model and write their
        // template without asking.
        System.IO.File.Delete(projectLocation.Text + modelFile.Text);
      }
      else
      {
        buttonCreateAnalyticalModel.Visible = true;
        buttonCreateODESystem.Visible = true;
        buttonEditModel.Visible = true;
        ReinitModel();
      }
    }

    /// <summary>
    /// Writes an R template for an analytic model: three "#$" header lines and an empty function
    /// named myfunc. If a model file already exists, the user is asked first. After writing, it
    /// opens the editor through buttonEditModel_Click, marks the model analytic and removes the ODE
    /// tab.
    /// </summary>
    private void buttonCreateAnalyticalModel_Click(object sender, System.EventArgs e)
    {
      if (System.IO.File.Exists(projectLocation.Text + modelFile.Text))
      {
        DialogResult dr = MessageBox.Show(
          "You already have a model defined, do you want to overwrite it ?",
          "Model file already exist", MessageBoxButtons.YesNo, MessageBoxIcon.None, 
          MessageBoxDefaultButton.Button1);
        // Answering No leaves the existing file and the whole interface as they were.
        if (dr == DialogResult.No) return;
      }
      StreamWriter sw = new StreamWriter(projectLocation.Text + modelFile.Text);
      sw.WriteLine("#$Model definition");
      sw.WriteLine("#$");
      sw.WriteLine("#$");
      sw.WriteLine("myfunc<-function()");
      sw.WriteLine("{");
      sw.WriteLine("");
      sw.WriteLine("}");
      // The writer is closed before buttonEditModel_Click runs, so the template is flushed to disk
      // by then.
      sw.Close();
      buttonEditModel_Click(null, null);
      radioAnalytical.Checked = true;

      tabModels.TabPages.Remove(tabPageEquaDiffModel);
    }

    /// <summary>
    /// Same flow as the analytic template, but writes an R function formED(t,y,p). It holds
    /// placeholder lines for reading p[1], p[2], … and for the derivatives yd1, yd2, …, returned as
    /// list(c(yd1,yd2,...)). It then marks the model differential and makes sure the ODE tab is
    /// shown.
    /// </summary>
    private void buttonCreateODESystem_Click(object sender, System.EventArgs e)
    {
      if (System.IO.File.Exists(projectLocation.Text + modelFile.Text))
      {
        DialogResult dr = MessageBox.Show(
          "You already have a model defined, do you want to overwrite it ?",
          "Model file already exist", MessageBoxButtons.YesNo, MessageBoxIcon.None, 
          MessageBoxDefaultButton.Button1);
        if (dr == DialogResult.No) return;
      }
      StreamWriter sw = new StreamWriter(projectLocation.Text + modelFile.Text);
      sw.WriteLine("#$Model definition ODE");
      sw.WriteLine("#$");
      sw.WriteLine("#$");
      sw.WriteLine("formED<-function(t,y,p)");
      sw.WriteLine("{");
      sw.WriteLine("\t<-p[1]");
      sw.WriteLine("\t<-p[2]");
      sw.WriteLine("\t...");
      sw.WriteLine("\tyd1<-");
      sw.WriteLine("\tyd2<-");
      sw.WriteLine("\t...");
      sw.WriteLine("\tlist(c(yd1,yd2,...))");
      sw.WriteLine("}");
      sw.Close();
      buttonEditModel_Click(null, null);
      radioDifferential.Checked = true;

      // The Contains check keeps the tab from being added a second time.
      if (!tabModels.TabPages.Contains(tabPageEquaDiffModel))
        tabModels.TabPages.Add(tabPageEquaDiffModel);
    }

    /// <summary>
    /// GraphFormatExtension
    /// </summary>
    public string GraphFormatExtension() 
    {
      // Returns "ps" or "jpeg" by radio button, and "pdf" when neither of those two is checked.
      if (radioButtonOutputGS.Checked) return "ps";
      else if (radioButtonOutputJPEG.Checked) return "jpeg";
      else return "pdf";
    }

    private void projectName_TextChanged(object sender, System.EventArgs e)
    {
      // Same title format as in menuNewProject_Click, so renaming the project updates the window
      // caption at once.
      Text = "PFIM Interface " + version + " - " + projectName.Text;
    }


    private void menuAbout_Click(object sender, System.EventArgs e)
    {
      About about = new About();
      about.ShowDialog();
    }

    /// <summary>
    /// Rebuilds the interface for the number of responses typed. One response forces PK only and
    /// shows panel2. More than one shows both model combos and the identical-design box. More than
    /// two disables the library and selects user-defined models. A positive count refills the five
    /// response selectors. Finally OnModelChange refills the parameter lists.
    /// </summary>
    private void ModelNumberOfResponses_TextChanged(object sender, System.EventArgs e)
    {
      
      // Get the number of responses
      // -------------------------------------
      int nb=0;
      try
      {
        // Convert.ToInt32 throws on text such as "" or "abc" and on values beyond the int range.
        // In those cases the handler returns here and nothing changes.
        nb=Convert.ToInt32(ModelNumberOfResponses.Text);
      } catch (Exception){return;}
      // -------------------------------------

      
      // Model possibility
      //----------------------
      comboBoxAnalyticModelsReel.Text = "";
      // Both model name combos are cleared. The callers checkBoxIdenticalDesign_CheckedChanged and
      // checkBoxIdenticalLowerUpperSamplingTimes_CheckedChanged save and restore their texts
      // around this call.
      comboBoxAnalyticModelsReelPD.Text = "";

		checkBoxIdenticalDesign.Visible=false;
      if(!(nb==1))
        {if (!checkBoxIdenticalDesign.Visible) checkBoxIdenticalDesign.Visible = true;}
      else
      {
        // With a single response, the PK and PD labels follow whichever of the two model radio
        // buttons is checked.
        labelPD.Visible = radioButtonPDModelOnly.Checked;
        labelPK.Visible = radioButtonPKModelOnly.Checked ;
        if (checkBoxIdenticalDesign.Visible) checkBoxIdenticalDesign.Visible = false;
      }
            
      if (nb > 1)
      {
        comboBoxAnalyticModelsReelPD.Enabled = true;
        comboBoxAnalyticModelsReelPD.Visible = true;
        comboBoxAnalyticModelsReel.Enabled = true;
        comboBoxAnalyticModelsReel.Visible = true;
        labelPD.Visible = true;
        labelPK.Visible = true;
        groupBoxDoseRegimen.Enabled = true;
        panel2.Visible=false;
        checkBoxIdenticalDesign.Visible = true;
      }
      else
      {
        comboBoxAnalyticModelsReelPD.Enabled = false;
        comboBoxAnalyticModelsReelPD.Visible = false;
        // A single response (or zero or a negative count) can only be a PK model, so PK only is
        // forced here.
        radioButtonPKModelOnly.Checked = true;
        panel2.Visible=true;
      }
      // Example: typing "3" disables the library option and checks user-defined; "2" or less
      // enables the library option again.
      if (nb > 2)
      {
        radioButtonModelLibrary.Enabled = false;
        radioButtonModelUserDefined.Enabled = true;
        radioButtonModelUserDefined.Checked = true;
      }
      else radioButtonModelLibrary.Enabled = true;
      //----------------------



    // Combobox inititae
    if (nb > 0)
    {
      // The selectors are rebuilt from scratch. The per-response hashtables are not cleared, so
      // entries stored under a key above the new count stay in them but can no longer be selected.
      comboBoxGraphResponse.Items.Clear();
      comboBoxDesignResponse.Items.Clear();
      comboBoxModelParameterResponse.Items.Clear();
      comboBoxOptimizationSimplexResponse.Items.Clear();
      comboBoxOptimizationFedorovResponse.Items.Clear();
      // For nb = 3 each selector gets "Response 1", "Response 2", "Response 3".
      for (int i = 0; i < nb; i++)
      {
        string ite = "Response " + (i + 1).ToString();
        comboBoxGraphResponse.Items.Add(ite);
        comboBoxDesignResponse.Items.Add(ite);
        comboBoxModelParameterResponse.Items.Add(ite);
        comboBoxOptimizationSimplexResponse.Items.Add(ite);
        comboBoxOptimizationFedorovResponse.Items.Add(ite);
      }
      
      // Initiate selected item.
      // -------------------------------------
      comboBoxOptimizationFedorovResponse.SelectedText = "Response 1";
      // Each selector starts on "Response 1", so the per-response values are read and stored under
      // that key until the user picks another.
      comboBoxGraphResponse.SelectedIndex = 0;
      comboBoxDesignResponse.SelectedIndex = 0;
      comboBoxModelParameterResponse.SelectedIndex = 0;
      comboBoxOptimizationSimplexResponse.SelectedIndex = 0;
      comboBoxOptimizationFedorovResponse.SelectedIndex = 0;
      comboBoxGraphResponse.Text = "Response 1";
      comboBoxDesignResponse.Text = "Response 1";
      comboBoxModelParameterResponse.Text = "Response 1";
      comboBoxOptimizationSimplexResponse.Text = "Response 1";  
      comboBoxOptimizationFedorovResponse.Text = "Response 1";

      // Graph response
      if (nb < 2)
      {
        // With one response there is only one key, so every selector and the
        // identical-sampling-times box are hidden.
        comboBoxGraphResponse.Visible = false;
        comboBoxDesignResponse.Visible = false;
        comboBoxModelParameterResponse.Visible = false;
        comboBoxOptimizationSimplexResponse.Visible = false;
        comboBoxOptimizationFedorovResponse.Visible = false;
        comboBoxDesignResponse.Visible = false;
        checkBoxIdenticalLowerUpperSamplingTimes.Visible=false;
      }
      else
      {
        // When identical lower and upper sampling times are checked, one setting serves all
        // responses, so the graph selector stays hidden.
        if(checkBoxIdenticalLowerUpperSamplingTimes.Checked == true)
          comboBoxGraphResponse.Visible = false;
        else
          comboBoxGraphResponse.Visible = true;
        
        comboBoxDesignResponse.Visible= true;
        comboBoxModelParameterResponse.Visible = true;
        comboBoxOptimizationSimplexResponse.Visible = true;
        comboBoxOptimizationFedorovResponse.Visible = true;
        comboBoxDesignResponse.Visible = true;
        checkBoxIdenticalLowerUpperSamplingTimes.Visible=true;
      }
    }
      // -------------------------------------


    // Identical design for all responses
    // -------------------------------------
    if (checkBoxIdenticalDesign.Checked)
    {
        // Identical design means only Response 1's values are used. The selectors are hidden, and
        // the four loaders are called directly so the fields show what is stored under "Response
        // 1".
        comboBoxDesignResponse.Visible = false;
      comboBoxOptimizationSimplexResponse.Visible = false;
      comboBoxOptimizationFedorovResponse.Visible = false;
      comboBoxGraphResponse.Visible = false;
      comboBoxDesignResponse.SelectedItem = "Response 1";
			comboBoxOptimizationSimplexResponse_SelectedIndexChanged(null,null);
			comboBoxDesignResponse_SelectedIndexChanged(null,null);
			comboBoxOptimizationFedorovResponse_SelectedIndexChanged(null,null);
			comboBoxGraphResponse_SelectedIndexChanged(null,null);
    }
      // -------------------------------------

      OnModelChange();
    }

    /// <summary>
    /// Rebuilds the model input area. For a library model it first decides whether the ODE tab is
    /// needed. It then captures the values currently typed, removes the generated controls, and
    /// picks the model: the library selection, otherwise customModel. It lays out one label and
    /// vector field per model variable and rebuilds the parameter grid's columns and rows.
    /// </summary>
    private void checkBoxNonDiagonalMatrix_CheckedChanged(object sender, System.EventArgs e)
    {
      // les modeles ODE doivent etre doté de l'onglet d'edition
      if (customModel == null)
      {
        // If either the PK or the PD library model is an ODE model, the model is marked
        // differential and the tab is shown; otherwise the tab is removed.
        if ((FindModel(comboBoxAnalyticModelsReel.Text) != null && FindModel(comboBoxAnalyticModelsReel.Text).ODE) ||
          (FindModel(comboBoxAnalyticModelsReelPD.Text) != null && FindModel(comboBoxAnalyticModelsReelPD.Text).ODE))
        {
          radioDifferential.Checked = true;
          if (!tabModels.TabPages.Contains(tabPageEquaDiffModel))
            tabModels.TabPages.Add(tabPageEquaDiffModel);
        }
        else
          tabModels.TabPages.Remove(tabPageEquaDiffModel);
      }

      // sauve les valeur courante
      Hashtable mean = new Hashtable();
      Hashtable var = new Hashtable();
      Hashtable vector = new Hashtable();

      // Values are captured before the controls go away: mean and variance fields keyed by Tag,
      // vector fields keyed by control Name. The rebuild below can then restore them.
      foreach (Control control in allModelControl)
      {
        if (control.Name.StartsWith("meanParam"))
          mean[control.Tag] = control.Text;
        if (control.Name.StartsWith("varParam"))
          var[control.Tag] = control.Text;
        
        if (control is d1vector)
          vector[control.Name] = (control as d1vector).Vector.Text;
        
        groupBoxParametersAnalytical.Controls.Remove(control);
        groupBoxVariablesAnalytic.Controls.Remove(control);
      }
      // Grid rows are read after the controls, so for the same parameter name the grid's Mean
      // (cell 1) and Variance (cell 2) override the captured field values.
      foreach (GLItem glItem in listViewModelParameters.Items)
      {
        mean[glItem.Text] = glItem.SubItems[1].Text;
        var[glItem.Text] = glItem.SubItems[2].Text;
      }

      Model model = (Model)comboBoxModelLibrary.SelectedItem;
      if (model == null) model = customModel;
      // With neither a library selection nor a custom model, only the capture and removal above
      // take place.
      if (model == null) return;
      // Variable rows start 4 pixels below the mean/variance label and each further row is 23
      // pixels lower.
      int y = labelMeanVarAnalytical.Location.Y +
        labelMeanVarAnalytical.Size.Height + 4;

      if (model.Variables.Count > 0)
        groupBoxVariablesAnalytic.Visible = true;
      else
        groupBoxVariablesAnalytic.Visible = false;
      foreach (Model.Variable variable in model.Variables)
      {
        Label label_1 = new Label();

        label_1.Location = new System.Drawing.Point(16, y + 2);
        label_1.Size = new System.Drawing.Size(50, 24);
        label_1.Text = variable.Name;

        d1vector d1Vector = new d1vector();
        d1Vector.Location = new System.Drawing.Point(67, y);
        // Naming the field "vectorvar" + variable name matches the key captured above, so a
        // variable keeps its typed vector across rebuilds.
        d1Vector.Name = "vectorvar" + variable.Name;
        d1Vector.Size = new System.Drawing.Size(236, 24);
        d1Vector.TabIndex = 0;
        if (vector[d1Vector.Name] != null)
          d1Vector.Vector.Text = (String)vector[d1Vector.Name];

        allModelControl.Add(label_1);
        allModelControl.Add(d1Vector);
        groupBoxVariablesAnalytic.Controls.Add(label_1);
        groupBoxVariablesAnalytic.Controls.Add(d1Vector);
        y += 23;
      }

      listViewModelParameters.Visible = true;
      listViewModelParameters.HeaderVisible = true;
      listViewModelParameters.Columns.Clear();

      if (checkBoxNonDiagonalMatrix.Checked)
      {
        string[] column;
        column = new string[] { "", "Mean", "separator", "Ka", "Ke", "Cl" };

        for (int i = 0; i < column.Length; i++)
        {
          ColumnHeader ch = new ColumnHeader();
          ch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          GLColumn col = new GLColumn();
          col.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.TextBox;
          listViewModelParameters.Columns.Add(col); 
          col.Text = column[i].ToString(); col.Width = 112;
          if (column[i] == "separator")
            col.Width = 10;
        }

        Random r = new Random();
        listViewModelParameters.Items.Clear();
        string[,] mat = new string[10,10];
        for (int k = 0; k < 10; k++)
          for (int j = 0; j < 10; j++)
          {
            mat[k,j] = r.NextDouble().ToString();
            if (k > j)
              mat[k,j] = mat[j,k];
          }
        for (int k = 0; k < column.Length - 3; k++)
        {
          GLItem glItem = new GLItem();

          for (int j = 0; j < column.Length; j++)
          {
            GLSubItem glSubItem = new GLSubItem();
            glSubItem.BackColor = Color.Empty;
            if (j == 0)
              glSubItem.Text = column[k + 3];
            else if (j == 1)
              glSubItem.Text = r.NextDouble().ToString();
            else if (j == 2)
            {
              glSubItem.BackColor = Color.Black;
              glSubItem.Text = "";
            }
            else
            {
              glSubItem.Text = mat[k, j - 3];
              if (k < j - 3)
                glSubItem.BackColor = Color.Gray;
              if (k == j - 3)
                glSubItem.BackColor = Color.LightGreen;
            }
            glItem.SubItems.Add(glSubItem);
          }
          listViewModelParameters.FullRowSelect=false;
          listViewModelParameters.Items.Add(glItem);
        }
      }

      if (!checkBoxNonDiagonalMatrix.Checked)
      {
        string[] column;
        // Diagonal layout: a name column, Mean and Variance, each 112 wide and editable through an
        // embedded text box.
        column = new string[] { "", "Mean", "Variance" };

        for (int i = 0; i < column.Length; i++)
        {
          ColumnHeader ch = new ColumnHeader();
          ch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          GLColumn col = new GLColumn();
          col.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.TextBox;
          listViewModelParameters.Columns.Add(col); 
          col.Text = column[i].ToString(); col.Width = 112;
        }


        listViewModelParameters.Items.Clear();
        foreach (Model.Parameter parameter in model.Parameters)
        {
          // A parameter whose name is already a row is skipped, so each name appears once.
          bool existe = false;
          foreach (GLItem glItem in listViewModelParameters.Items)
          {
            if (glItem.Text == parameter.Name)
              existe = true;
          }

          if (!existe)
          {
            GLItem glItem = new GLItem();
            GLSubItem subItem = new GLSubItem();
            subItem.BackColor = Color.Empty;
            subItem.Text = parameter.Name;
            glItem.SubItems.Add(subItem);
            // Mean comes from the captured value, else element 0 of the listeParameter entry, else
            // "0"; variance likewise uses element 1. A parameter found in neither gets Mean "0"
            // and Variance "0".
            String mv="0";
            if (mean[parameter.Name] != null) 
              mv = (String)mean[parameter.Name];
            else if(listeParameter[parameter.Name] != null)
              mv = (String)((object[])(listeParameter[parameter.Name]))[0];
            subItem = new GLSubItem();
            subItem.BackColor = Color.Empty;
            subItem.Text = mv.ToString();
            glItem.SubItems.Add(subItem);
            String sv="0";
            if (var[parameter.Name] != null) 
              sv = (String)var[parameter.Name];
            else if(listeParameter[parameter.Name] != null)
              sv = (String)((object[])(listeParameter[parameter.Name]))[1];
            subItem = new GLSubItem();
            subItem.BackColor = Color.Empty;
            subItem.Text = sv;
            glItem.SubItems.Add(subItem);
            listViewModelParameters.FullRowSelect=false;
            listViewModelParameters.Items.Add(glItem);
          }
        }

        // With more than one response and a PD model named, the PD model's parameters are
        // appended. If no library item has that name, model stays the one already listed, and all
        // its parameters are skipped as duplicates.
        if (ModelNumberOfResponses.Text != "1" && comboBoxAnalyticModelsReelPD.Text != "")
        {
          foreach (Model item in comboBoxModelLibrary.Items)
          {
            if (item.Name == comboBoxAnalyticModelsReelPD.Text)
            {
              model = item;
              break;
            }
          }
          foreach (Model.Parameter parameter in model.Parameters)
          {
            bool existe = false;
            foreach (GLItem glItem in listViewModelParameters.Items)
            {
              if (glItem.Text == parameter.Name)
                existe = true;
            }

            if (!existe)
            {
              GLItem glItem = new GLItem();
              GLSubItem subItem = new GLSubItem();
              subItem.BackColor = Color.Empty;
              subItem.Text = parameter.Name;
              glItem.SubItems.Add(subItem);
              String mv="0";
              if (mean[parameter.Name] != null) 
                mv = (String)mean[parameter.Name];
              else if(listeParameter[parameter.Name] != null)
                mv = (String)((object[])(listeParameter[parameter.Name]))[0];
              subItem = new GLSubItem();
              subItem.BackColor = Color.Empty;
              subItem.Text = mv.ToString();
              glItem.SubItems.Add(subItem);
              String sv="0";
              if (var[parameter.Name] != null) 
                sv = (String)var[parameter.Name];
              else if(listeParameter[parameter.Name] != null)
                sv = (String)((object[])(listeParameter[parameter.Name]))[1];
              subItem = new GLSubItem();
              subItem.BackColor = Color.Empty;
              subItem.Text = sv;
              glItem.SubItems.Add(subItem);
              
              listViewModelParameters.FullRowSelect=false;
              listViewModelParameters.Items.Add(glItem);
            }
          }
        }
      }
    }

    private void checkBoxSpecificationDoses_CheckedChanged(object sender, System.EventArgs e)
    {
      // The dose panel is shown only while dose specification is checked.
      panelDoses.Visible = checkBoxSpecificationDoses.Checked;
    }

    /// <summary>
    /// PD only: the dose regimen is disabled, the PD combo is shown and enabled, and the PK combo
    /// and dose panel are hidden. The selected text of a hidden combo is cleared before the
    /// parameter lists are refilled.
    /// </summary>
    private void radioButtonPDModelOnly_CheckedChanged(object sender, System.EventArgs e)
    {
      groupBoxDoseRegimen.Enabled = !radioButtonPDModelOnly.Checked;
      comboBoxAnalyticModelsReelPD.Visible = radioButtonPDModelOnly.Checked;
      comboBoxAnalyticModelsReelPD.Enabled = radioButtonPDModelOnly.Checked;
      comboBoxAnalyticModelsReel.Visible = !radioButtonPDModelOnly.Checked;
      panelModelDose.Visible = !radioButtonPDModelOnly.Checked;
      labelPD.Visible = radioButtonPDModelOnly.Checked;
      labelPK.Visible = radioButtonPKModelOnly.Checked;
      if (!comboBoxAnalyticModelsReelPD.Visible) comboBoxAnalyticModelsReelPD.SelectedText = "";
      if (!comboBoxAnalyticModelsReel.Visible) comboBoxAnalyticModelsReel.SelectedText = "";
     
	  OnModelChange();
    }

    private void checkBoxIdenticalDesign_CheckedChanged(object sender, System.EventArgs e)
    {
      // The model names are saved because ModelNumberOfResponses_TextChanged clears both combos,
      // and they are written back after it.
      string textModPD=comboBoxAnalyticModelsReelPD.Text;
      string textMod=comboBoxAnalyticModelsReel.Text;
      if (checkBoxIdenticalDesign.Checked)
      {
        comboBoxDesignResponse.Visible = false;
        comboBoxOptimizationSimplexResponse.Visible = false;
        comboBoxOptimizationFedorovResponse.Visible = false;
        comboBoxGraphResponse.Visible = false;
        comboBoxDesignResponse.SelectedItem = "Response 1";

      }
	  ModelNumberOfResponses_TextChanged(null, null);
      comboBoxAnalyticModelsReelPD.Text=textModPD;
      comboBoxAnalyticModelsReel.Text=textMod;
    }


    private void radioButtonPKModelOnly_CheckedChanged(object sender, System.EventArgs e)
    {
      // Mirrors the PD handler for the PK choice, except that the enabled state of the PD combo is
      // left as it is.
      groupBoxDoseRegimen.Enabled = !radioButtonPDModelOnly.Checked;
      comboBoxAnalyticModelsReelPD.Visible = radioButtonPDModelOnly.Checked;
      comboBoxAnalyticModelsReel.Visible = !radioButtonPDModelOnly.Checked;
      panelModelDose.Visible = !radioButtonPDModelOnly.Checked;
      labelPD.Visible = radioButtonPDModelOnly.Checked;
      labelPK.Visible = radioButtonPKModelOnly.Checked;
      if (!comboBoxAnalyticModelsReelPD.Visible) comboBoxAnalyticModelsReelPD.SelectedText = "";
      if (!comboBoxAnalyticModelsReel.Visible) comboBoxAnalyticModelsReel.SelectedText = "";
     
      OnModelChange();
    }

    /// <summary>
    /// Zero or a negative count matches no branch, so no list is filled.
    /// </summary>
    private void OnModelChange() 
    {
      // Populate the two list box in function of the number of response and the model used
      if (NumberOfResponses > 1)
        FillPKPDList();
      else if (NumberOfResponses == 1 && radioButtonPDModelOnly.Checked)
        FillPDListAlone();
      else if (NumberOfResponses == 1 && radioButtonPKModelOnly.Checked )
        FillPKListAlone();
    }

    /// <summary>
    /// Unlike ModelNumberOfResponses_TextChanged, unreadable text counts as one response here: ""
    /// gives 1, "2" gives 2, "-1" gives -1.
    /// </summary>
    private int NumberOfResponses 
    {
      get 
      {
        int nb = 0;
        try 
        {
          nb = Convert.ToInt32(ModelNumberOfResponses.Text);
        }
        catch (Exception) 
        {
          return 1;
        }
        return nb;
      }
    }

    private void checkBoxIdenticalLowerUpperSamplingTimes_CheckedChanged(object sender, System.EventArgs e)
    {
      // The model names are saved and restored around the rebuild, which clears them. The graph
      // selector is then shown only when sampling times differ per response and there is more than
      // one response.
      String txModPD = comboBoxAnalyticModelsReelPD.Text;
      String txMod = comboBoxAnalyticModelsReel.Text;
      ModelNumberOfResponses_TextChanged(null, null);
      comboBoxAnalyticModelsReelPD.Text = txModPD;
      comboBoxAnalyticModelsReel.Text = txMod;
      comboBoxGraphResponse.Visible = false;
      if (!checkBoxIdenticalLowerUpperSamplingTimes.Checked)
        if (NumberOfResponses>1)
          comboBoxGraphResponse.Visible = true;
    }

    private void radioSimpleDose_CheckedChanged_1(object sender, System.EventArgs e)
    {
      
    }

    private void radioMultipleDoses_CheckedChanged(object sender, System.EventArgs e)
    {
    
    }

    private void radioSteadyState_CheckedChanged(object sender, System.EventArgs e)
    {
      
    }

    private void comboBoxAnalyticModelsReelPD_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // This compares text, so only exactly "1" copies the PD name to comboBoxModelLibrary; any
      // other text, e.g. "2" or "01", rebuilds the parameter grid directly.
      if (ModelNumberOfResponses.Text == "1")
        comboBoxModelLibrary.Text = comboBoxAnalyticModelsReelPD.Text; 
      else
        checkBoxNonDiagonalMatrix_CheckedChanged(null, null);
    }

    private void comboBoxModelParameterResponse_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Each response stores an object[] of two strings, the intercept at index 0 and the slope at
      // index 1; a response with no entry shows both fields blank.
      object response = parameterResponses[comboBoxModelParameterResponse.Text];
      if (response==null)
      {
        sigInter.Text = "";
        sigSlope.Text = "";
      }
      else
      {
        object[] tab = response as object[];
        sigInter.Text = (string)tab[0];
        sigSlope.Text = (string)tab[1];
      }
    }

    private void sigInter_TextChanged(object sender, System.EventArgs e)
    {
      // Both fields are stored together under the current response whenever the intercept text
      // changes.
      parameterResponses[comboBoxModelParameterResponse.Text] = new object[] {sigInter.Text, sigSlope.Text};
    }

    private void comboBoxDesignResponse_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The subject vector is stored per response as an R string; a response with no entry starts
      // from an empty string.
      if (DesignResponses[comboBoxDesignResponse.Text]==null)
        numberOfSubject.InitFromRString("");
      else
        numberOfSubject.InitFromRString((string)DesignResponses[comboBoxDesignResponse.Text]);
    }

    public void CheckGroupNumber(object sender)
    {
      // The group count is the number of vectors in numberOfSubject, and the design is serialized
      // back under the selected response.
      numberOfGroup.Text = numberOfSubject.NumberOfVector.ToString();
      DesignResponses[comboBoxDesignResponse.Text] = numberOfSubject.ToRString();
    }

    private void comboBoxOptimizationSimplexResponse_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The sampling-time intervals are kept per response as the raw vector text, blank when
      // nothing is stored yet.
      if (listeIntervalsVectorSamplingTime[comboBoxOptimizationSimplexResponse.Text] != null)
        intervalsVectorSamplingTime.Vector.Text = (String)listeIntervalsVectorSamplingTime[comboBoxOptimizationSimplexResponse.Text];
      else
        intervalsVectorSamplingTime.Vector.Text = "";
    }

    public void listIntervalsVectorSamplingTimeChange(object sender) 
    {
      // Writes the current interval text under whichever response the simplex selector shows.
      listeIntervalsVectorSamplingTime[comboBoxOptimizationSimplexResponse.Text] = intervalsVectorSamplingTime.Vector.Text;
    }

    private void comboBoxOptimizationFedorovResponse_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The stored object[] has five entries in a fixed order: window points and sampling times as
      // R strings, then the number of windows, the minimum and the maximum. The two Change methods
      // below write them in the same order.
      if (listeFedorov[comboBoxOptimizationFedorovResponse.Text] != null)
      {
        object[] items = listeFedorov[comboBoxOptimizationFedorovResponse.Text] as object[];
        fedorovSamplingWindowPoints.InitFromRString((string)items[0]);
        fedorovSamplingTime.InitFromRString((string)items[1]);
        fedorovNumberSamplingWindows.Text = (string)items[2];
        fedorovMinSamplingTime.Text = (string)items[3];
        fedorovMaxSamplingTime.Text = (string)items[4];
      } 
      else 
      {
        fedorovSamplingWindowPoints.InitFromRString("");
        fedorovSamplingTime.InitFromRString("");
        fedorovNumberSamplingWindows.Text = "";
        fedorovMinSamplingTime.Text = "";
        fedorovMaxSamplingTime.Text = "";
      }
    }


    public void fedorovSamplingTimeChange(object sender) {
      // Any Fedorov field change stores a snapshot of all five values under the selected response.
      listeFedorov[comboBoxOptimizationFedorovResponse.Text] = 
        new object[] 
        {
          fedorovSamplingWindowPoints.ToRString(),
          fedorovSamplingTime.ToRString(), 
          fedorovNumberSamplingWindows.Text,
          fedorovMinSamplingTime.Text,
          fedorovMaxSamplingTime.Text
        };
    }

    public void fedorovSamplingWindowPointsChange(object sender) {
      // Writes the same five-value snapshot as fedorovSamplingTimeChange, so either callback
      // leaves the entry complete.
      listeFedorov[comboBoxOptimizationFedorovResponse.Text] = 
        new object[] 
        {
          fedorovSamplingWindowPoints.ToRString(),
          fedorovSamplingTime.ToRString(), 
          fedorovNumberSamplingWindows.Text,
          fedorovMinSamplingTime.Text,
          fedorovMaxSamplingTime.Text
        };
    }
  }
}
