using System;
using System.Collections;
using System.Windows.Forms;

namespace PFIM
{
	/// <summary>
	/// Editor of a vector of values: a value is typed in the left box and added with the "+"
	/// button or Return; the vector box holds the values separated by commas.
	/// </summary>
	public class d1vector : System.Windows.Forms.UserControl
	{
		public delegate void OnVectorChange(object sender);
		/// <summary>
		/// Raised with the vector TextBox as sender whether its text was typed, appended or set by
		/// code.
		/// </summary>
		public event OnVectorChange events;

		private System.Windows.Forms.TextBox valeur;
		private System.Windows.Forms.Button buttonAddValue;
		private System.Windows.Forms.TextBox vector;

		public System.Windows.Forms.TextBox Vector
		{
			get
			{
				return vector;
			}
		}

		public d1vector()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.valeur = new System.Windows.Forms.TextBox();
			this.buttonAddValue = new System.Windows.Forms.Button();
			this.vector = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.valeur.Location = new System.Drawing.Point(0, 0);
			this.valeur.Name = "valeur";
			this.valeur.Size = new System.Drawing.Size(48, 20);
			this.valeur.TabIndex = 0;
			this.valeur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.valeur_KeyDown);
			this.buttonAddValue.Location = new System.Drawing.Point(48, 0);
			this.buttonAddValue.Name = "buttonAddValue";
			this.buttonAddValue.Size = new System.Drawing.Size(24, 24);
			this.buttonAddValue.TabIndex = 1;
			this.buttonAddValue.Text = "+";
			this.buttonAddValue.Click += new System.EventHandler(this.buttonAddValue_Click);
			this.vector.Location = new System.Drawing.Point(72, 0);
			this.vector.Name = "vector";
			this.vector.Size = new System.Drawing.Size(192, 20);
			this.vector.TabIndex = 2;
			this.vector.TextChanged += new System.EventHandler(this.vector_TextChanged);
			this.Controls.Add(this.valeur);
			this.Controls.Add(this.buttonAddValue);
			this.Controls.Add(this.vector);
			this.Name = "d1vector";
			this.Size = new System.Drawing.Size(264, 24);
			this.Resize += new System.EventHandler(this.d1vector_Resize);
			this.ResumeLayout(false);
		}

		private void buttonAddValue_Click(object sender, System.EventArgs e)
		{
			try
			{
				Convert.ToDouble(valeur.Text);
			}
			catch(Exception)
			{
				MessageBox.Show(Localization.incorrectValue,Localization.error,MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
				return;
			}
			// Example: box "1, 2" and value 3 give "1, 2, 3"; an empty box takes the value alone,
			// with no leading comma.
			if (vector.Text == "")
				vector.Text = valeur.Text;
			else
				vector.Text = vector.Text + ", " + valeur.Text;
			valeur.Clear();
			valeur.Focus();
		}

		private void valeur_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				buttonAddValue_Click(null,null);
		}

		private void vector_TextChanged(object sender, System.EventArgs e)
		{
			if (events != null)
				events(vector);
		}

		private void d1vector_Resize(object sender, System.EventArgs e)
		{
			// Keeps the vector box from x=72 to the right edge, never narrower than 24 pixels.
			vector.SetBounds(72, 0, Math.Max(24, Width - 72), 20);
		}

		/// <summary>
		/// Reads R text such as "-c(100,200)" or "c(1)" into "100, 200".
		/// </summary>
		public void InitFromRString(string s)
		{
			// Example: "-c(100,200)" keeps "100,200" after the parenthesis, then split and trimmed
			// gives "100, 200"; without a parenthesis only a leading minus is dropped.
			int open = s.IndexOf('(');
			if (open >= 0)
				s = s.Substring(open + 1).Replace(")", "");
			else if (s.StartsWith("-"))
				s = s.Substring(1);
			ArrayList values = new ArrayList();
			foreach (string v in s.Split(','))
				if (v.Trim() != "") values.Add(v.Trim());
			vector.Text = String.Join(", ", (string[])values.ToArray(typeof(string)));
		}

		/// <summary>
		/// "c(100, 200)", or null when the vector is empty.
		/// </summary>
		public string ToRString()
		{
			if (vector.Text.Trim() == "")
				return null;
			return "c(" + vector.Text + ")";
		}

		public double[] ToDoubleArray()
		{
			ArrayList values = new ArrayList();
			foreach (string v in vector.Text.Split(','))
			{
				double d;
				// Entries that fail to parse are skipped, so "1, x, 3" gives {1, 3} and an empty
				// box an empty array.
				if (Double.TryParse(v.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
					values.Add(d);
			}
			return (double[])values.ToArray(typeof(double));
		}
	}
}
