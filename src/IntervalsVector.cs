/*
 * Edits a list of numeric intervals held as text such as "[1;2], [3;4]" in one text box. Bounds
 * typed in two small boxes are checked, then appended by the + button or by Enter in the upper
 * box. Every change to the list raises events with the list box as sender. Other methods fill the
 * list from R text or from two arrays of bounds. Others read it back as numbers or as separate
 * lists of lower and upper bounds, each splitting the current text again on its own separators.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PFIM
{
	/// <summary>
	/// Summary description for IntervalsVector.
	/// </summary>
	public class IntervalsVector : System.Windows.Forms.UserControl, IVectorInterval
	{
		public delegate void OnVectorChange(object sender);
		/// <summary>
		/// Raised with the list text box as sender whenever its text changes; adding an interval
		/// raises it once from the text change and once more directly.
		/// </summary>
		public event OnVectorChange events;

		private System.Windows.Forms.Button buttonAddValue;
		private System.Windows.Forms.TextBox vector;
		private System.Windows.Forms.TextBox lower;
		private System.Windows.Forms.TextBox upper;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Gives callers direct access to the list box, whose text is the only store of the
		/// intervals.
		/// </summary>
		public System.Windows.Forms.TextBox Vector
		{
			get
			{
				return vector;
			}
			set
			{
				vector = value;
			}
				
		}

		public System.Windows.Forms.TextBox Lower
		{
			get
			{
				return lower;
			}
			set
			{
				lower = value;
			}
				
		}

		public IntervalsVector()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.vector = new System.Windows.Forms.TextBox();
            this.buttonAddValue = new System.Windows.Forms.Button();
            this.lower = new System.Windows.Forms.TextBox();
            this.upper = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // vector
            // 
            this.vector.Location = new System.Drawing.Point(144, 0);
            this.vector.Name = "vector";
            this.vector.Size = new System.Drawing.Size(224, 20);
            this.vector.TabIndex = 3;
            this.vector.Text = "";
            this.vector.TextChanged += new System.EventHandler(this.vector_TextChanged);
            // 
            // buttonAddValue
            // 
            this.buttonAddValue.Location = new System.Drawing.Point(120, 0);
            this.buttonAddValue.Name = "buttonAddValue";
            this.buttonAddValue.Size = new System.Drawing.Size(24, 24);
            this.buttonAddValue.TabIndex = 2;
            this.buttonAddValue.Text = "+";
            this.buttonAddValue.Click += new System.EventHandler(this.buttonAddValue_Click);
            // 
            // lower
            // 
            this.lower.Location = new System.Drawing.Point(0, 0);
            this.lower.Name = "lower";
            this.lower.Size = new System.Drawing.Size(48, 20);
            this.lower.TabIndex = 0;
            this.lower.Text = "";
            // 
            // upper
            // 
            this.upper.Location = new System.Drawing.Point(64, 0);
            this.upper.Name = "upper";
            this.upper.Size = new System.Drawing.Size(48, 20);
            this.upper.TabIndex = 1;
            this.upper.Text = "";
            this.upper.KeyDown += new System.Windows.Forms.KeyEventHandler(this.valeur_KeyDown);
            // 
            // IntervalsVector
            // 
            this.Controls.Add(this.upper);
            this.Controls.Add(this.vector);
            this.Controls.Add(this.buttonAddValue);
            this.Controls.Add(this.lower);
            this.Name = "IntervalsVector";
            this.Size = new System.Drawing.Size(368, 24);
            this.Resize += new System.EventHandler(this.d1vector_Resize);
            this.Load += new System.EventHandler(this.IntervalsVector_Load);
            this.MouseHover += new System.EventHandler(this.IntervalsVector_MouseHover);
            this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Parsing comes first, so a bad or empty bound shows an error and leaves the list
		/// unchanged; lower 5 and upper 2 parse but are rejected because 5 &gt; 2, while equal
		/// bounds are accepted.
		/// </summary>
		private void buttonAddValue_Click(object sender, System.EventArgs e)
		{
			try
			{
				Double low = Convert.ToDouble(lower.Text);
				Double up = Convert.ToDouble(upper.Text);
				if (low > up)
				{
					MessageBox.Show(Localization.lowerBiggerThanUpper,Localization.error,MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
					return;
				}
			}
			catch(Exception)
			{
				MessageBox.Show(Localization.incorrectValue,Localization.error,MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
				return;
			}

			if (lower.Text == "")
			{
				MessageBox.Show(Localization.missingLowerValue,Localization.error,MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
			}
			else if (upper.Text =="")
			{
				MessageBox.Show(Localization.missingUpperValue,Localization.error,MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
			}
			else
			{			
				// The first interval gets no leading separator, so adding [1;2] then [3;4] gives
				// "[1;2], [3;4]"; the bounds are stored as typed, not as the parsed numbers.
				if (vector.Text == "")
					vector.Text = "[" + lower.Text + ";" + upper.Text+"]";
				else
					vector.Text = vector.Text + ", [" + lower.Text +";" + upper.Text+ "]";

				upper.Clear();	
				lower.Clear();
				
				lower.Focus();

				if (events!=null)
					events (vector);
			}
		}



		/// <summary>
		/// Only the upper box is wired to this, so Enter there adds the pair; the click handler
		/// ignores its arguments, so nulls are passed.
		/// </summary>
		private void valeur_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				buttonAddValue_Click(null,null);
		}

		private void d1vector_Resize(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Parses R text such as c(1,2). Each "c" or "-c" token starts a new group and only the
		/// last non-empty group is kept, joined with "; ". For example, "c(1,2)" becomes "1; 2".
		/// </summary>
		public void InitFromRString(string s)
		{
			string str = "";
			string[] s2 = s.Split(new Char[] { ',', '(' , ')' });

			for (Int32 i = 0 ; i < s2.Length ;i++)
			{
				if (s2[i] =="-c" || s2[i] =="c")
				{
					if (str != "")
						vector.Text = str;

					str="";
				}
				else if (s2[i]!="")
				{
					if(str == "")
						str +=s2[i];
					else
						str += "; " + s2[i];
				}

			}

			if (str != "")
				vector.Text = str;
			
		}

		/// <summary>
		/// Rebuilds the list from paired bounds, a[i] as lower and b[i] as upper, so b must be at
		/// least as long as a; {"1","3"} and {"2","4"} give "[1;2], [3;4]".
		/// </summary>
		public void AddFrom(string[] a,string[] b)
		{
			vector.Text = "";
			for (Int32 i = 0 ; i < a.Length ; i++)
			{
				if (vector.Text == "")
					vector.Text = "[" + a[i] + ";" + b[i] +"]";
				else
					vector.Text = vector.Text + ", [" + a[i] + ";" + b[i]+ "]";
			}
		}


		private void vector_TextChanged(object sender, System.EventArgs e)
		{
			if (events != null)
				events(vector);
		}
		

		/// <summary>
		/// Empty or blank pieces from the split remain as 0 in the array. For example, "[1;2]"
		/// splits into "", "1", "2", "" and gives {0,1,2,0}.
		/// </summary>
		public double[] ToDoubleArray()
		{
			string [] s = vector.Text.Split(new Char[] { ';' , '[' , ']' , ',' });
			Double [] d = new double [s.Length];

			for ( Int32 i = 0 ; i < s.Length ; i++)
			{
				if (s[i].Trim() != "")
					d[i] = Convert.ToDouble(s[i]);
			}

			return d;
		
		}

		/// <summary>
		/// Each interval adds four pieces when split, so stride 4 from index 1 picks lower bounds:
		/// "[1;2], [3;4]" splits into "", "1", "2", "", " ", "3", "4", "" and gives "1" and "3".
		/// This depends on the ", " separator that the add methods write.
		/// </summary>
		public ArrayList FirstParamList()
		{
			string [] s = vector.Text.Split(new Char[] { ';' , '[' , ']' , ',' });
			ArrayList l =  new ArrayList();
			for ( Int32 i = 1 ; i < s.Length ; i+=4)
			{
				l.Add(s[i]);
				
			}

			return l;
		}
		
		/// <summary>
		/// Same stride as FirstParamList but starting at index 2, giving "2" and "4" for the same
		/// text.
		/// </summary>
		public ArrayList SecondParamList()
		{
			string [] s = vector.Text.Split(new Char[] { ';' , '[' , ']' , ',' });
			ArrayList l =  new ArrayList();
			for ( Int32 i = 2 ; i < s.Length ; i+=4)
			{
				l.Add(s[i]);
			}

			return l;
		}

		private void IntervalsVector_MouseHover(object sender, System.EventArgs e)
		{
			new ToolTip();
		}

		private void IntervalsVector_Load(object sender, System.EventArgs e)
		{
			ToolTip t = new ToolTip();
			t.AutoPopDelay= 5000;
			t.InitialDelay=1000;
			t.ReshowDelay=500;
			t.ShowAlways=true;			
		}

        /// <summary>
        /// Splitting also on whitespace and dropping empty pieces makes the result independent of
        /// spacing between intervals, unlike the stride-based lists.
        /// </summary>
        public string[] GetMins()
        {

            ArrayList list = new ArrayList();

            string[] x = vector.Text.Split('[', ']', ',', ';', '\t', ' ', '\n');

            foreach (string s in x)
            {
                if (s.Length > 0)
                    list.Add(s);
            }

            // Tokens alternate lower and upper after whitespace and brackets are dropped. With an
            // odd count, the last lower bound has no upper bound but still gets its slot.
            string [] dose = new string[(list.Count + 1)/2];

            

            for (int i = 0; i < list.Count; i += 2)
                dose[i/2] = (string)list[i];

            return dose;
        }

        public string[] GetMaxs()
        {

            ArrayList list = new ArrayList();

            string[] x = vector.Text.Split('[', ']', ',', ';', '\t', ' ', '\n');

            foreach (string s in x)
            {
                if (s.Length > 0)
                    list.Add(s);
            }

            // Tokens 1, 2, 3, 4 give two slots filled from odd positions, "2" and "4"; with an odd
            // count the last lower bound has no slot here.
            string[] tau = new string[list.Count / 2];

            for (int i = 1; i < list.Count; i += 2)
                tau[i / 2] = (string)list[i];

            return tau;
        }


		

	}
}
