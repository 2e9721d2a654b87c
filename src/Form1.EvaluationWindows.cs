/*
 * Builds the R script inputs from the form's current settings and starts an R evaluation run.
 * EvaluationWindows first picks the plot file name from the output radio buttons and waits until
 * that file is free or the user cancels. When an R path is found, it rewrites the model script:
 * earlier generated lines are dropped while copying into a sidecar file whose name ends in "w",
 * fresh R assignments built from the model combo boxes and the vectorvar controls are appended,
 * and the sidecar is copied back over the script. For the combined ODE-analytic case it instead
 * collects argument strings, and in every case it ends by opening an RConsole window and running
 * it on a new thread. The remaining members keep the scale parameter panel in step with its radio
 * buttons and pass the save menu on to SaveProject.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.IO;

namespace PFIM
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Open plot windows and do computation for option 
        /// </summary>
        private void EvaluationWindows(execTypes execType, int fedOption)
        {
            // Holds the plot file path; it is rebuilt on every pass of the loop below.
            string fileName;
            // The loop ends only in two ways: the file is found free (break), or the user picks
            // Cancel (the method returns without running anything).
            while (true)
            {
                // The extension follows the chosen radio button: .gs for Postscript, .pdf for
                // JPEG, and .jpg when neither of those is checked. The path is the project folder
                // text plus "Rplots", with no separator added, so projectLocation.Text must
                // already end in one.
                fileName = projectLocation.Text + "Rplots";
                if (radioButtonOutputGS.Checked)
                    fileName += ".gs";
                else if (radioButtonOutputJPEG.Checked)
                    fileName += ".pdf";
                else
                    fileName += ".jpg";
                // When alreadyOpened reports the file as in use, the user is asked to close the
                // other program. Retry goes round the loop and checks the same path again.
                if (alreadyOpened(fileName))
                {
                  
                    if (MessageBox.Show("The output graph file " + fileName + " is already opened by another application, Please close the other application and try again", "PFIM", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                        return;
                }
                else
                    break;
            }
            // When GetRPath returns null, the rest of the method is skipped and no script is
            // written and no console is opened.
            string RPath = GetRPath();
            if (RPath != null)
            {
                // Stays null for every branch except the combined ODE-analytic one, which fills it
                // with five strings for RConsole.
                object[] args = null;
                StreamWriter sw;
                // The script is created with one empty line when it does not exist yet, because
                // each branch below opens it with a StreamReader, which throws on a missing file.
                if ((!System.IO.File.Exists(projectLocation.Text + modelFile.Text)))
                {
                    sw = new StreamWriter(projectLocation.Text + modelFile.Text);
                    sw.WriteLine("");
                    sw.Close();
                }
                Model m = FindModel(comboBoxModelLibrary.Text);
                // Taken when the model is analytic with one response and no custom model: the
                // differential radio is off, and either the library model or the model in
                // comboBoxAnalyticModelsReelPD is found and is not ODE.
                if ((!radioDifferential.Checked) && (customModel == null) && (NumberOfResponses == 1 && ((FindModel(comboBoxModelLibrary.Text) != null && (!FindModel(comboBoxModelLibrary.Text).ODE) || (FindModel(comboBoxAnalyticModelsReelPD.Text) != null && (!FindModel(comboBoxAnalyticModelsReelPD.Text).ODE))))))  // analytic model unique response
                {
                    // The script is read in full and rewritten into the sidecar path (script name
                    // plus "w"), because the same file cannot be rewritten while it is being read.
                    // The sidecar is later copied back over the original.
                    StreamReader sr = new StreamReader(projectLocation.Text + modelFile.Text);
                    sw = new StreamWriter(projectLocation.Text + modelFile.Text + "w");
                    ArrayList L = new ArrayList();
                    string aux;
                    // Reads every line into L until ReadLine returns null at end of file.
                    while (true)
                    {
                        aux = sr.ReadLine();
                        if (aux == null)
                        {
                            break;
                        }
                        L.Add(aux);
                    }
                    int i;
                    for (i = 0; i < L.Count; i++)
                    {
                        aux = (string)L[i];
                        // Drops lines generated on an earlier run, so that repeated runs do not
                        // pile up copies. Only a line whose marker (with its two leading spaces)
                        // starts after column 0 is dropped; all other lines are copied unchanged.
                        if (aux.IndexOf("  ### automaticaly added") > 0)
                        {

                        }
                        else
                            sw.WriteLine(aux);
                    }
                    sr.Close();
                    // Starts an empty R list; the tf[[1]] assignment below fills its first
                    // element.
                    sw.WriteLine("tf<-list()  ### automaticaly added");
                    // Collects the names of the form variables as "formA," and so on; the trailing
                    // comma is cut off after the loop.
                    string formForXFile = "form<-c(";
                    // With the branch test requiring one response, this loop runs once, for i = 0
                    // and the letter 'A'.
                    for (i = 0; i < NumberOfResponses; i++)
                    {
                        // Character code 65 is 'A', so response i is named formA, formB, and so
                        // on.
                        char c = Convert.ToChar (65 + i);
                        string cstring = c + "";
                        if (customModel != null)
                        {
                            sw.Write("form" + cstring + "<-" + customModel.Name + "(");
                            formForXFile += "form" + cstring + ",";
                        }
                        else if (comboBoxModelLibrary.Text != "")
                        {
                            // For the first response the library model is called with the variable
                            // arguments. A later response would instead call the second combo's
                            // model with formA as its first argument.
                            if (i == 0)
                            {
                                sw.Write("form" + cstring + "<-" + comboBoxModelLibrary.Text + "(");
                            }
                            else
                            {
                                sw.Write("form" + cstring + "<-" + comboBoxAnalyticModelsReelPD.Text + "(formA");
                            }
                            formForXFile += "form" + cstring + ",";

                        }
                        // f marks the first argument, so that ", " is written before every
                        // argument except the first. Arguments come in the order of
                        // groupBoxVariablesAnalytic.Controls.
                        bool f = true;
                        // Each control whose Name starts with "vectorvar" gives one R argument.
                        // The rest of the name is the argument name, so a control named
                        // vectorvardose writes "dose=" followed by its value.
                        foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                        {
                            if (ie.Name.StartsWith("vectorvar"))
                            {
                                if (!f)
                                    sw.Write(", ");
                                // Every control named vectorvar... must be a d1vector; otherwise
                                // dve is null and the Write below throws.
                                d1vector dve = ie as d1vector;
                                // N and tau are written as the raw text of the Vector box; every
                                // other variable goes through ToRString.
                                if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                else
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                f = false;
                            }
                        }
                        // Keeps element [[1]] of the model call. For example, with library model
                        // m1 and controls vectorvarN holding 10, the line reads
                        // formA<-m1(N=10)[[1]] followed by the marker.
                        sw.WriteLine(")[[1]]  ### automaticaly added");
                        // The same model is called again with the same arguments, and its element
                        // [[2]] is stored in tf[[1]]. The R model therefore runs twice with
                        // identical inputs.
                        if (i == 0)
                            sw.Write("tf[[1]]<-" + comboBoxModelLibrary.Text + "(");
                        else
                            sw.Write("tf[[1]]<-" + comboBoxAnalyticModelsReelPD.Text + "(formA");
                        // Resets the separator flag so that the second argument list starts
                        // without a leading comma.
                        f = true;
                        foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                        {
                            if (ie.Name.StartsWith("vectorvar"))
                            {
                                if (!f)
                                    sw.Write(", ");
                                d1vector dve = ie as d1vector;
                                if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                else
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                f = false;
                            }
                        }
                        sw.WriteLine(")[[2]]  ### automaticaly added");
                    }
                    // Removes the last comma and closes the vector. For example, "form<-c(formA,"
                    // becomes "form<-c(formA)".
                    sw.WriteLine(formForXFile.Substring(0, formForXFile.Length - 1) + ")  ### automaticaly added");
                    sw.Close();
                    // The copy over the script is tried up to ten times, 100 ms apart (about one
                    // second in all), because another program may still hold the file. If every
                    // try fails, the error is shown and R is not started on the old script.
                    for (int j = 0; j < 10; j++)
                    {
                        // The sleep comes before every attempt, including the first, so even a
                        // successful copy waits 100 ms.
                        Thread.Sleep(100);
                        try
                        {
                            System.IO.File.Copy(projectLocation.Text + modelFile.Text + "w", projectLocation.Text + modelFile.Text, true);
                        }
                        catch (System.Exception exc)
                        {
                            // Failures on attempts 0 to 8 go straight to the next try. Only the
                            // tenth failure reaches the message box and the return.
                            if (j < 9) continue;
                            MessageBox.Show(exc.Message, Localization.error);
                            return;
                        }
                        // Reached only when File.Copy succeeds (overwrite is true), ending the
                        // retries.
                        break;

                    }
                }
                // Taken for a custom model with a single response when the differential radio is
                // off.
                if ((!radioDifferential.Checked) && (customModel != null) && (NumberOfResponses == 1))  // custom model unique response
                {
                    // Same read, filter and sidecar steps as the analytic branch above, with the
                    // same marker rule for dropping old lines.
                    StreamReader sr = new StreamReader(projectLocation.Text + modelFile.Text);
                    sw = new StreamWriter(projectLocation.Text + modelFile.Text + "w");
                    ArrayList L = new ArrayList();
                    string aux;
                    while (true)
                    {
                        aux = sr.ReadLine();
                        if (aux == null)
                        {
                            break;
                        }
                        L.Add(aux);
                    }
                    int i;
                    for (i = 0; i < L.Count; i++)
                    {
                        aux = (string)L[i];
                        if (aux.IndexOf("  ### automaticaly added") > 0)
                        {

                        }
                        else
                            sw.WriteLine(aux);
                    }
                    sr.Close();
                    // The list is written, but the tf<- line written after the loop replaces it
                    // with a plain assignment.
                    sw.WriteLine("tf<-list()  ### automaticaly added");
                    string formForXFile = "form<-c(";
                    // Runs once here, so it writes formA<-CustomName(args), and because
                    // customModel is set, the library-model path is not used.
                    for (i = 0; i < NumberOfResponses; i++)
                    {
                        char c = Convert.ToChar(65 + i);
                        string cstring = c + "";
                        if (customModel != null)
                        {
                            sw.Write("form" + cstring + "<-" + customModel.Name + "(");
                            formForXFile += "form" + cstring + ",";
                        }
                        else if (comboBoxModelLibrary.Text != "")
                        {
                            if (i == 0)
                            {
                                sw.Write("form" + cstring + "<-" + comboBoxModelLibrary.Text + "(");
                            }
                            else
                            {
                                sw.Write("form" + cstring + "<-" + comboBoxAnalyticModelsReelPD.Text + "(formA");
                            }
                            formForXFile += "form" + cstring + ",";

                        }
                        bool f = true;
                        foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                        {
                            if (ie.Name.StartsWith("vectorvar"))
                            {
                                if (!f)
                                    sw.Write(", ");
                                d1vector dve = ie as d1vector;
                                if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                else
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                f = false;
                            }
                        }
                        // With one response this always takes the else path, so formA keeps
                        // element [[1]].
                        if (NumberOfResponses >= 2)
                        {
                            sw.WriteLine(")[[" + (i + 1).ToString()+"]]  ### automaticaly added");
                        }
                        else
                        {
                            sw.WriteLine(")[[1]]  ### automaticaly added");
                        }


                    }
                    // Always true in this branch. tf takes element [[NumberOfResponses+1]], which
                    // is [[2]] for one response, from a second call with the same arguments.
                    if (customModel != null)
                    {
                        sw.Write("tf<-" + customModel.Name + "(");
                        bool f = true;
                        foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                        {
                            if (ie.Name.StartsWith("vectorvar"))
                            {
                                if (!f)
                                    sw.Write(", ");
                                d1vector dve = ie as d1vector;
                                if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                else
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                f = false;
                            }
                        }
                        // Example: a custom model f with a vectorvardose control gives
                        // formA<-f(dose=...)[[1]] and tf<-f(dose=...)[[2]], then form<-c(formA),
                        // each followed by the marker.
                        sw.WriteLine(")[["+(NumberOfResponses+1).ToString()+"]]  ### automaticaly added");
                    }
                    sw.WriteLine(formForXFile.Substring(0, formForXFile.Length - 1) + ")  ### automaticaly added");
                    sw.Close();
                    for (int j = 0; j < 10; j++)
                    {
                        Thread.Sleep(100);
                        try
                        {
                            System.IO.File.Copy(projectLocation.Text + modelFile.Text + "w", projectLocation.Text + modelFile.Text, true);
                        }
                        catch (System.Exception exc)
                        {
                            if (j < 9) continue;
                            MessageBox.Show(exc.Message, Localization.error);
                            return;
                        }
                        break;

                    }

                }
                // Taken for two responses with no custom model when both combo models are found
                // and neither is ODE. The combined ODE branch below tests the opposite, so with
                // two responses only one of the two can run.
                if ((!radioDifferential.Checked) && (customModel == null ) && (NumberOfResponses == 2 && ((FindModel(comboBoxModelLibrary.Text) != null && (!FindModel(comboBoxModelLibrary.Text).ODE) && (FindModel(comboBoxAnalyticModelsReelPD.Text) != null && (!FindModel(comboBoxAnalyticModelsReelPD.Text).ODE))))))  // analytic model two responses
                {
                    StreamReader sr = new StreamReader(projectLocation.Text + modelFile.Text);
                    sw = new StreamWriter(projectLocation.Text + modelFile.Text + "w");
                    ArrayList L = new ArrayList();
                    string aux;
                    while (true)
                    {
                        aux = sr.ReadLine();
                        if (aux == null)
                        {
                            break;
                        }
                        L.Add(aux);
                    }
                    int i;
                    for (i = 0; i < L.Count; i++)
                    {
                        aux = (string)L[i];
                        if (aux.IndexOf("  ### automaticaly added") > 0)
                        {

                        }
                        else
                            sw.WriteLine(aux);
                    }
                    sr.Close();
                    // The list gets tf[[1]] from the first model and tf[[2]] from the second.
                    sw.WriteLine("tf<-list()  ### automaticaly added");
                    string formForXFile = "form<-c(";
                    for (i = 0; i < NumberOfResponses; i++)
                    {
                        // Set for the second response, whose model gets formA as its only
                        // argument, so both variable-argument loops are skipped for it.
                        bool writeFormA = false;
                        char c = Convert.ToChar(65 + i);
                        string cstring = c + "";
                        if (customModel != null)
                        {
                            sw.Write("form" + cstring + "<-" + customModel.Name + "(");
                            formForXFile += "form" + cstring + ",";
                        }
                        else if (comboBoxModelLibrary.Text != "")
                        {
                            // i = 0 calls the library model with the variable arguments. i = 1
                            // writes "formB<-<second model>(formA" with no other arguments.
                            if (i == 0)
                            {
                                sw.Write("form" + cstring + "<-" + comboBoxModelLibrary.Text + "(");
                            }
                            else
                            {
                                sw.Write("form" + cstring + "<-" + comboBoxAnalyticModelsReelPD.Text + "(formA");
                                writeFormA = true;
                            }
                            formForXFile += "form" + cstring + ",";

                        }
                        bool f = true;
                        // Only the first response gets the vectorvar arguments.
                        if (!writeFormA)
                        {
                            foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                            {
                                if (ie.Name.StartsWith("vectorvar"))
                                {
                                    if (!f)
                                        sw.Write(", ");
                                    d1vector dve = ie as d1vector;
                                    if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                        sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                    else
                                        sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                    f = false;

                                }
                            }
                        }

                        // Always false here, since the branch test requires customModel to be
                        // null. Each response therefore goes to the else path.
                        if (customModel != null)
                        {
                            if (NumberOfResponses >= 2)
                            {
                                sw.WriteLine(")[[" + (i + 1).ToString() + "]]  ### automaticaly added");
                            }
                            else
                            {
                                sw.WriteLine(")[[1]]  ### automaticaly added");
                            }
                        }
                        else
                        {
                            // Both responses keep element [[1]] of their call in formA or formB.
                            sw.WriteLine(")[[1]]  ### automaticaly added");
                            // Always true here. This starts the tf[[i+1]] line, calling the same
                            // model as formA or formB did.
                            if (NumberOfResponses >= 2)
                            {
                                if (i == 0)
                                {
                                    sw.Write("tf[[" + (i + 1).ToString() + "]]<-" + comboBoxModelLibrary.Text + "(");
                                }
                                else
                                {
                                    sw.Write("tf[[" + (i + 1).ToString() + "]]<-" + comboBoxAnalyticModelsReelPD.Text + "(formA");
                                }

                            }
                        }
                        // For i = 0 the arguments are repeated for the tf[[1]] call. For i = 1 the
                        // call stays "(formA", which then closes with [[2]].
                        if (NumberOfResponses >= 2)
                        {
                            if (!writeFormA)
                            {
                                f = true;
                                foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                                {
                                    if (ie.Name.StartsWith("vectorvar"))
                                    {
                                        if (!f)
                                            sw.Write(", ");
                                        d1vector dve = ie as d1vector;
                                        if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                            sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                        else
                                            sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                        f = false;

                                    }
                                }
                            }
                            // Worked output for library m1 and second model m2:
                            // formA<-m1(args)[[1]], tf[[1]]<-m1(args)[[2]], formB<-m2(formA)[[1]],
                            // tf[[2]]<-m2(formA)[[2]], form<-c(formA,formB).
                            if (customModel == null)
                                sw.WriteLine(")[[2]]  ### automaticaly added");
                        }
                    }
                     // Never true in this branch, because the branch test requires customModel to
                     // be null.
                     if (customModel != null)
                    {
                        sw.Write("tf<-" + customModel.Name + "(");
                        bool f = true;
                        foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                        {
                            if (ie.Name.StartsWith("vectorvar"))
                            {
                                if (!f)
                                    sw.Write(", ");
                                d1vector dve = ie as d1vector;
                                if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                else
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                f = false;
                            }
                        }
                        sw.WriteLine(")[[" + (NumberOfResponses + 1).ToString() + "]]  ### automaticaly added");
                    }

                    // For two responses this writes form<-c(formA,formB).
                    sw.WriteLine(formForXFile.Substring(0, formForXFile.Length - 1) + ")  ### automaticaly added");
                    sw.Close();
                    for (int j = 0; j < 10; j++)
                    {
                        Thread.Sleep(100);
                        try
                        {
                            System.IO.File.Copy(projectLocation.Text + modelFile.Text + "w", projectLocation.Text + modelFile.Text, true);
                        }
                        catch (System.Exception exc)
                        {
                            if (j < 9) continue;
                            MessageBox.Show(exc.Message, Localization.error);
                            return;
                        }
                        break;

                    }
                }
                // This branch handles a custom model with two or more responses: form<letter> takes
                // element [[i+1]] of the model call, and tf the element after the last response.
                if ((!radioDifferential.Checked)  && (customModel != null ) &&  (NumberOfResponses >= 2))  // custom model several responses
                {
                    // Same read, filter and sidecar steps as the branches above.
                    StreamReader sr = new StreamReader(projectLocation.Text + modelFile.Text);
                    sw = new StreamWriter(projectLocation.Text + modelFile.Text + "w");
                    ArrayList L = new ArrayList();
                    string aux;
                    while (true)
                    {
                        aux = sr.ReadLine();
                        if (aux == null)
                        {
                            break;
                        }
                        L.Add(aux);
                    }
                    int i;
                    for (i = 0; i < L.Count; i++)
                    {
                        aux = (string)L[i];
                        if (aux.IndexOf("  ### automaticaly added") > 0)
                        {

                        }
                        else
                            sw.WriteLine(aux);
                    }
                    sr.Close();
                    sw.WriteLine("tf<-list()  ### automaticaly added");
                    string formForXFile = "form<-c(";
                    // Writes one line per response. Each line calls the custom model with the full
                    // variable arguments and keeps element [[i+1]].
                    for (i = 0; i < NumberOfResponses; i++)
                    {
                        char c = Convert.ToChar(65 + i);
                        string cstring = c + "";
                        if (customModel != null)
                        {
                            sw.Write("form" + cstring + "<-" + customModel.Name + "(");
                            formForXFile += "form" + cstring + ",";
                        }
                        else if (comboBoxModelLibrary.Text != "")
                        {
                            if (i == 0)
                            {
                                sw.Write("form" + cstring + "<-" + comboBoxModelLibrary.Text + "(");
                            }
                            else
                            {
                                sw.Write("form" + cstring + "<-" + comboBoxAnalyticModelsReelPD.Text + "(formA");
                            }
                            formForXFile += "form" + cstring + ",";

                        }
                        bool f = true;
                        foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                        {
                            if (ie.Name.StartsWith("vectorvar"))
                            {
                                if (!f)
                                    sw.Write(", ");
                                d1vector dve = ie as d1vector;
                                if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                else
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                f = false;
                            }
                        }
                        // Always true here. With three responses the lines end in [[1]], [[2]] and
                        // [[3]] for formA, formB and formC.
                        if (customModel != null)
                        {
                            if (NumberOfResponses >= 2)
                            {
                                sw.WriteLine(")[[" + (i + 1).ToString() + "]]  ### automaticaly added");
                            }
                            else
                            {
                                sw.WriteLine(")[[1]]  ### automaticaly added");
                            }
                        }
                        else
                        {
                            sw.WriteLine(")[[1]]  ### automaticaly added");
                            if (NumberOfResponses >= 2)
                            {
                                if (i == 0)
                                {
                                    sw.Write("tf[[" + (i + 1).ToString() + "]]<-" + comboBoxModelLibrary.Text + "(");
                                }
                                else
                                {
                                    sw.Write("tf[[" + (i + 1).ToString() + "]]<-" + comboBoxAnalyticModelsReelPD.Text + "(formA");
                                }
                            }
                        }
                        if (NumberOfResponses >= 2 && customModel == null)
                        {
                            f = true;
                            foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                            {
                                if (ie.Name.StartsWith("vectorvar"))
                                {
                                    if (!f)
                                        sw.Write(", ");
                                    d1vector dve = ie as d1vector;
                                    if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                        sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                    else
                                        sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                    f = false;
                                }
                            }
                            if (customModel == null)
                                sw.WriteLine(")[[2]]  ### automaticaly added");
                        }
                    }
                    // tf takes element [[NumberOfResponses+1]]. With three responses that is
                    // [[4]], from a fourth call with the same arguments.
                    if (customModel != null)
                    {
                        sw.Write("tf<-" + customModel.Name + "(");
                        bool f = true;
                        foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                        {
                            if (ie.Name.StartsWith("vectorvar"))
                            {
                                if (!f)
                                    sw.Write(", ");
                                d1vector dve = ie as d1vector;
                                if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                                else
                                    sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                                f = false;
                            }
                        }
                        sw.WriteLine(")[[" + (NumberOfResponses + 1).ToString() + "]]  ### automaticaly added");
                    }

                    // With three responses this writes form<-c(formA,formB,formC).
                    sw.WriteLine(formForXFile.Substring(0, formForXFile.Length - 1) + ")  ### automaticaly added");
                    sw.Close();
                    for (int j = 0; j < 10; j++)
                    {
                        Thread.Sleep(100);
                        try
                        {
                            System.IO.File.Copy(projectLocation.Text + modelFile.Text + "w", projectLocation.Text + modelFile.Text, true);
                        }
                        catch (System.Exception exc)
                        {
                            if (j < 9) continue;
                            MessageBox.Show(exc.Message, Localization.error);
                            return;
                        }
                        break;

                    }
                }

                // Unlike the analytic branches this test does not check radioDifferential. It runs
                // whenever there is no custom model, one response and an ODE library model.
                if ((customModel == null )&& (NumberOfResponses == 1) && FindModel(comboBoxModelLibrary.Text) != null && (FindModel(comboBoxModelLibrary.Text).ODE))  // library model unique response ODE
                {
                    // Same sidecar read as the other branches, but the filter below works by line
                    // prefix rather than by the marker.
                    StreamReader sr = new StreamReader(projectLocation.Text + modelFile.Text);
                    sw = new StreamWriter(projectLocation.Text + modelFile.Text + "w");
                    ArrayList L = new ArrayList();
                    string aux;
                    while (true)
                    {
                        aux = sr.ReadLine();
                        if (aux == null)
                        {
                            break;
                        }
                        L.Add(aux);
                    }
                    int i;
                    // Only the last three lines are tested for removal. With 10 lines, i > 6
                    // selects indices 7, 8 and 9.
                    for (i = 0; i < L.Count; i++)
                    {
                        aux = (string)L[i];
                        // Among those last three lines, any line starting with "tf[[" or
                        // "formED<-" is dropped. Marker lines elsewhere are kept, unlike in the
                        // analytic branches.
                        if ((i> L.Count -4 ) && (aux.StartsWith("tf[[") || aux.StartsWith("formED<-")))
                        {

                        }
                        else
                            sw.WriteLine(aux);
                    }
                    sr.Close();
                    // The ODE case writes a single formED assignment: the library model called
                    // with the vectorvar arguments, with no [[ ]] index and no tf or form lines.
                    sw.Write("formED<-" + comboBoxModelLibrary.Text + "(");
                    bool f = true;
                    foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                    {
                        if (ie.Name.StartsWith("vectorvar"))
                        {
                            if (!f)
                                sw.Write(", ");
                            d1vector dve = ie as d1vector;
                            if (ie.Name.Substring("vectorvar".Length) == "N" || ie.Name.Substring("vectorvar".Length) == "tau")
                                sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.Vector.Text);
                            else
                                sw.Write(ie.Name.Substring("vectorvar".Length) + "=" + dve.ToRString());
                            f = false;
                        }
                    }
                    // The marker here is kept only for the lines' shape; removal on the next run
                    // of this branch relies on the formED<- prefix among the last three lines.
                    sw.WriteLine(")  ### automaticaly added");
                    
                    sw.Close();
                    // Copies the sidecar back over the script, with the same ten tries as the
                    // other branches.
                    for (int j = 0; j < 10; j++)
                    {
                        Thread.Sleep(100);
                        try
                        {
                            System.IO.File.Copy(projectLocation.Text + modelFile.Text + "w", projectLocation.Text + modelFile.Text, true);
                        }
                        catch (System.Exception exc)
                        {
                            if (j < 9) continue;
                            MessageBox.Show(exc.Message, Localization.error);
                            return;
                        }
                        break;

                    }
                }
                // Taken for two responses with no custom model when at least one of the two combo
                // models is found and is ODE. As with the ODE branch above, the differential radio
                // is not tested.
                if ((customModel == null && (NumberOfResponses == 2 && ((FindModel(comboBoxModelLibrary.Text) != null && FindModel(comboBoxModelLibrary.Text).ODE) || (FindModel(comboBoxAnalyticModelsReelPD.Text) != null && FindModel(comboBoxAnalyticModelsReelPD.Text).ODE))))
  ) 
 // library model combined ODE-analytic
                {
                   
                    // For a combined ODE and analytic model the script is not rewritten; the two
                    // model names as the combo boxes give them (R reports one that is missing)
                    // plus dose, tau and TInf go to RConsole as arguments. "NA" is kept for any
                    // of these three that has no matching variable control.
                    args = new object[]{comboBoxModelLibrary.Text, comboBoxAnalyticModelsReelPD.Text, "NA","NA","NA"};
                    // Looks only for the vectorvar controls named dose, tau and TInf. Each found
                    // value is wrapped in c(...) around its raw Vector text.
                    foreach (Control ie in groupBoxVariablesAnalytic.Controls)
                    {
                        if (ie.Name.StartsWith("vectorvar"))
                        {
                            d1vector dve = ie as d1vector;
                            // Slot 2 is dose, slot 3 is tau and slot 4 is TInf. Slots 0 and 1 hold
                            // the two model names.
                            if (ie.Name.Substring("vectorvar".Length) == "dose")
                                args[2] = "c(" + dve.Vector.Text +")";
                            else  if (ie.Name.Substring("vectorvar".Length) == "tau")
                                args[3] = "c(" + dve.Vector.Text +")";
                            else  if (ie.Name.Substring("vectorvar".Length) == "TInf")
                                args[4] = "c(" + dve.Vector.Text +")";
                        }
                    }
                    // The dose combo overrides any vectorvardose value. The first item uses
                    // doseValue.Text as typed, and the second uses doseVector.ToRString(). Any
                    // other selection keeps the value found above, or "NA".
                    if (comboBoxDose.SelectedItem == comboBoxDose.Items[0])
                        args[2] = doseValue.Text;
                    else if (comboBoxDose.SelectedItem == comboBoxDose.Items[1])
                        args[2] = doseVector.ToRString();
                }
                // The output path is the project folder text joined directly to
                // outputFileName.Text. args is null unless the combined ODE-analytic branch ran.
                RConsole rc = new RConsole(this, execType, fedOption, RPath, projectLocation.Text, projectLocation.Text + outputFileName.Text,args, NumberOfResponses);
                // The window is shown before its Run method starts, so Run begins with the console
                // already on screen.
                rc.Show();
                // Run executes on a separate thread that is not joined, so EvaluationWindows
                // returns while the run is still going.
                Thread thread = new Thread(new ThreadStart(rc.Run));
                thread.Start();

            }

        }

        /// <summary>
        /// Keeps the scale parameter panel in step with the Yes radio button.
        /// </summary>
        private void UpdateScaleParameter()
        {
            // Hides the panel first, so that it ends up visible only when Yes is checked.
            panelScaleParameter.Visible = false;

            // When Yes is not checked, the scale parameter text is also cleared, so a hidden panel
            // never keeps an old value.
            if (radioButtonScaleParameterYes.Checked)
                panelScaleParameter.Visible = true;
            else
            {
                // Cleared on every call where Yes is unchecked. Switching away from Yes loses the
                // typed value.
                scaleParameter.Text = "";
            }
        }

        /// <summary>
        /// CheckedChanged fires both when this radio becomes checked and when it becomes unchecked,
        /// and UpdateScaleParameter gives the same result either way.
        /// </summary>
        private void radioButtonScaleParameterYes_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateScaleParameter();
        }

        /// <summary>
        /// Goes through the same update, so the panel follows whichever of the two radio buttons
        /// changes.
        /// </summary>
        private void radioButtonUseScaleParameterNo_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateScaleParameter();
        }

        private void panelScaleParameter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
        /// <summary>
        /// The Save menu item runs SaveProject directly.
        /// </summary>
        private void menuSave_Click(object sender, System.EventArgs e)
        {
            SaveProject();
        }
   
    }
}
