namespace PFIM {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using System.Threading;
    using System.Collections.Generic;

    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// Builds every control; layout is suspended until all children are added, then resumed.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            GlacialComponents.Controls.GLColumn glColumn1 = new GlacialComponents.Controls.GLColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PFIM.Form1));
            this.mainTab = new System.Windows.Forms.TabControl();
            this.tabInput = new System.Windows.Forms.TabPage();
            this.buttonViewOutput = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.projectName = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.modelFile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.outputFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.projectLocation = new System.Windows.Forms.TextBox();
            this.tabGraph = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.graphXTo = new System.Windows.Forms.TextBox();
            this.textBoxXAxisTitle = new System.Windows.Forms.TextBox();
            this.graphXFrom = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxLogX = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBoxYAxisTitle = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.graphYTo = new System.Windows.Forms.TextBox();
            this.graphYFrom = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBoxLogY = new System.Windows.Forms.CheckBox();
            this.comboBoxGraphResponse = new System.Windows.Forms.ComboBox();
            this.checkBoxIdenticalLowerUpperSamplingTimes = new System.Windows.Forms.CheckBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.radioButtonOutputPDF = new System.Windows.Forms.RadioButton();
            this.radioButtonOutputGS = new System.Windows.Forms.RadioButton();
            this.radioButtonOutputJPEG = new System.Windows.Forms.RadioButton();
            this.checkBoxGraph = new System.Windows.Forms.CheckBox();
            this.tabProtocol = new System.Windows.Forms.TabPage();
            this.groupBoxDoseRegimen = new System.Windows.Forms.GroupBox();
            this.panelDoses = new System.Windows.Forms.Panel();
            this.labelDose = new System.Windows.Forms.Label();
            this.comboBoxDose = new System.Windows.Forms.ComboBox();
            this.doseVector = new d1vector();
            this.doseValue = new System.Windows.Forms.TextBox();
            this.checkBoxSpecificationDoses = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioQuantitiesProportions = new System.Windows.Forms.RadioButton();
            this.radioQuantitiesNumbers = new System.Windows.Forms.RadioButton();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.labelWarningProportionDesign = new System.Windows.Forms.Label();
            this.initialProportionsSubjects = new d1vector();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTotalNumberOfSample = new System.Windows.Forms.Label();
            this.totalNumberOfSample = new System.Windows.Forms.TextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.checkBoxIdenticalDesign = new System.Windows.Forms.CheckBox();
            this.comboBoxDesignResponse = new System.Windows.Forms.ComboBox();
            this.numberOfSubject = new d2vector();
            this.label3 = new System.Windows.Forms.Label();
            this.numberOfGroup = new System.Windows.Forms.TextBox();
            this.tabModel = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabModels = new System.Windows.Forms.TabControl();
            this.tabPageAnalyticalModel = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.panelLibrary = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonPDModelOnly = new System.Windows.Forms.RadioButton();
            this.radioButtonPKModelOnly = new System.Windows.Forms.RadioButton();
            this.labelPD = new System.Windows.Forms.Label();
            this.panelModelDose = new System.Windows.Forms.Panel();
            this.radioMultipleDoses = new System.Windows.Forms.RadioButton();
            this.radioSimpleDose = new System.Windows.Forms.RadioButton();
            this.radioSteadyState = new System.Windows.Forms.RadioButton();
            this.labelPK = new System.Windows.Forms.Label();
            this.comboBoxAnalyticModelsReel = new System.Windows.Forms.ComboBox();
            this.comboBoxAnalyticModelsReelPD = new System.Windows.Forms.ComboBox();
            this.ModelNumberOfResponses = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.radioButtonModelLibrary = new System.Windows.Forms.RadioButton();
            this.buttonEditModel = new System.Windows.Forms.Button();
            this.buttonCreateODESystem = new System.Windows.Forms.Button();
            this.buttonCreateAnalyticalModel = new System.Windows.Forms.Button();
            this.radioButtonModelUserDefined = new System.Windows.Forms.RadioButton();
            this.groupBoxVariablesAnalytic = new System.Windows.Forms.GroupBox();
            this.comboBoxModelLibrary = new System.Windows.Forms.ComboBox();
            this.tabPageParameters = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.comboBoxVarianceModel = new System.Windows.Forms.ComboBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.comboBoxModelParameterResponse = new System.Windows.Forms.ComboBox();
            this.sigSlope = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.sigInter = new System.Windows.Forms.TextBox();
            this.groupBoxParametersAnalytical = new System.Windows.Forms.GroupBox();
            this.listViewModelParameters = new GlacialComponents.Controls.GlacialList();
            this.checkBoxNonDiagonalMatrix = new System.Windows.Forms.CheckBox();
            this.tabPageEquaDiffModel = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButtonDiffInitialCondition = new System.Windows.Forms.RadioButton();
            this.radioButtonSameInitialCondition = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.Numberofcompartment = new System.Windows.Forms.TextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.hMax = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.AtolEQ = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.RtolEQ = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.equaDiffInitialTime = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.Panel();
            this.panelScaleParameter = new System.Windows.Forms.Panel();
            this.scaleParameter = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.radioButtonUseScaleParameterNo = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.radioButtonScaleParameterYes = new System.Windows.Forms.RadioButton();
            this.condinitVectors = new d2vector();
            this.tabPageEquaDiffParameters = new System.Windows.Forms.TabPage();
            this.labelTextEquaDiffParams = new System.Windows.Forms.Label();
            this.labelWarningEquaDiffParametersMissing = new System.Windows.Forms.Label();
            this.radioAnalytical = new System.Windows.Forms.RadioButton();
            this.radioDifferential = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonSeveralEquationNo = new System.Windows.Forms.RadioButton();
            this.radioButtonSeveralEquationYes = new System.Windows.Forms.RadioButton();
            this.labelintervalsVectorForEachEquation = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.intervalsVectorForEachEquation = new IntervalsVector();
            this.tabOptimization = new System.Windows.Forms.TabPage();
            this.fedorovWynnOptimization = new System.Windows.Forms.RadioButton();
            this.optimizationSimplex = new System.Windows.Forms.RadioButton();
            this.tabControlOptimization = new System.Windows.Forms.TabControl();
            this.tabOptimizationSimplex = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.comboBoxOptimizationSimplexResponse = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.intervalsVectorSamplingTime = new IntervalsVector();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboBoxSubjectsOpt = new System.Windows.Forms.ComboBox();
            this.convergenceTolerance = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.maximumIteration = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.simplexParameter = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBoxPrintIteration = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.deltaTime = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tabOptimisationFedorov = new System.Windows.Forms.TabPage();
            this.comboBoxOptimizationFedorovResponse = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.fedorovSamplingWindowPoints = new d2vector();
            this.fedorovNumberSamplingWindows = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.fedorovMinSamplingTime = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.fedorovMaxSamplingTime = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.fedorovSamplingTime = new d2vector();
            this.label16 = new System.Windows.Forms.Label();
            this.labelMeanVarAnalytical = new System.Windows.Forms.Label();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuNewProject = new System.Windows.Forms.MenuItem();
            this.menuOpenProject = new System.Windows.Forms.MenuItem();
            this.menuSave = new System.Windows.Forms.MenuItem();
            this.menuItemSaveProjectAs = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuQuit = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuEvaluation = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemEvalBlockDiagMatrix = new System.Windows.Forms.MenuItem();
            this.menuOptimization = new System.Windows.Forms.MenuItem();
            this.menuItemOptiBlockDiagFisher = new System.Windows.Forms.MenuItem();
            this.menuItemCompleteFisherMatrix = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuAbout = new System.Windows.Forms.MenuItem();
            this.timerLinux = new System.Windows.Forms.Timer(this.components);
            this.mainTab.SuspendLayout();
            this.tabInput.SuspendLayout();
            this.tabGraph.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tabProtocol.SuspendLayout();
            this.groupBoxDoseRegimen.SuspendLayout();
            this.panelDoses.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tabModel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabModels.SuspendLayout();
            this.tabPageAnalyticalModel.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panelLibrary.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelModelDose.SuspendLayout();
            this.tabPageParameters.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBoxParametersAnalytical.SuspendLayout();
            this.tabPageEquaDiffModel.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.panelScaleParameter.SuspendLayout();
            this.tabPageEquaDiffParameters.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabOptimization.SuspendLayout();
            this.tabControlOptimization.SuspendLayout();
            this.tabOptimizationSimplex.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabOptimisationFedorov.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.tabInput);
            this.mainTab.Controls.Add(this.tabGraph);
            this.mainTab.Controls.Add(this.tabProtocol);
            this.mainTab.Controls.Add(this.tabModel);
            this.mainTab.Controls.Add(this.tabOptimization);
            this.mainTab.Location = new System.Drawing.Point(8, -1);
            this.mainTab.Name = "mainTab";
            this.mainTab.SelectedIndex = 0;
            this.mainTab.Size = new System.Drawing.Size(785, 481);
            this.mainTab.TabIndex = 0;
            this.mainTab.SelectedIndexChanged += new System.EventHandler(this.mainTab_SelectedIndexChanged);
            // 
            // tabInput
            // 
            this.tabInput.Controls.Add(this.buttonViewOutput);
            this.tabInput.Controls.Add(this.label9);
            this.tabInput.Controls.Add(this.projectName);
            this.tabInput.Controls.Add(this.label37);
            this.tabInput.Controls.Add(this.modelFile);
            this.tabInput.Controls.Add(this.label2);
            this.tabInput.Controls.Add(this.outputFileName);
            this.tabInput.Controls.Add(this.label1);
            this.tabInput.Controls.Add(this.projectLocation);
            this.tabInput.Location = new System.Drawing.Point(4, 22);
            this.tabInput.Name = "tabInput";
            this.tabInput.Size = new System.Drawing.Size(777, 455);
            this.tabInput.TabIndex = 0;
            this.tabInput.Text = "Input files";
            // 
            // buttonViewOutput
            // 
            this.buttonViewOutput.Location = new System.Drawing.Point(536, 88);
            this.buttonViewOutput.Name = "buttonViewOutput";
            this.buttonViewOutput.Size = new System.Drawing.Size(80, 24);
            this.buttonViewOutput.TabIndex = 12;
            this.buttonViewOutput.Text = "View";
            this.buttonViewOutput.Click += new System.EventHandler(this.buttonViewOutput_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 24);
            this.label9.TabIndex = 10;
            this.label9.Text = "Project Name :";
            // 
            // projectName
            // 
            this.projectName.Location = new System.Drawing.Point(120, 24);
            this.projectName.Name = "projectName";
            this.projectName.Size = new System.Drawing.Size(408, 20);
            this.projectName.TabIndex = 9;
            this.projectName.TextChanged += new System.EventHandler(this.projectName_TextChanged);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(16, 184);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(96, 24);
            this.label37.TabIndex = 8;
            this.label37.Text = "Model file :";
            this.label37.Visible = false;
            // 
            // modelFile
            // 
            this.modelFile.Location = new System.Drawing.Point(120, 184);
            this.modelFile.Name = "modelFile";
            this.modelFile.ReadOnly = true;
            this.modelFile.Size = new System.Drawing.Size(408, 20);
            this.modelFile.TabIndex = 6;
            this.modelFile.Text = "model.r";
            this.modelFile.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 24);
            this.label2.TabIndex = 5;
            this.label2.Text = "Output file :";
            // 
            // outputFileName
            // 
            this.outputFileName.Location = new System.Drawing.Point(120, 88);
            this.outputFileName.Name = "outputFileName";
            this.outputFileName.Size = new System.Drawing.Size(408, 20);
            this.outputFileName.TabIndex = 3;
            this.outputFileName.Text = "stdout.r";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "Project location :";
            // 
            // projectLocation
            // 
            this.projectLocation.Location = new System.Drawing.Point(120, 56);
            this.projectLocation.Name = "projectLocation";
            this.projectLocation.ReadOnly = true;
            this.projectLocation.Size = new System.Drawing.Size(408, 20);
            this.projectLocation.TabIndex = 0;
            // 
            // tabGraph
            // 
            this.tabGraph.Controls.Add(this.groupBox3);
            this.tabGraph.Location = new System.Drawing.Point(4, 22);
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Size = new System.Drawing.Size(777, 455);
            this.tabGraph.TabIndex = 5;
            this.tabGraph.Text = "Graph";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox7);
            this.groupBox3.Controls.Add(this.groupBox8);
            this.groupBox3.Controls.Add(this.comboBoxGraphResponse);
            this.groupBox3.Controls.Add(this.checkBoxIdenticalLowerUpperSamplingTimes);
            this.groupBox3.Controls.Add(this.groupBox18);
            this.groupBox3.Controls.Add(this.checkBoxGraph);
            this.groupBox3.Location = new System.Drawing.Point(8, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(651, 403);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Graph paramaters";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.graphXTo);
            this.groupBox7.Controls.Add(this.textBoxXAxisTitle);
            this.groupBox7.Controls.Add(this.graphXFrom);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.checkBoxLogX);
            this.groupBox7.Location = new System.Drawing.Point(16, 106);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(624, 111);
            this.groupBox7.TabIndex = 13;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "X axis";
            // 
            // graphXTo
            // 
            this.graphXTo.Location = new System.Drawing.Point(163, 72);
            this.graphXTo.Name = "graphXTo";
            this.graphXTo.Size = new System.Drawing.Size(48, 20);
            this.graphXTo.TabIndex = 10;
            this.graphXTo.TextChanged += new System.EventHandler(this.graphChanged);
            // 
            // textBoxXAxisTitle
            // 
            this.textBoxXAxisTitle.Location = new System.Drawing.Point(97, 23);
            this.textBoxXAxisTitle.Name = "textBoxXAxisTitle";
            this.textBoxXAxisTitle.Size = new System.Drawing.Size(396, 20);
            this.textBoxXAxisTitle.TabIndex = 10;
            this.textBoxXAxisTitle.TextChanged += new System.EventHandler(this.graphChanged);
            // 
            // graphXFrom
            // 
            this.graphXFrom.Location = new System.Drawing.Point(97, 72);
            this.graphXFrom.Name = "graphXFrom";
            this.graphXFrom.Size = new System.Drawing.Size(48, 20);
            this.graphXFrom.TabIndex = 9;
            this.graphXFrom.TextChanged += new System.EventHandler(this.graphChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(14, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(54, 13);
            this.label23.TabIndex = 9;
            this.label23.Text = "X axis title";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 24);
            this.label6.TabIndex = 4;
            this.label6.Text = "Intervals:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxLogX
            // 
            this.checkBoxLogX.Location = new System.Drawing.Point(16, 45);
            this.checkBoxLogX.Name = "checkBoxLogX";
            this.checkBoxLogX.Size = new System.Drawing.Size(152, 24);
            this.checkBoxLogX.TabIndex = 2;
            this.checkBoxLogX.Text = "Log X axis";
            this.checkBoxLogX.CheckedChanged += new System.EventHandler(this.graphChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.textBoxYAxisTitle);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.graphYTo);
            this.groupBox8.Controls.Add(this.graphYFrom);
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.checkBoxLogY);
            this.groupBox8.Location = new System.Drawing.Point(17, 223);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(623, 98);
            this.groupBox8.TabIndex = 14;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Y axis";
            // 
            // textBoxYAxisTitle
            // 
            this.textBoxYAxisTitle.Location = new System.Drawing.Point(95, 17);
            this.textBoxYAxisTitle.Name = "textBoxYAxisTitle";
            this.textBoxYAxisTitle.Size = new System.Drawing.Size(396, 20);
            this.textBoxYAxisTitle.TabIndex = 8;
            this.textBoxYAxisTitle.TextChanged += new System.EventHandler(this.graphChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Y axis title";
            // 
            // graphYTo
            // 
            this.graphYTo.Location = new System.Drawing.Point(160, 67);
            this.graphYTo.Name = "graphYTo";
            this.graphYTo.Size = new System.Drawing.Size(48, 20);
            this.graphYTo.TabIndex = 6;
            this.graphYTo.TextChanged += new System.EventHandler(this.graphChanged);
            // 
            // graphYFrom
            // 
            this.graphYFrom.Location = new System.Drawing.Point(94, 67);
            this.graphYFrom.Name = "graphYFrom";
            this.graphYFrom.Size = new System.Drawing.Size(48, 20);
            this.graphYFrom.TabIndex = 5;
            this.graphYFrom.TextChanged += new System.EventHandler(this.graphChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 24);
            this.label7.TabIndex = 4;
            this.label7.Text = "Intervals:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxLogY
            // 
            this.checkBoxLogY.Location = new System.Drawing.Point(16, 43);
            this.checkBoxLogY.Name = "checkBoxLogY";
            this.checkBoxLogY.Size = new System.Drawing.Size(152, 24);
            this.checkBoxLogY.TabIndex = 2;
            this.checkBoxLogY.Text = "Log Y axis";
            this.checkBoxLogY.CheckedChanged += new System.EventHandler(this.graphChanged);
            // 
            // comboBoxGraphResponse
            // 
            this.comboBoxGraphResponse.FormattingEnabled = true;
            this.comboBoxGraphResponse.Location = new System.Drawing.Point(16, 79);
            this.comboBoxGraphResponse.Name = "comboBoxGraphResponse";
            this.comboBoxGraphResponse.Size = new System.Drawing.Size(183, 21);
            this.comboBoxGraphResponse.TabIndex = 12;
            this.comboBoxGraphResponse.Text = "Select the response...";
            this.comboBoxGraphResponse.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphResponse_SelectedIndexChanged);
            // 
            // checkBoxIdenticalLowerUpperSamplingTimes
            // 
            this.checkBoxIdenticalLowerUpperSamplingTimes.Checked = true;
            this.checkBoxIdenticalLowerUpperSamplingTimes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIdenticalLowerUpperSamplingTimes.Location = new System.Drawing.Point(16, 53);
            this.checkBoxIdenticalLowerUpperSamplingTimes.Name = "checkBoxIdenticalLowerUpperSamplingTimes";
            this.checkBoxIdenticalLowerUpperSamplingTimes.Size = new System.Drawing.Size(322, 20);
            this.checkBoxIdenticalLowerUpperSamplingTimes.TabIndex = 9;
            this.checkBoxIdenticalLowerUpperSamplingTimes.Text = "Identical lower and upper sampling times for each response";
            this.checkBoxIdenticalLowerUpperSamplingTimes.CheckedChanged += new System.EventHandler(this.checkBoxIdenticalLowerUpperSamplingTimes_CheckedChanged);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.radioButtonOutputPDF);
            this.groupBox18.Controls.Add(this.radioButtonOutputGS);
            this.groupBox18.Controls.Add(this.radioButtonOutputJPEG);
            this.groupBox18.Location = new System.Drawing.Point(16, 325);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(624, 64);
            this.groupBox18.TabIndex = 8;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Output formats";
            // 
            // radioButtonOutputPDF
            // 
            this.radioButtonOutputPDF.Location = new System.Drawing.Point(238, 24);
            this.radioButtonOutputPDF.Name = "radioButtonOutputPDF";
            this.radioButtonOutputPDF.Size = new System.Drawing.Size(104, 24);
            this.radioButtonOutputPDF.TabIndex = 2;
            this.radioButtonOutputPDF.Text = "Pdf";
            // 
            // radioButtonOutputGS
            // 
            this.radioButtonOutputGS.Location = new System.Drawing.Point(128, 24);
            this.radioButtonOutputGS.Name = "radioButtonOutputGS";
            this.radioButtonOutputGS.Size = new System.Drawing.Size(104, 24);
            this.radioButtonOutputGS.TabIndex = 1;
            this.radioButtonOutputGS.Text = "Postscript";
            // 
            // radioButtonOutputJPEG
            // 
            this.radioButtonOutputJPEG.Checked = true;
            this.radioButtonOutputJPEG.Location = new System.Drawing.Point(16, 24);
            this.radioButtonOutputJPEG.Name = "radioButtonOutputJPEG";
            this.radioButtonOutputJPEG.Size = new System.Drawing.Size(104, 24);
            this.radioButtonOutputJPEG.TabIndex = 0;
            this.radioButtonOutputJPEG.TabStop = true;
            this.radioButtonOutputJPEG.Text = "JPEG";
            // 
            // checkBoxGraph
            // 
            this.checkBoxGraph.Location = new System.Drawing.Point(16, 24);
            this.checkBoxGraph.Name = "checkBoxGraph";
            this.checkBoxGraph.Size = new System.Drawing.Size(152, 24);
            this.checkBoxGraph.TabIndex = 1;
            this.checkBoxGraph.Text = "Generate graph";
            // 
            // tabProtocol
            // 
            this.tabProtocol.Controls.Add(this.groupBoxDoseRegimen);
            this.tabProtocol.Controls.Add(this.groupBox2);
            this.tabProtocol.Location = new System.Drawing.Point(4, 22);
            this.tabProtocol.Name = "tabProtocol";
            this.tabProtocol.Size = new System.Drawing.Size(777, 455);
            this.tabProtocol.TabIndex = 3;
            this.tabProtocol.Text = "Design";
            // 
            // groupBoxDoseRegimen
            // 
            this.groupBoxDoseRegimen.Controls.Add(this.panelDoses);
            this.groupBoxDoseRegimen.Controls.Add(this.checkBoxSpecificationDoses);
            this.groupBoxDoseRegimen.Location = new System.Drawing.Point(8, 8);
            this.groupBoxDoseRegimen.Name = "groupBoxDoseRegimen";
            this.groupBoxDoseRegimen.Size = new System.Drawing.Size(648, 80);
            this.groupBoxDoseRegimen.TabIndex = 6;
            this.groupBoxDoseRegimen.TabStop = false;
            this.groupBoxDoseRegimen.Text = "Dose";
            // 
            // panelDoses
            // 
            this.panelDoses.Controls.Add(this.labelDose);
            this.panelDoses.Controls.Add(this.comboBoxDose);
            this.panelDoses.Controls.Add(this.doseVector);
            this.panelDoses.Controls.Add(this.doseValue);
            this.panelDoses.Location = new System.Drawing.Point(148, 19);
            this.panelDoses.Name = "panelDoses";
            this.panelDoses.Size = new System.Drawing.Size(489, 53);
            this.panelDoses.TabIndex = 2;
            // 
            // labelDose
            // 
            this.labelDose.Location = new System.Drawing.Point(8, 30);
            this.labelDose.Name = "labelDose";
            this.labelDose.Size = new System.Drawing.Size(50, 16);
            this.labelDose.TabIndex = 5;
            this.labelDose.Text = "Dose:";
            // 
            // comboBoxDose
            // 
            this.comboBoxDose.Items.AddRange(new object[] {
            "Identical dose in each elementary design",
            "Non-identical dose in each elementary design"});
            this.comboBoxDose.Location = new System.Drawing.Point(62, 5);
            this.comboBoxDose.Name = "comboBoxDose";
            this.comboBoxDose.Size = new System.Drawing.Size(265, 21);
            this.comboBoxDose.Sorted = true;
            this.comboBoxDose.TabIndex = 0;
            this.comboBoxDose.SelectedIndexChanged += new System.EventHandler(this.comboBoxDose_SelectedIndexChanged);
            // 
            // doseVector
            // 
            this.doseVector.Location = new System.Drawing.Point(62, 26);
            this.doseVector.Name = "doseVector";
            this.doseVector.Size = new System.Drawing.Size(424, 27);
            this.doseVector.TabIndex = 4;
            // 
            // doseValue
            // 
            this.doseValue.Location = new System.Drawing.Point(62, 28);
            this.doseValue.Name = "doseValue";
            this.doseValue.Size = new System.Drawing.Size(58, 20);
            this.doseValue.TabIndex = 0;
            this.doseValue.Visible = false;
            // 
            // checkBoxSpecificationDoses
            // 
            this.checkBoxSpecificationDoses.AutoSize = true;
            this.checkBoxSpecificationDoses.Checked = true;
            this.checkBoxSpecificationDoses.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSpecificationDoses.Location = new System.Drawing.Point(22, 24);
            this.checkBoxSpecificationDoses.Name = "checkBoxSpecificationDoses";
            this.checkBoxSpecificationDoses.Size = new System.Drawing.Size(130, 17);
            this.checkBoxSpecificationDoses.TabIndex = 1;
            this.checkBoxSpecificationDoses.Text = "Specification of doses";
            this.checkBoxSpecificationDoses.UseVisualStyleBackColor = true;
            this.checkBoxSpecificationDoses.CheckedChanged += new System.EventHandler(this.checkBoxSpecificationDoses_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioQuantitiesProportions);
            this.groupBox2.Controls.Add(this.radioQuantitiesNumbers);
            this.groupBox2.Controls.Add(this.groupBox16);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.labelTotalNumberOfSample);
            this.groupBox2.Controls.Add(this.totalNumberOfSample);
            this.groupBox2.Controls.Add(this.groupBox15);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numberOfGroup);
            this.groupBox2.Location = new System.Drawing.Point(8, 96);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(651, 347);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Design";
            // 
            // radioQuantitiesProportions
            // 
            this.radioQuantitiesProportions.Location = new System.Drawing.Point(368, 48);
            this.radioQuantitiesProportions.Name = "radioQuantitiesProportions";
            this.radioQuantitiesProportions.Size = new System.Drawing.Size(152, 16);
            this.radioQuantitiesProportions.TabIndex = 13;
            this.radioQuantitiesProportions.Text = "proportions";
            this.radioQuantitiesProportions.CheckedChanged += new System.EventHandler(this.radioQuantitiesProportions_CheckedChanged);
            // 
            // radioQuantitiesNumbers
            // 
            this.radioQuantitiesNumbers.Checked = true;
            this.radioQuantitiesNumbers.Location = new System.Drawing.Point(280, 48);
            this.radioQuantitiesNumbers.Name = "radioQuantitiesNumbers";
            this.radioQuantitiesNumbers.Size = new System.Drawing.Size(72, 16);
            this.radioQuantitiesNumbers.TabIndex = 12;
            this.radioQuantitiesNumbers.TabStop = true;
            this.radioQuantitiesNumbers.Text = "numbers";
            this.radioQuantitiesNumbers.CheckedChanged += new System.EventHandler(this.radioQuantitiesNumbers_CheckedChanged);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.labelWarningProportionDesign);
            this.groupBox16.Controls.Add(this.initialProportionsSubjects);
            this.groupBox16.Location = new System.Drawing.Point(13, 97);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(632, 64);
            this.groupBox16.TabIndex = 11;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Proportions or numbers of subjects per group";
            // 
            // labelWarningProportionDesign
            // 
            this.labelWarningProportionDesign.ForeColor = System.Drawing.Color.Red;
            this.labelWarningProportionDesign.Location = new System.Drawing.Point(96, 39);
            this.labelWarningProportionDesign.Name = "labelWarningProportionDesign";
            this.labelWarningProportionDesign.Size = new System.Drawing.Size(504, 19);
            this.labelWarningProportionDesign.TabIndex = 1;
            this.labelWarningProportionDesign.Text = "Warning : The sum of proportion must be 1!";
            this.labelWarningProportionDesign.Visible = false;
            // 
            // initialProportionsSubjects
            // 
            this.initialProportionsSubjects.Location = new System.Drawing.Point(8, 17);
            this.initialProportionsSubjects.Name = "initialProportionsSubjects";
            this.initialProportionsSubjects.Size = new System.Drawing.Size(616, 24);
            this.initialProportionsSubjects.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(32, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(184, 24);
            this.label5.TabIndex = 5;
            this.label5.Text = "Subjects are given as:";
            // 
            // labelTotalNumberOfSample
            // 
            this.labelTotalNumberOfSample.Location = new System.Drawing.Point(32, 72);
            this.labelTotalNumberOfSample.Name = "labelTotalNumberOfSample";
            this.labelTotalNumberOfSample.Size = new System.Drawing.Size(184, 24);
            this.labelTotalNumberOfSample.TabIndex = 4;
            this.labelTotalNumberOfSample.Text = "Total number of samples:";
            this.labelTotalNumberOfSample.Visible = false;
            // 
            // totalNumberOfSample
            // 
            this.totalNumberOfSample.Location = new System.Drawing.Point(280, 72);
            this.totalNumberOfSample.Name = "totalNumberOfSample";
            this.totalNumberOfSample.Size = new System.Drawing.Size(88, 20);
            this.totalNumberOfSample.TabIndex = 4;
            this.totalNumberOfSample.Visible = false;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.checkBoxIdenticalDesign);
            this.groupBox15.Controls.Add(this.comboBoxDesignResponse);
            this.groupBox15.Controls.Add(this.numberOfSubject);
            this.groupBox15.Location = new System.Drawing.Point(13, 167);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(632, 171);
            this.groupBox15.TabIndex = 10;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Values of design variable";
            // 
            // checkBoxIdenticalDesign
            // 
            this.checkBoxIdenticalDesign.AutoSize = true;
            this.checkBoxIdenticalDesign.Checked = true;
            this.checkBoxIdenticalDesign.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIdenticalDesign.Location = new System.Drawing.Point(10, 19);
            this.checkBoxIdenticalDesign.Name = "checkBoxIdenticalDesign";
            this.checkBoxIdenticalDesign.Size = new System.Drawing.Size(179, 17);
            this.checkBoxIdenticalDesign.TabIndex = 14;
            this.checkBoxIdenticalDesign.Text = "Identical design for all responses";
            this.checkBoxIdenticalDesign.UseVisualStyleBackColor = true;
            this.checkBoxIdenticalDesign.Visible = false;
            this.checkBoxIdenticalDesign.CheckedChanged += new System.EventHandler(this.checkBoxIdenticalDesign_CheckedChanged);
            // 
            // comboBoxDesignResponse
            // 
            this.comboBoxDesignResponse.FormattingEnabled = true;
            this.comboBoxDesignResponse.Location = new System.Drawing.Point(9, 39);
            this.comboBoxDesignResponse.Name = "comboBoxDesignResponse";
            this.comboBoxDesignResponse.Size = new System.Drawing.Size(170, 21);
            this.comboBoxDesignResponse.TabIndex = 11;
            this.comboBoxDesignResponse.Text = "Select the response...";
            this.comboBoxDesignResponse.SelectedIndexChanged += new System.EventHandler(this.comboBoxDesignResponse_SelectedIndexChanged);
            // 
            // numberOfSubject
            // 
            this.numberOfSubject.Location = new System.Drawing.Point(9, 66);
            this.numberOfSubject.Name = "numberOfSubject";
            this.numberOfSubject.Size = new System.Drawing.Size(616, 96);
            this.numberOfSubject.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(32, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "Number of groups:";
            // 
            // numberOfGroup
            // 
            this.numberOfGroup.Enabled = false;
            this.numberOfGroup.Location = new System.Drawing.Point(280, 24);
            this.numberOfGroup.Name = "numberOfGroup";
            this.numberOfGroup.Size = new System.Drawing.Size(88, 20);
            this.numberOfGroup.TabIndex = 1;
            // 
            // tabModel
            // 
            this.tabModel.Controls.Add(this.groupBox1);
            this.tabModel.Location = new System.Drawing.Point(4, 22);
            this.tabModel.Name = "tabModel";
            this.tabModel.Size = new System.Drawing.Size(777, 455);
            this.tabModel.TabIndex = 1;
            this.tabModel.Text = "Model";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabModels);
            this.groupBox1.Location = new System.Drawing.Point(16, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(749, 400);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Model definition";
            // 
            // tabModels
            // 
            this.tabModels.Controls.Add(this.tabPageAnalyticalModel);
            this.tabModels.Controls.Add(this.tabPageParameters);
            this.tabModels.Controls.Add(this.tabPageEquaDiffModel);
            this.tabModels.Controls.Add(this.tabPageEquaDiffParameters);
            this.tabModels.Location = new System.Drawing.Point(8, 24);
            this.tabModels.Name = "tabModels";
            this.tabModels.SelectedIndex = 0;
            this.tabModels.Size = new System.Drawing.Size(735, 368);
            this.tabModels.TabIndex = 28;
            // 
            // tabPageAnalyticalModel
            // 
            this.tabPageAnalyticalModel.Controls.Add(this.groupBox11);
            this.tabPageAnalyticalModel.Controls.Add(this.groupBoxVariablesAnalytic);
            this.tabPageAnalyticalModel.Controls.Add(this.comboBoxModelLibrary);
            this.tabPageAnalyticalModel.Location = new System.Drawing.Point(4, 22);
            this.tabPageAnalyticalModel.Name = "tabPageAnalyticalModel";
            this.tabPageAnalyticalModel.Size = new System.Drawing.Size(727, 342);
            this.tabPageAnalyticalModel.TabIndex = 0;
            this.tabPageAnalyticalModel.Text = "Model type";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.panelLibrary);
            this.groupBox11.Controls.Add(this.ModelNumberOfResponses);
            this.groupBox11.Controls.Add(this.label29);
            this.groupBox11.Controls.Add(this.radioButtonModelLibrary);
            this.groupBox11.Controls.Add(this.buttonEditModel);
            this.groupBox11.Controls.Add(this.buttonCreateODESystem);
            this.groupBox11.Controls.Add(this.buttonCreateAnalyticalModel);
            this.groupBox11.Controls.Add(this.radioButtonModelUserDefined);
            this.groupBox11.Location = new System.Drawing.Point(8, 8);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(384, 329);
            this.groupBox11.TabIndex = 35;
            this.groupBox11.TabStop = false;
            // 
            // panelLibrary
            // 
            this.panelLibrary.Controls.Add(this.panel2);
            this.panelLibrary.Controls.Add(this.labelPD);
            this.panelLibrary.Controls.Add(this.panelModelDose);
            this.panelLibrary.Controls.Add(this.labelPK);
            this.panelLibrary.Controls.Add(this.comboBoxAnalyticModelsReel);
            this.panelLibrary.Controls.Add(this.comboBoxAnalyticModelsReelPD);
            this.panelLibrary.Location = new System.Drawing.Point(15, 64);
            this.panelLibrary.Name = "panelLibrary";
            this.panelLibrary.Size = new System.Drawing.Size(367, 154);
            this.panelLibrary.TabIndex = 46;
            this.panelLibrary.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonPDModelOnly);
            this.panel2.Controls.Add(this.radioButtonPKModelOnly);
            this.panel2.Location = new System.Drawing.Point(16, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(336, 20);
            this.panel2.TabIndex = 45;
            // 
            // radioButtonPDModelOnly
            // 
            this.radioButtonPDModelOnly.AutoSize = true;
            this.radioButtonPDModelOnly.Location = new System.Drawing.Point(177, 3);
            this.radioButtonPDModelOnly.Name = "radioButtonPDModelOnly";
            this.radioButtonPDModelOnly.Size = new System.Drawing.Size(71, 17);
            this.radioButtonPDModelOnly.TabIndex = 39;
            this.radioButtonPDModelOnly.Text = "PD model";
            this.radioButtonPDModelOnly.UseVisualStyleBackColor = true;
            this.radioButtonPDModelOnly.CheckedChanged += new System.EventHandler(this.radioButtonPDModelOnly_CheckedChanged);
            // 
            // radioButtonPKModelOnly
            // 
            this.radioButtonPKModelOnly.AutoSize = true;
            this.radioButtonPKModelOnly.Checked = true;
            this.radioButtonPKModelOnly.Location = new System.Drawing.Point(3, 3);
            this.radioButtonPKModelOnly.Name = "radioButtonPKModelOnly";
            this.radioButtonPKModelOnly.Size = new System.Drawing.Size(70, 17);
            this.radioButtonPKModelOnly.TabIndex = 38;
            this.radioButtonPKModelOnly.TabStop = true;
            this.radioButtonPKModelOnly.Text = "PK model";
            this.radioButtonPKModelOnly.UseVisualStyleBackColor = true;
            this.radioButtonPKModelOnly.CheckedChanged += new System.EventHandler(this.radioButtonPKModelOnly_CheckedChanged);
            // 
            // labelPD
            // 
            this.labelPD.AutoSize = true;
            this.labelPD.Location = new System.Drawing.Point(193, 36);
            this.labelPD.Name = "labelPD";
            this.labelPD.Size = new System.Drawing.Size(22, 13);
            this.labelPD.TabIndex = 44;
            this.labelPD.Text = "PD";
            this.labelPD.Visible = false;
            // 
            // panelModelDose
            // 
            this.panelModelDose.Controls.Add(this.radioMultipleDoses);
            this.panelModelDose.Controls.Add(this.radioSimpleDose);
            this.panelModelDose.Controls.Add(this.radioSteadyState);
            this.panelModelDose.Location = new System.Drawing.Point(44, 60);
            this.panelModelDose.Name = "panelModelDose";
            this.panelModelDose.Size = new System.Drawing.Size(117, 76);
            this.panelModelDose.TabIndex = 0;
            // 
            // radioMultipleDoses
            // 
            this.radioMultipleDoses.Location = new System.Drawing.Point(14, 24);
            this.radioMultipleDoses.Name = "radioMultipleDoses";
            this.radioMultipleDoses.Size = new System.Drawing.Size(96, 24);
            this.radioMultipleDoses.TabIndex = 40;
            this.radioMultipleDoses.Text = "Multiple doses";
            this.radioMultipleDoses.Visible = false;
            this.radioMultipleDoses.CheckedChanged += new System.EventHandler(this.radioSimpleDose_CheckedChanged);
            // 
            // radioSimpleDose
            // 
            this.radioSimpleDose.Checked = true;
            this.radioSimpleDose.Location = new System.Drawing.Point(14, 3);
            this.radioSimpleDose.Name = "radioSimpleDose";
            this.radioSimpleDose.Size = new System.Drawing.Size(88, 24);
            this.radioSimpleDose.TabIndex = 39;
            this.radioSimpleDose.TabStop = true;
            this.radioSimpleDose.Text = "Single dose";
            this.radioSimpleDose.Visible = false;
            this.radioSimpleDose.CheckedChanged += new System.EventHandler(this.radioSimpleDose_CheckedChanged);
            // 
            // radioSteadyState
            // 
            this.radioSteadyState.Location = new System.Drawing.Point(14, 45);
            this.radioSteadyState.Name = "radioSteadyState";
            this.radioSteadyState.Size = new System.Drawing.Size(88, 24);
            this.radioSteadyState.TabIndex = 41;
            this.radioSteadyState.Text = "Steady state";
            this.radioSteadyState.Visible = false;
            this.radioSteadyState.CheckedChanged += new System.EventHandler(this.radioSimpleDose_CheckedChanged);
            // 
            // labelPK
            // 
            this.labelPK.AutoSize = true;
            this.labelPK.Location = new System.Drawing.Point(6, 36);
            this.labelPK.Name = "labelPK";
            this.labelPK.Size = new System.Drawing.Size(21, 13);
            this.labelPK.TabIndex = 40;
            this.labelPK.Text = "PK";
            // 
            // comboBoxAnalyticModelsReel
            // 
            this.comboBoxAnalyticModelsReel.Location = new System.Drawing.Point(35, 33);
            this.comboBoxAnalyticModelsReel.Name = "comboBoxAnalyticModelsReel";
            this.comboBoxAnalyticModelsReel.Size = new System.Drawing.Size(152, 21);
            this.comboBoxAnalyticModelsReel.TabIndex = 28;
            this.comboBoxAnalyticModelsReel.Visible = false;
            this.comboBoxAnalyticModelsReel.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalyticModelsReel_SelectedIndexChanged);
            // 
            // comboBoxAnalyticModelsReelPD
            // 
            this.comboBoxAnalyticModelsReelPD.Location = new System.Drawing.Point(218, 33);
            this.comboBoxAnalyticModelsReelPD.Name = "comboBoxAnalyticModelsReelPD";
            this.comboBoxAnalyticModelsReelPD.Size = new System.Drawing.Size(133, 21);
            this.comboBoxAnalyticModelsReelPD.TabIndex = 43;
            this.comboBoxAnalyticModelsReelPD.Visible = false;
            this.comboBoxAnalyticModelsReelPD.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalyticModelsReelPD_SelectedIndexChanged);
            // 
            // ModelNumberOfResponses
            // 
            this.ModelNumberOfResponses.Location = new System.Drawing.Point(127, 17);
            this.ModelNumberOfResponses.Name = "ModelNumberOfResponses";
            this.ModelNumberOfResponses.Size = new System.Drawing.Size(111, 20);
            this.ModelNumberOfResponses.TabIndex = 36;
            this.ModelNumberOfResponses.Text = "1";
            this.ModelNumberOfResponses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ModelNumberOfResponses.TextChanged += new System.EventHandler(this.ModelNumberOfResponses_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 19);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(107, 13);
            this.label29.TabIndex = 35;
            this.label29.Text = "Number of responses";
            // 
            // radioButtonModelLibrary
            // 
            this.radioButtonModelLibrary.Location = new System.Drawing.Point(8, 42);
            this.radioButtonModelLibrary.Name = "radioButtonModelLibrary";
            this.radioButtonModelLibrary.Size = new System.Drawing.Size(96, 24);
            this.radioButtonModelLibrary.TabIndex = 29;
            this.radioButtonModelLibrary.Text = "Library";
            this.radioButtonModelLibrary.CheckedChanged += new System.EventHandler(this.radioButtonModelLibrary_CheckedChanged);
            // 
            // buttonEditModel
            // 
            this.buttonEditModel.Enabled = false;
            this.buttonEditModel.Location = new System.Drawing.Point(112, 282);
            this.buttonEditModel.Name = "buttonEditModel";
            this.buttonEditModel.Size = new System.Drawing.Size(168, 24);
            this.buttonEditModel.TabIndex = 34;
            this.buttonEditModel.Text = "Edit model";
            this.buttonEditModel.Visible = false;
            this.buttonEditModel.Click += new System.EventHandler(this.buttonEditModel_Click);
            // 
            // buttonCreateODESystem
            // 
            this.buttonCreateODESystem.Location = new System.Drawing.Point(112, 250);
            this.buttonCreateODESystem.Name = "buttonCreateODESystem";
            this.buttonCreateODESystem.Size = new System.Drawing.Size(168, 23);
            this.buttonCreateODESystem.TabIndex = 32;
            this.buttonCreateODESystem.Text = "Create ODE system";
            this.buttonCreateODESystem.Visible = false;
            this.buttonCreateODESystem.Click += new System.EventHandler(this.buttonCreateODESystem_Click);
            // 
            // buttonCreateAnalyticalModel
            // 
            this.buttonCreateAnalyticalModel.Location = new System.Drawing.Point(112, 218);
            this.buttonCreateAnalyticalModel.Name = "buttonCreateAnalyticalModel";
            this.buttonCreateAnalyticalModel.Size = new System.Drawing.Size(168, 23);
            this.buttonCreateAnalyticalModel.TabIndex = 31;
            this.buttonCreateAnalyticalModel.Text = "Create analytical model";
            this.buttonCreateAnalyticalModel.Visible = false;
            this.buttonCreateAnalyticalModel.Click += new System.EventHandler(this.buttonCreateAnalyticalModel_Click);
            // 
            // radioButtonModelUserDefined
            // 
            this.radioButtonModelUserDefined.Location = new System.Drawing.Point(8, 218);
            this.radioButtonModelUserDefined.Name = "radioButtonModelUserDefined";
            this.radioButtonModelUserDefined.Size = new System.Drawing.Size(96, 24);
            this.radioButtonModelUserDefined.TabIndex = 30;
            this.radioButtonModelUserDefined.Text = "User-defined";
            this.radioButtonModelUserDefined.CheckedChanged += new System.EventHandler(this.radioButtonModelUserDefined_CheckedChanged);
            // 
            // groupBoxVariablesAnalytic
            // 
            this.groupBoxVariablesAnalytic.Location = new System.Drawing.Point(398, 8);
            this.groupBoxVariablesAnalytic.Name = "groupBoxVariablesAnalytic";
            this.groupBoxVariablesAnalytic.Size = new System.Drawing.Size(326, 329);
            this.groupBoxVariablesAnalytic.TabIndex = 26;
            this.groupBoxVariablesAnalytic.TabStop = false;
            this.groupBoxVariablesAnalytic.Text = "Variables";
            // 
            // comboBoxModelLibrary
            // 
            this.comboBoxModelLibrary.Location = new System.Drawing.Point(416, 0);
            this.comboBoxModelLibrary.Name = "comboBoxModelLibrary";
            this.comboBoxModelLibrary.Size = new System.Drawing.Size(208, 21);
            this.comboBoxModelLibrary.Sorted = true;
            this.comboBoxModelLibrary.TabIndex = 0;
            this.comboBoxModelLibrary.Visible = false;
            this.comboBoxModelLibrary.SelectedIndexChanged += new System.EventHandler(this.comboBoxModelLibrary_SelectedIndexChanged);
            // 
            // tabPageParameters
            // 
            this.tabPageParameters.Controls.Add(this.groupBox12);
            this.tabPageParameters.Controls.Add(this.groupBox10);
            this.tabPageParameters.Controls.Add(this.groupBoxParametersAnalytical);
            this.tabPageParameters.Location = new System.Drawing.Point(4, 22);
            this.tabPageParameters.Name = "tabPageParameters";
            this.tabPageParameters.Size = new System.Drawing.Size(727, 342);
            this.tabPageParameters.TabIndex = 3;
            this.tabPageParameters.Text = "Parameters";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.comboBoxVarianceModel);
            this.groupBox12.Location = new System.Drawing.Point(14, 266);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(231, 48);
            this.groupBox12.TabIndex = 26;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Between-subject variance model";
            // 
            // comboBoxVarianceModel
            // 
            this.comboBoxVarianceModel.Items.AddRange(new object[] {
            "Additive",
            "Exponential"});
            this.comboBoxVarianceModel.Location = new System.Drawing.Point(8, 16);
            this.comboBoxVarianceModel.Name = "comboBoxVarianceModel";
            this.comboBoxVarianceModel.Size = new System.Drawing.Size(208, 21);
            this.comboBoxVarianceModel.TabIndex = 0;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.comboBoxModelParameterResponse);
            this.groupBox10.Controls.Add(this.sigSlope);
            this.groupBox10.Controls.Add(this.label31);
            this.groupBox10.Controls.Add(this.label30);
            this.groupBox10.Controls.Add(this.sigInter);
            this.groupBox10.Location = new System.Drawing.Point(293, 266);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(328, 73);
            this.groupBox10.TabIndex = 24;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Standard deviation of the residual error";
            // 
            // comboBoxModelParameterResponse
            // 
            this.comboBoxModelParameterResponse.FormattingEnabled = true;
            this.comboBoxModelParameterResponse.Location = new System.Drawing.Point(19, 20);
            this.comboBoxModelParameterResponse.Name = "comboBoxModelParameterResponse";
            this.comboBoxModelParameterResponse.Size = new System.Drawing.Size(170, 21);
            this.comboBoxModelParameterResponse.TabIndex = 28;
            this.comboBoxModelParameterResponse.Text = "Select the response...";
            this.comboBoxModelParameterResponse.SelectedIndexChanged += new System.EventHandler(this.comboBoxModelParameterResponse_SelectedIndexChanged);
            // 
            // sigSlope
            // 
            this.sigSlope.Location = new System.Drawing.Point(264, 47);
            this.sigSlope.Name = "sigSlope";
            this.sigSlope.Size = new System.Drawing.Size(56, 20);
            this.sigSlope.TabIndex = 26;
            this.sigSlope.TextChanged += new System.EventHandler(this.sigInter_TextChanged);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(160, 47);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(96, 16);
            this.label31.TabIndex = 1;
            this.label31.Text = "Slope :";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(16, 47);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(72, 16);
            this.label30.TabIndex = 0;
            this.label30.Text = "Inter :";
            // 
            // sigInter
            // 
            this.sigInter.Location = new System.Drawing.Point(88, 47);
            this.sigInter.Name = "sigInter";
            this.sigInter.Size = new System.Drawing.Size(56, 20);
            this.sigInter.TabIndex = 25;
            this.sigInter.TextChanged += new System.EventHandler(this.sigInter_TextChanged);
            // 
            // groupBoxParametersAnalytical
            // 
            this.groupBoxParametersAnalytical.Controls.Add(this.listViewModelParameters);
            this.groupBoxParametersAnalytical.Controls.Add(this.checkBoxNonDiagonalMatrix);
            this.groupBoxParametersAnalytical.Location = new System.Drawing.Point(8, 8);
            this.groupBoxParametersAnalytical.Name = "groupBoxParametersAnalytical";
            this.groupBoxParametersAnalytical.Size = new System.Drawing.Size(605, 252);
            this.groupBoxParametersAnalytical.TabIndex = 27;
            this.groupBoxParametersAnalytical.TabStop = false;
            this.groupBoxParametersAnalytical.Text = "Population parameters";
            // 
            // listViewModelParameters
            // 
            this.listViewModelParameters.AllowColumnResize = true;
            this.listViewModelParameters.AllowMultiselect = false;
            this.listViewModelParameters.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.listViewModelParameters.AlternatingColors = false;
            this.listViewModelParameters.AutoHeight = true;
            this.listViewModelParameters.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.listViewModelParameters.BackgroundStretchToFit = true;
            glColumn1.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.TextBox;
            glColumn1.CheckBoxes = false;
            glColumn1.ImageIndex = -1;
            glColumn1.Name = "Column1";
            glColumn1.NumericSort = false;
            glColumn1.Text = "Column";
            glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn1.Width = 100;
            this.listViewModelParameters.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            glColumn1});
            this.listViewModelParameters.ControlStyle = GlacialComponents.Controls.GLControlStyles.Normal;
            this.listViewModelParameters.FullRowSelect = true;
            this.listViewModelParameters.GridColor = System.Drawing.Color.LightGray;
            this.listViewModelParameters.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
            this.listViewModelParameters.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
            this.listViewModelParameters.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
            this.listViewModelParameters.HeaderHeight = 22;
            this.listViewModelParameters.HeaderVisible = true;
            this.listViewModelParameters.HeaderWordWrap = false;
            this.listViewModelParameters.HotColumnTracking = false;
            this.listViewModelParameters.HotItemTracking = false;
            this.listViewModelParameters.HotTrackingColor = System.Drawing.Color.LightGray;
            this.listViewModelParameters.HoverEvents = false;
            this.listViewModelParameters.HoverTime = 1;
            this.listViewModelParameters.ImageList = null;
            this.listViewModelParameters.ItemHeight = 17;
            this.listViewModelParameters.ItemWordWrap = false;
            this.listViewModelParameters.Location = new System.Drawing.Point(6, 53);
            this.listViewModelParameters.Name = "listViewModelParameters";
            this.listViewModelParameters.Selectable = true;
            this.listViewModelParameters.SelectedTextColor = System.Drawing.Color.White;
            this.listViewModelParameters.SelectionColor = System.Drawing.Color.DarkBlue;
            this.listViewModelParameters.ShowBorder = true;
            this.listViewModelParameters.ShowFocusRect = false;
            this.listViewModelParameters.Size = new System.Drawing.Size(593, 179);
            this.listViewModelParameters.SortType = GlacialComponents.Controls.SortTypes.InsertionSort;
            this.listViewModelParameters.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.listViewModelParameters.TabIndex = 3;
            // 
            // checkBoxNonDiagonalMatrix
            // 
            this.checkBoxNonDiagonalMatrix.AutoSize = true;
            this.checkBoxNonDiagonalMatrix.Enabled = false;
            this.checkBoxNonDiagonalMatrix.Location = new System.Drawing.Point(6, 20);
            this.checkBoxNonDiagonalMatrix.Name = "checkBoxNonDiagonalMatrix";
            this.checkBoxNonDiagonalMatrix.Size = new System.Drawing.Size(197, 17);
            this.checkBoxNonDiagonalMatrix.TabIndex = 2;
            this.checkBoxNonDiagonalMatrix.Text = "Full between-subject variance matrix";
            this.checkBoxNonDiagonalMatrix.UseVisualStyleBackColor = true;
            this.checkBoxNonDiagonalMatrix.Visible = false;
            this.checkBoxNonDiagonalMatrix.CheckedChanged += new System.EventHandler(this.checkBoxNonDiagonalMatrix_CheckedChanged);
            // 
            // tabPageEquaDiffModel
            // 
            this.tabPageEquaDiffModel.Controls.Add(this.label4);
            this.tabPageEquaDiffModel.Controls.Add(this.radioButtonDiffInitialCondition);
            this.tabPageEquaDiffModel.Controls.Add(this.radioButtonSameInitialCondition);
            this.tabPageEquaDiffModel.Controls.Add(this.groupBox14);
            this.tabPageEquaDiffModel.Controls.Add(this.groupBox13);
            this.tabPageEquaDiffModel.Controls.Add(this.label15);
            this.tabPageEquaDiffModel.Controls.Add(this.label14);
            this.tabPageEquaDiffModel.Controls.Add(this.equaDiffInitialTime);
            this.tabPageEquaDiffModel.Controls.Add(this.groupBox9);
            this.tabPageEquaDiffModel.Controls.Add(this.panelScaleParameter);
            this.tabPageEquaDiffModel.Controls.Add(this.radioButtonUseScaleParameterNo);
            this.tabPageEquaDiffModel.Controls.Add(this.label8);
            this.tabPageEquaDiffModel.Controls.Add(this.radioButtonScaleParameterYes);
            this.tabPageEquaDiffModel.Controls.Add(this.condinitVectors);
            this.tabPageEquaDiffModel.Location = new System.Drawing.Point(4, 22);
            this.tabPageEquaDiffModel.Name = "tabPageEquaDiffModel";
            this.tabPageEquaDiffModel.Size = new System.Drawing.Size(727, 342);
            this.tabPageEquaDiffModel.TabIndex = 1;
            this.tabPageEquaDiffModel.Text = "ODE variables";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(192, 24);
            this.label4.TabIndex = 11;
            this.label4.Text = "Same initial condition in each group:";
            // 
            // radioButtonDiffInitialCondition
            // 
            this.radioButtonDiffInitialCondition.Location = new System.Drawing.Point(264, 32);
            this.radioButtonDiffInitialCondition.Name = "radioButtonDiffInitialCondition";
            this.radioButtonDiffInitialCondition.Size = new System.Drawing.Size(56, 16);
            this.radioButtonDiffInitialCondition.TabIndex = 10;
            this.radioButtonDiffInitialCondition.Text = "No";
            this.radioButtonDiffInitialCondition.CheckedChanged += new System.EventHandler(this.radioButtonDiffInitialCondition_CheckedChanged);
            // 
            // radioButtonSameInitialCondition
            // 
            this.radioButtonSameInitialCondition.Checked = true;
            this.radioButtonSameInitialCondition.Location = new System.Drawing.Point(208, 32);
            this.radioButtonSameInitialCondition.Name = "radioButtonSameInitialCondition";
            this.radioButtonSameInitialCondition.Size = new System.Drawing.Size(48, 16);
            this.radioButtonSameInitialCondition.TabIndex = 9;
            this.radioButtonSameInitialCondition.TabStop = true;
            this.radioButtonSameInitialCondition.Text = "Yes";
            this.radioButtonSameInitialCondition.CheckedChanged += new System.EventHandler(this.radioButtonSameInitialCondition_CheckedChanged);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.Numberofcompartment);
            this.groupBox14.Location = new System.Drawing.Point(8, 240);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(192, 48);
            this.groupBox14.TabIndex = 8;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Compartment of observations:";
            this.groupBox14.Visible = false;
            // 
            // Numberofcompartment
            // 
            this.Numberofcompartment.Location = new System.Drawing.Point(16, 16);
            this.Numberofcompartment.Name = "Numberofcompartment";
            this.Numberofcompartment.Size = new System.Drawing.Size(48, 20);
            this.Numberofcompartment.TabIndex = 6;
            this.Numberofcompartment.Visible = false;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.hMax);
            this.groupBox13.Controls.Add(this.label36);
            this.groupBox13.Controls.Add(this.AtolEQ);
            this.groupBox13.Controls.Add(this.label35);
            this.groupBox13.Controls.Add(this.RtolEQ);
            this.groupBox13.Controls.Add(this.label34);
            this.groupBox13.Location = new System.Drawing.Point(8, 136);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(608, 48);
            this.groupBox13.TabIndex = 7;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Error tolerance for differential equations solver";
            // 
            // hMax
            // 
            this.hMax.Location = new System.Drawing.Point(336, 16);
            this.hMax.Name = "hMax";
            this.hMax.Size = new System.Drawing.Size(56, 20);
            this.hMax.TabIndex = 5;
            this.hMax.Text = "Inf";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(288, 16);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(40, 24);
            this.label36.TabIndex = 4;
            this.label36.Text = "Hmax:";
            // 
            // AtolEQ
            // 
            this.AtolEQ.Location = new System.Drawing.Point(208, 16);
            this.AtolEQ.Name = "AtolEQ";
            this.AtolEQ.Size = new System.Drawing.Size(56, 20);
            this.AtolEQ.TabIndex = 3;
            this.AtolEQ.Text = "1e-6";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(144, 16);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(48, 24);
            this.label35.TabIndex = 2;
            this.label35.Text = "AtolEQ:";
            // 
            // RtolEQ
            // 
            this.RtolEQ.Location = new System.Drawing.Point(80, 16);
            this.RtolEQ.Name = "RtolEQ";
            this.RtolEQ.Size = new System.Drawing.Size(48, 20);
            this.RtolEQ.TabIndex = 1;
            this.RtolEQ.Text = "1e-6";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(24, 16);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(48, 24);
            this.label34.TabIndex = 0;
            this.label34.Text = "RtolEQ:";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(256, 24);
            this.label15.TabIndex = 3;
            this.label15.Text = "initial conditions for each elementary design :";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 16);
            this.label14.TabIndex = 0;
            this.label14.Text = "Initial time:";
            // 
            // equaDiffInitialTime
            // 
            this.equaDiffInitialTime.Location = new System.Drawing.Point(96, 8);
            this.equaDiffInitialTime.Name = "equaDiffInitialTime";
            this.equaDiffInitialTime.Size = new System.Drawing.Size(40, 20);
            this.equaDiffInitialTime.TabIndex = 1;
            this.equaDiffInitialTime.Text = "0";
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(312, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(312, 72);
            this.groupBox9.TabIndex = 16;
            this.groupBox9.Text = "groupBox9";
            // 
            // panelScaleParameter
            // 
            this.panelScaleParameter.Controls.Add(this.scaleParameter);
            this.panelScaleParameter.Controls.Add(this.label10);
            this.panelScaleParameter.Location = new System.Drawing.Point(200, 248);
            this.panelScaleParameter.Name = "panelScaleParameter";
            this.panelScaleParameter.Size = new System.Drawing.Size(296, 40);
            this.panelScaleParameter.TabIndex = 12;
            this.panelScaleParameter.Visible = false;
            this.panelScaleParameter.Paint += new System.Windows.Forms.PaintEventHandler(this.panelScaleParameter_Paint);
            // 
            // scaleParameter
            // 
            this.scaleParameter.Location = new System.Drawing.Point(160, 8);
            this.scaleParameter.Name = "scaleParameter";
            this.scaleParameter.Size = new System.Drawing.Size(56, 20);
            this.scaleParameter.TabIndex = 1;
            this.scaleParameter.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(0, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(152, 24);
            this.label10.TabIndex = 0;
            this.label10.Text = "Scale parameter or value:";
            this.label10.Visible = false;
            // 
            // radioButtonUseScaleParameterNo
            // 
            this.radioButtonUseScaleParameterNo.AutoCheck = false;
            this.radioButtonUseScaleParameterNo.Location = new System.Drawing.Point(376, 200);
            this.radioButtonUseScaleParameterNo.Name = "radioButtonUseScaleParameterNo";
            this.radioButtonUseScaleParameterNo.Size = new System.Drawing.Size(48, 16);
            this.radioButtonUseScaleParameterNo.TabIndex = 15;
            this.radioButtonUseScaleParameterNo.Text = "No";
            this.radioButtonUseScaleParameterNo.Visible = false;
            this.radioButtonUseScaleParameterNo.CheckedChanged += new System.EventHandler(this.radioButtonUseScaleParameterNo_CheckedChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(216, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 24);
            this.label8.TabIndex = 14;
            this.label8.Text = "Use scale parameter";
            this.label8.Visible = false;
            // 
            // radioButtonScaleParameterYes
            // 
            this.radioButtonScaleParameterYes.AutoCheck = false;
            this.radioButtonScaleParameterYes.Location = new System.Drawing.Point(328, 200);
            this.radioButtonScaleParameterYes.Name = "radioButtonScaleParameterYes";
            this.radioButtonScaleParameterYes.Size = new System.Drawing.Size(48, 16);
            this.radioButtonScaleParameterYes.TabIndex = 13;
            this.radioButtonScaleParameterYes.Text = "Yes";
            this.radioButtonScaleParameterYes.Visible = false;
            this.radioButtonScaleParameterYes.CheckedChanged += new System.EventHandler(this.radioButtonScaleParameterYes_CheckedChanged);
            // 
            // condinitVectors
            // 
            this.condinitVectors.Location = new System.Drawing.Point(16, 80);
            this.condinitVectors.Name = "condinitVectors";
            this.condinitVectors.Size = new System.Drawing.Size(544, 56);
            this.condinitVectors.TabIndex = 4;
            // 
            // tabPageEquaDiffParameters
            // 
            this.tabPageEquaDiffParameters.Controls.Add(this.labelTextEquaDiffParams);
            this.tabPageEquaDiffParameters.Controls.Add(this.labelWarningEquaDiffParametersMissing);
            this.tabPageEquaDiffParameters.Controls.Add(this.radioAnalytical);
            this.tabPageEquaDiffParameters.Controls.Add(this.radioDifferential);
            this.tabPageEquaDiffParameters.Controls.Add(this.panel1);
            this.tabPageEquaDiffParameters.Controls.Add(this.labelintervalsVectorForEachEquation);
            this.tabPageEquaDiffParameters.Controls.Add(this.label13);
            this.tabPageEquaDiffParameters.Controls.Add(this.intervalsVectorForEachEquation);
            this.tabPageEquaDiffParameters.Location = new System.Drawing.Point(4, 22);
            this.tabPageEquaDiffParameters.Name = "tabPageEquaDiffParameters";
            this.tabPageEquaDiffParameters.Size = new System.Drawing.Size(727, 342);
            this.tabPageEquaDiffParameters.TabIndex = 2;
            this.tabPageEquaDiffParameters.Text = "Differential equation form parameters";
            // 
            // labelTextEquaDiffParams
            // 
            this.labelTextEquaDiffParams.Location = new System.Drawing.Point(80, 16);
            this.labelTextEquaDiffParams.Name = "labelTextEquaDiffParams";
            this.labelTextEquaDiffParams.Size = new System.Drawing.Size(144, 16);
            this.labelTextEquaDiffParams.TabIndex = 1;
            this.labelTextEquaDiffParams.Text = "Mean                     Variance";
            // 
            // labelWarningEquaDiffParametersMissing
            // 
            this.labelWarningEquaDiffParametersMissing.ForeColor = System.Drawing.Color.Red;
            this.labelWarningEquaDiffParametersMissing.Location = new System.Drawing.Point(80, 32);
            this.labelWarningEquaDiffParametersMissing.Name = "labelWarningEquaDiffParametersMissing";
            this.labelWarningEquaDiffParametersMissing.Size = new System.Drawing.Size(464, 40);
            this.labelWarningEquaDiffParametersMissing.TabIndex = 0;
            this.labelWarningEquaDiffParametersMissing.Text = "You dont have any model define in your Model.r file. Please create one.";
            // 
            // radioAnalytical
            // 
            this.radioAnalytical.Location = new System.Drawing.Point(72, 208);
            this.radioAnalytical.Name = "radioAnalytical";
            this.radioAnalytical.Size = new System.Drawing.Size(104, 24);
            this.radioAnalytical.TabIndex = 36;
            this.radioAnalytical.Text = "radioAnalytical";
            // 
            // radioDifferential
            // 
            this.radioDifferential.Location = new System.Drawing.Point(64, 176);
            this.radioDifferential.Name = "radioDifferential";
            this.radioDifferential.Size = new System.Drawing.Size(104, 24);
            this.radioDifferential.TabIndex = 35;
            this.radioDifferential.Text = "radioDifferential";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonSeveralEquationNo);
            this.panel1.Controls.Add(this.radioButtonSeveralEquationYes);
            this.panel1.Location = new System.Drawing.Point(232, 256);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(128, 32);
            this.panel1.TabIndex = 34;
            // 
            // radioButtonSeveralEquationNo
            // 
            this.radioButtonSeveralEquationNo.Checked = true;
            this.radioButtonSeveralEquationNo.Location = new System.Drawing.Point(72, 8);
            this.radioButtonSeveralEquationNo.Name = "radioButtonSeveralEquationNo";
            this.radioButtonSeveralEquationNo.Size = new System.Drawing.Size(48, 24);
            this.radioButtonSeveralEquationNo.TabIndex = 32;
            this.radioButtonSeveralEquationNo.TabStop = true;
            this.radioButtonSeveralEquationNo.Text = "No";
            this.radioButtonSeveralEquationNo.CheckedChanged += new System.EventHandler(this.radioButtonSeveralEquationNo_CheckedChanged);
            // 
            // radioButtonSeveralEquationYes
            // 
            this.radioButtonSeveralEquationYes.Location = new System.Drawing.Point(8, 8);
            this.radioButtonSeveralEquationYes.Name = "radioButtonSeveralEquationYes";
            this.radioButtonSeveralEquationYes.Size = new System.Drawing.Size(48, 24);
            this.radioButtonSeveralEquationYes.TabIndex = 31;
            this.radioButtonSeveralEquationYes.Text = "Yes";
            this.radioButtonSeveralEquationYes.CheckedChanged += new System.EventHandler(this.radioButtonSeveralEquationYes_CheckedChanged);
            // 
            // labelintervalsVectorForEachEquation
            // 
            this.labelintervalsVectorForEachEquation.Location = new System.Drawing.Point(16, 296);
            this.labelintervalsVectorForEachEquation.Name = "labelintervalsVectorForEachEquation";
            this.labelintervalsVectorForEachEquation.Size = new System.Drawing.Size(144, 24);
            this.labelintervalsVectorForEachEquation.TabIndex = 30;
            this.labelintervalsVectorForEachEquation.Text = "Interval for each equation";
            this.labelintervalsVectorForEachEquation.Visible = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 264);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(200, 24);
            this.label13.TabIndex = 33;
            this.label13.Text = "Model defined by several equations:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // intervalsVectorForEachEquation
            // 
            this.intervalsVectorForEachEquation.Location = new System.Drawing.Point(232, 296);
            this.intervalsVectorForEachEquation.Name = "intervalsVectorForEachEquation";
            this.intervalsVectorForEachEquation.Size = new System.Drawing.Size(376, 24);
            this.intervalsVectorForEachEquation.TabIndex = 29;
            this.intervalsVectorForEachEquation.Visible = false;
            // 
            // tabOptimization
            // 
            this.tabOptimization.Controls.Add(this.fedorovWynnOptimization);
            this.tabOptimization.Controls.Add(this.optimizationSimplex);
            this.tabOptimization.Controls.Add(this.tabControlOptimization);
            this.tabOptimization.Location = new System.Drawing.Point(4, 22);
            this.tabOptimization.Name = "tabOptimization";
            this.tabOptimization.Size = new System.Drawing.Size(777, 455);
            this.tabOptimization.TabIndex = 7;
            this.tabOptimization.Text = "Optimization algorithms";
            // 
            // fedorovWynnOptimization
            // 
            this.fedorovWynnOptimization.Location = new System.Drawing.Point(184, 8);
            this.fedorovWynnOptimization.Name = "fedorovWynnOptimization";
            this.fedorovWynnOptimization.Size = new System.Drawing.Size(168, 24);
            this.fedorovWynnOptimization.TabIndex = 2;
            this.fedorovWynnOptimization.Text = "Fedorov-Wynn";
            this.fedorovWynnOptimization.CheckedChanged += new System.EventHandler(this.fedorovWynnOptimization_CheckedChanged);
            // 
            // optimizationSimplex
            // 
            this.optimizationSimplex.Location = new System.Drawing.Point(16, 8);
            this.optimizationSimplex.Name = "optimizationSimplex";
            this.optimizationSimplex.Size = new System.Drawing.Size(168, 24);
            this.optimizationSimplex.TabIndex = 1;
            this.optimizationSimplex.Text = "Simplex";
            this.optimizationSimplex.CheckedChanged += new System.EventHandler(this.optimizationSimplex_CheckedChanged);
            // 
            // tabControlOptimization
            // 
            this.tabControlOptimization.Controls.Add(this.tabOptimizationSimplex);
            this.tabControlOptimization.Controls.Add(this.tabOptimisationFedorov);
            this.tabControlOptimization.ItemSize = new System.Drawing.Size(108, 18);
            this.tabControlOptimization.Location = new System.Drawing.Point(8, 40);
            this.tabControlOptimization.Name = "tabControlOptimization";
            this.tabControlOptimization.SelectedIndex = 0;
            this.tabControlOptimization.Size = new System.Drawing.Size(648, 320);
            this.tabControlOptimization.TabIndex = 0;
            // 
            // tabOptimizationSimplex
            // 
            this.tabOptimizationSimplex.Controls.Add(this.groupBox19);
            this.tabOptimizationSimplex.Controls.Add(this.groupBox6);
            this.tabOptimizationSimplex.Location = new System.Drawing.Point(4, 22);
            this.tabOptimizationSimplex.Name = "tabOptimizationSimplex";
            this.tabOptimizationSimplex.Size = new System.Drawing.Size(640, 294);
            this.tabOptimizationSimplex.TabIndex = 6;
            this.tabOptimizationSimplex.Text = "Simplex algorithm";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.comboBoxOptimizationSimplexResponse);
            this.groupBox19.Controls.Add(this.label11);
            this.groupBox19.Controls.Add(this.intervalsVectorSamplingTime);
            this.groupBox19.Location = new System.Drawing.Point(14, 142);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(611, 83);
            this.groupBox19.TabIndex = 4;
            this.groupBox19.TabStop = false;
            // 
            // comboBoxOptimizationSimplexResponse
            // 
            this.comboBoxOptimizationSimplexResponse.FormattingEnabled = true;
            this.comboBoxOptimizationSimplexResponse.Location = new System.Drawing.Point(15, 16);
            this.comboBoxOptimizationSimplexResponse.Name = "comboBoxOptimizationSimplexResponse";
            this.comboBoxOptimizationSimplexResponse.Size = new System.Drawing.Size(170, 21);
            this.comboBoxOptimizationSimplexResponse.TabIndex = 28;
            this.comboBoxOptimizationSimplexResponse.Text = "Select the response...";
            this.comboBoxOptimizationSimplexResponse.SelectedIndexChanged += new System.EventHandler(this.comboBoxOptimizationSimplexResponse_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(208, 24);
            this.label11.TabIndex = 26;
            this.label11.Text = "Intervals of admissible sampling times";
            // 
            // intervalsVectorSamplingTime
            // 
            this.intervalsVectorSamplingTime.Location = new System.Drawing.Point(264, 43);
            this.intervalsVectorSamplingTime.Name = "intervalsVectorSamplingTime";
            this.intervalsVectorSamplingTime.Size = new System.Drawing.Size(336, 24);
            this.intervalsVectorSamplingTime.TabIndex = 27;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.comboBoxSubjectsOpt);
            this.groupBox6.Controls.Add(this.convergenceTolerance);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.maximumIteration);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.simplexParameter);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.comboBoxPrintIteration);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.deltaTime);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Location = new System.Drawing.Point(14, 8);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(611, 128);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            // 
            // comboBoxSubjectsOpt
            // 
            this.comboBoxSubjectsOpt.DisplayMember = "Yes";
            this.comboBoxSubjectsOpt.ItemHeight = 13;
            this.comboBoxSubjectsOpt.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.comboBoxSubjectsOpt.Location = new System.Drawing.Point(264, 24);
            this.comboBoxSubjectsOpt.Name = "comboBoxSubjectsOpt";
            this.comboBoxSubjectsOpt.Size = new System.Drawing.Size(64, 21);
            this.comboBoxSubjectsOpt.TabIndex = 1;
            this.comboBoxSubjectsOpt.Text = "Yes";
            // 
            // convergenceTolerance
            // 
            this.convergenceTolerance.Location = new System.Drawing.Point(536, 72);
            this.convergenceTolerance.Name = "convergenceTolerance";
            this.convergenceTolerance.Size = new System.Drawing.Size(64, 20);
            this.convergenceTolerance.TabIndex = 25;
            this.convergenceTolerance.Text = "1e-6";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(336, 72);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(192, 24);
            this.label20.TabIndex = 24;
            this.label20.Text = "Relative convergence tolerance";
            // 
            // maximumIteration
            // 
            this.maximumIteration.Location = new System.Drawing.Point(536, 48);
            this.maximumIteration.Name = "maximumIteration";
            this.maximumIteration.Size = new System.Drawing.Size(64, 20);
            this.maximumIteration.TabIndex = 23;
            this.maximumIteration.Text = "5000";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(336, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(192, 24);
            this.label21.TabIndex = 22;
            this.label21.Text = "Maximum iteration number";
            // 
            // simplexParameter
            // 
            this.simplexParameter.Location = new System.Drawing.Point(536, 24);
            this.simplexParameter.Name = "simplexParameter";
            this.simplexParameter.Size = new System.Drawing.Size(64, 20);
            this.simplexParameter.TabIndex = 21;
            this.simplexParameter.Text = "20";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(336, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(192, 24);
            this.label22.TabIndex = 20;
            this.label22.Text = "Parameter for initial simplex building";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(264, 24);
            this.label24.TabIndex = 0;
            this.label24.Text = "Optimization of proportions or numbers of subjects";
            // 
            // comboBoxPrintIteration
            // 
            this.comboBoxPrintIteration.ItemHeight = 13;
            this.comboBoxPrintIteration.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.comboBoxPrintIteration.Location = new System.Drawing.Point(264, 72);
            this.comboBoxPrintIteration.Name = "comboBoxPrintIteration";
            this.comboBoxPrintIteration.Size = new System.Drawing.Size(64, 21);
            this.comboBoxPrintIteration.TabIndex = 5;
            this.comboBoxPrintIteration.Text = "Yes";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 72);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(96, 24);
            this.label25.TabIndex = 4;
            this.label25.Text = "Print iteration step";
            // 
            // deltaTime
            // 
            this.deltaTime.Location = new System.Drawing.Point(264, 48);
            this.deltaTime.Name = "deltaTime";
            this.deltaTime.Size = new System.Drawing.Size(64, 20);
            this.deltaTime.TabIndex = 3;
            this.deltaTime.Text = "0";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 48);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(240, 24);
            this.label26.TabIndex = 2;
            this.label26.Text = "Minimum delay between two sampling times";
            // 
            // tabOptimisationFedorov
            // 
            this.tabOptimisationFedorov.Controls.Add(this.comboBoxOptimizationFedorovResponse);
            this.tabOptimisationFedorov.Controls.Add(this.groupBox5);
            this.tabOptimisationFedorov.Controls.Add(this.fedorovNumberSamplingWindows);
            this.tabOptimisationFedorov.Controls.Add(this.label17);
            this.tabOptimisationFedorov.Controls.Add(this.label18);
            this.tabOptimisationFedorov.Controls.Add(this.fedorovMinSamplingTime);
            this.tabOptimisationFedorov.Controls.Add(this.label19);
            this.tabOptimisationFedorov.Controls.Add(this.fedorovMaxSamplingTime);
            this.tabOptimisationFedorov.Controls.Add(this.groupBox4);
            this.tabOptimisationFedorov.Controls.Add(this.label16);
            this.tabOptimisationFedorov.Location = new System.Drawing.Point(4, 22);
            this.tabOptimisationFedorov.Name = "tabOptimisationFedorov";
            this.tabOptimisationFedorov.Size = new System.Drawing.Size(640, 294);
            this.tabOptimisationFedorov.TabIndex = 4;
            this.tabOptimisationFedorov.Text = "Fedorov-Wynn algorithm";
            // 
            // comboBoxOptimizationFedorovResponse
            // 
            this.comboBoxOptimizationFedorovResponse.FormattingEnabled = true;
            this.comboBoxOptimizationFedorovResponse.Location = new System.Drawing.Point(12, 10);
            this.comboBoxOptimizationFedorovResponse.Name = "comboBoxOptimizationFedorovResponse";
            this.comboBoxOptimizationFedorovResponse.Size = new System.Drawing.Size(170, 21);
            this.comboBoxOptimizationFedorovResponse.TabIndex = 46;
            this.comboBoxOptimizationFedorovResponse.Text = "Select the response...";
            this.comboBoxOptimizationFedorovResponse.SelectedIndexChanged += new System.EventHandler(this.comboBoxOptimizationFedorovResponse_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.fedorovSamplingWindowPoints);
            this.groupBox5.Location = new System.Drawing.Point(4, 141);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(624, 96);
            this.groupBox5.TabIndex = 45;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Allowed numbers of points to be taken from each sampling interval";
            // 
            // fedorovSamplingWindowPoints
            // 
            this.fedorovSamplingWindowPoints.Location = new System.Drawing.Point(8, 16);
            this.fedorovSamplingWindowPoints.Name = "fedorovSamplingWindowPoints";
            this.fedorovSamplingWindowPoints.Size = new System.Drawing.Size(608, 72);
            this.fedorovSamplingWindowPoints.TabIndex = 0;
            this.fedorovSamplingWindowPoints.events += new d2vector.OnListChange(this.fedorovSamplingWindowPoints_events);
            // 
            // fedorovNumberSamplingWindows
            // 
            this.fedorovNumberSamplingWindows.Location = new System.Drawing.Point(160, 252);
            this.fedorovNumberSamplingWindows.Name = "fedorovNumberSamplingWindows";
            this.fedorovNumberSamplingWindows.ReadOnly = true;
            this.fedorovNumberSamplingWindows.Size = new System.Drawing.Size(32, 20);
            this.fedorovNumberSamplingWindows.TabIndex = 27;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(200, 252);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(224, 23);
            this.label17.TabIndex = 40;
            this.label17.Text = "Total number of sampling times per subject";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(440, 252);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 23);
            this.label18.TabIndex = 41;
            this.label18.Text = "Min";
            // 
            // fedorovMinSamplingTime
            // 
            this.fedorovMinSamplingTime.Enabled = false;
            this.fedorovMinSamplingTime.Location = new System.Drawing.Point(472, 252);
            this.fedorovMinSamplingTime.Name = "fedorovMinSamplingTime";
            this.fedorovMinSamplingTime.Size = new System.Drawing.Size(56, 20);
            this.fedorovMinSamplingTime.TabIndex = 42;
            this.fedorovMinSamplingTime.TextChanged += new System.EventHandler(this.fedorovMinSamplingTime_TextChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(536, 252);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 23);
            this.label19.TabIndex = 43;
            this.label19.Text = "Max";
            // 
            // fedorovMaxSamplingTime
            // 
            this.fedorovMaxSamplingTime.Enabled = false;
            this.fedorovMaxSamplingTime.Location = new System.Drawing.Point(568, 252);
            this.fedorovMaxSamplingTime.Name = "fedorovMaxSamplingTime";
            this.fedorovMaxSamplingTime.Size = new System.Drawing.Size(56, 20);
            this.fedorovMaxSamplingTime.TabIndex = 44;
            this.fedorovMaxSamplingTime.TextChanged += new System.EventHandler(this.fedorovMaxSamplingTime_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.fedorovSamplingTime);
            this.groupBox4.Location = new System.Drawing.Point(4, 37);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(624, 96);
            this.groupBox4.TabIndex = 38;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Allowed sampling times for each sampling interval";
            // 
            // fedorovSamplingTime
            // 
            this.fedorovSamplingTime.Location = new System.Drawing.Point(8, 16);
            this.fedorovSamplingTime.Name = "fedorovSamplingTime";
            this.fedorovSamplingTime.Size = new System.Drawing.Size(608, 72);
            this.fedorovSamplingTime.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 252);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(152, 24);
            this.label16.TabIndex = 26;
            this.label16.Text = "Number of sampling interval";
            // 
            // labelMeanVarAnalytical
            // 
            this.labelMeanVarAnalytical.Location = new System.Drawing.Point(80, 16);
            this.labelMeanVarAnalytical.Name = "labelMeanVarAnalytical";
            this.labelMeanVarAnalytical.Size = new System.Drawing.Size(144, 16);
            this.labelMeanVarAnalytical.TabIndex = 0;
            this.labelMeanVarAnalytical.Text = "Mean                     Variance";
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuNewProject,
            this.menuOpenProject,
            this.menuSave,
            this.menuItemSaveProjectAs,
            this.menuItem6,
            this.menuQuit});
            this.menuItem1.Text = "File";
            // 
            // menuNewProject
            // 
            this.menuNewProject.Index = 0;
            this.menuNewProject.Text = "New project";
            this.menuNewProject.Click += new System.EventHandler(this.menuNewProject_Click);
            // 
            // menuOpenProject
            // 
            this.menuOpenProject.Index = 1;
            this.menuOpenProject.Text = "Open project...";
            this.menuOpenProject.Click += new System.EventHandler(this.menuOpenProject_Click);
            // 
            // menuSave
            // 
            this.menuSave.Enabled = false;
            this.menuSave.Index = 2;
            this.menuSave.Text = "Save project";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuItemSaveProjectAs
            // 
            this.menuItemSaveProjectAs.Enabled = false;
            this.menuItemSaveProjectAs.Index = 3;
            this.menuItemSaveProjectAs.Text = "Save project as...";
            this.menuItemSaveProjectAs.Click += new System.EventHandler(this.menuItemSaveProjectAs_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 4;
            this.menuItem6.Text = "-";
            // 
            // menuQuit
            // 
            this.menuQuit.Index = 5;
            this.menuQuit.Text = "Quit";
            this.menuQuit.Click += new System.EventHandler(this.menuQuit_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuEvaluation,
            this.menuOptimization});
            this.menuItem2.Text = "Run";
            // 
            // menuEvaluation
            // 
            this.menuEvaluation.Enabled = false;
            this.menuEvaluation.Index = 0;
            this.menuEvaluation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem4,
            this.menuItemEvalBlockDiagMatrix});
            this.menuEvaluation.Text = "Evaluation";
            this.menuEvaluation.Click += new System.EventHandler(this.menuEvaluation_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 0;
            this.menuItem4.Text = "Block diagonal Fisher matrix";
            this.menuItem4.Click += new System.EventHandler(this.menuEvaluation_Click);
            // 
            // menuItemEvalBlockDiagMatrix
            // 
            this.menuItemEvalBlockDiagMatrix.Index = 1;
            this.menuItemEvalBlockDiagMatrix.Text = "Complete Fisher matrix";
            this.menuItemEvalBlockDiagMatrix.Click += new System.EventHandler(this.menuEvalBlockDiagMatrix_Click);
            // 
            // menuOptimization
            // 
            this.menuOptimization.Enabled = false;
            this.menuOptimization.Index = 1;
            this.menuOptimization.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemOptiBlockDiagFisher,
            this.menuItemCompleteFisherMatrix});
            this.menuOptimization.Text = "Optimization";
            this.menuOptimization.Click += new System.EventHandler(this.menuOptimization_Click);
            // 
            // menuItemOptiBlockDiagFisher
            // 
            this.menuItemOptiBlockDiagFisher.Index = 0;
            this.menuItemOptiBlockDiagFisher.Text = "Block diagonal Fisher matrix";
            this.menuItemOptiBlockDiagFisher.Click += new System.EventHandler(this.menuItemOptiBlockDiagFisher_Click);
            // 
            // menuItemCompleteFisherMatrix
            // 
            this.menuItemCompleteFisherMatrix.Index = 1;
            this.menuItemCompleteFisherMatrix.Text = "Complete Fisher matrix";
            this.menuItemCompleteFisherMatrix.Click += new System.EventHandler(this.menuItemCompleteFisherMatrix_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuAbout});
            this.menuItem3.Text = "?";
            // 
            // menuAbout
            // 
            this.menuAbout.Index = 0;
            this.menuAbout.Text = "About";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // timerLinux
            // 
            this.timerLinux.Tick += new System.EventHandler(this.timerLinux_Tick);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(809, 565);
            this.Controls.Add(this.mainTab);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.Name = "Form1";
            this.Text = "PFIM Interface 3.1";
            this.mainTab.ResumeLayout(false);
            this.tabInput.ResumeLayout(false);
            this.tabInput.PerformLayout();
            this.tabGraph.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.tabProtocol.ResumeLayout(false);
            this.groupBoxDoseRegimen.ResumeLayout(false);
            this.groupBoxDoseRegimen.PerformLayout();
            this.panelDoses.ResumeLayout(false);
            this.panelDoses.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabModel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabModels.ResumeLayout(false);
            this.tabPageAnalyticalModel.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panelLibrary.ResumeLayout(false);
            this.panelLibrary.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelModelDose.ResumeLayout(false);
            this.tabPageParameters.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBoxParametersAnalytical.ResumeLayout(false);
            this.groupBoxParametersAnalytical.PerformLayout();
            this.tabPageEquaDiffModel.ResumeLayout(false);
            this.tabPageEquaDiffModel.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.panelScaleParameter.ResumeLayout(false);
            this.panelScaleParameter.PerformLayout();
            this.tabPageEquaDiffParameters.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabOptimization.ResumeLayout(false);
            this.tabControlOptimization.ResumeLayout(false);
            this.tabOptimizationSimplex.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabOptimisationFedorov.ResumeLayout(false);
            this.tabOptimisationFedorov.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
