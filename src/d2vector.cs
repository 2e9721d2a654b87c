namespace PFIM
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class d2vector : System.Windows.Forms.UserControl
	{
		public delegate void OnListChange(object sender);
		private OnListChange onListChange = null;
		/// <summary>
		/// The accessors lock on the control instance while they combine or remove handler
		/// delegates.
		/// </summary>
		public event OnListChange events
		{
			add
			{
				lock (this)
				{
					onListChange += value;
				}
			}
			remove
			{
				lock (this)
				{
					onListChange -= value;
				}
			}
		}
		private System.Windows.Forms.Button buttonAddVector;
		private System.Windows.Forms.Button buttonRemoveVector;
		private System.Windows.Forms.ListBox vectorsList;
		private d1vector d1vectorCtrl;
		private System.ComponentModel.Container components = null;

		public d2vector()
		{
			InitializeComponent();
			// This subscription must follow InitializeComponent, which creates d1vectorCtrl.
			d1vectorCtrl.Vector.TextChanged+=new EventHandler(vector_TextChanged);
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.d1vectorCtrl = new PFIM.d1vector();
            this.buttonAddVector = new System.Windows.Forms.Button();
            this.buttonRemoveVector = new System.Windows.Forms.Button();
            this.vectorsList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // d1vectorCtrl
            // 
            this.d1vectorCtrl.Location = new System.Drawing.Point(8, 8);
            this.d1vectorCtrl.Name = "d1vectorCtrl";
            this.d1vectorCtrl.Size = new System.Drawing.Size(264, 24);
            this.d1vectorCtrl.TabIndex = 0;
            // 
            // buttonAddVector
            // 
            this.buttonAddVector.Enabled = false;
            this.buttonAddVector.Location = new System.Drawing.Point(280, 8);
            this.buttonAddVector.Name = "buttonAddVector";
            this.buttonAddVector.Size = new System.Drawing.Size(24, 24);
            this.buttonAddVector.TabIndex = 35;
            this.buttonAddVector.Text = "->";
            this.buttonAddVector.Click += new System.EventHandler(this.buttonAddVector_Click);
            // 
            // buttonRemoveVector
            // 
            this.buttonRemoveVector.Enabled = false;
            this.buttonRemoveVector.Location = new System.Drawing.Point(280, 32);
            this.buttonRemoveVector.Name = "buttonRemoveVector";
            this.buttonRemoveVector.Size = new System.Drawing.Size(24, 24);
            this.buttonRemoveVector.TabIndex = 37;
            this.buttonRemoveVector.Text = "<-";
            this.buttonRemoveVector.Click += new System.EventHandler(this.buttonRemoveVector_Click);
            // 
            // vectorsList
            // 
            this.vectorsList.Location = new System.Drawing.Point(312, 8);
            this.vectorsList.Name = "vectorsList";
            this.vectorsList.Size = new System.Drawing.Size(240, 69);
            this.vectorsList.TabIndex = 36;
            this.vectorsList.SelectedIndexChanged += new System.EventHandler(this.vectorsList_SelectedIndexChanged);
            // 
            // d2vector
            // 
            this.Controls.Add(this.buttonAddVector);
            this.Controls.Add(this.buttonRemoveVector);
            this.Controls.Add(this.vectorsList);
            this.Controls.Add(this.d1vectorCtrl);
            this.Name = "d2vector";
            this.Size = new System.Drawing.Size(560, 80);
            this.Resize += new System.EventHandler(this.d2vector_Resize);
            this.Load += new System.EventHandler(this.d2vector_Load);
            this.ResumeLayout(false);

		}
		#endregion
		private void vectorsList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The remove button is enabled only while an item is selected.
			int index = vectorsList.SelectedIndex;
			if (index != -1)
				buttonRemoveVector.Enabled = true;
			else
				buttonRemoveVector.Enabled = false;
		}

		private void buttonRemoveVector_Click(object sender, System.EventArgs e)
		{
			int index = vectorsList.SelectedIndex;
			if (index != -1)
			{
				// The removed item overwrites whatever text was in the field. Setting Text also
				// fires vector_TextChanged, which enables the add button again.
				d1vectorCtrl.Vector.Text = (string)vectorsList.Items[index];
				vectorsList.Items.RemoveAt(index);
				if (onListChange != null) onListChange(vectorsList);
			}			
		}

		private void buttonAddVector_Click(object sender, System.EventArgs e)
		{
			// Invalid text leaves the list unchanged and raises no list event; only the error box
			// is shown.
			if( ValidVector(d1vectorCtrl.Vector.Text) )
			{
				vectorsList.Items.Add(d1vectorCtrl.Vector.Text);
				d1vectorCtrl.Vector.Clear();
				d1vectorCtrl.Vector.Focus();
				if (onListChange != null) onListChange(vectorsList);
			}
			else
				MessageBox.Show(Localization.incorrectVector,
					Localization.error, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		public bool ValidVector( string str )
		{		
			string[] strArray = str.Split(new char[]{','});
			try
			{
				for(int i=0; i<strArray.Length; i++)
				{
					double a = Convert.ToDouble(strArray[i]);
				}
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}

		private void vector_TextChanged(object sender, System.EventArgs e)
		{
			// Only an empty field disables add. Whitespace alone still enables it and is then
			// rejected by ValidVector.
			if (d1vectorCtrl.Vector.Text == "")
				buttonAddVector.Enabled = false;
			else
				buttonAddVector.Enabled = true;
		}

		private void d2vector_Resize(object sender, System.EventArgs e)
		{
			int width = this.Width;
			int height = this.Height;
			// The entry control takes the left half, the buttons sit in a gap just past the
			// midpoint, and the list takes the rest. At width 560 the entry spans 0–280, the
			// buttons are at x=285, and the list starts at x=314 with width 246.
			d1vectorCtrl.SetBounds(0,0, width/2, 20);
			vectorsList.SetBounds(width/2+34,0,width/2-34,height);
			buttonRemoveVector.SetBounds(width/2+5,24,24,24);
			buttonAddVector.SetBounds(width/2+5,0,24,24);
		}

		/// <summary>
		/// Tokens come from splitting on commas, brackets and spaces. Each "c" closes the vector
		/// built so far, and the leading "list" token is dropped there and at the end. Example:
		/// "list(c(1,2),c(3,4))" gives the items "1, 2" and "3, 4".
		/// </summary>
		public void InitFromRString(string s)
		{			
			vectorsList.Items.Clear();
			string currentVector = "";
			string[] strArray = s.Split(new char[]{',','(',')',' '});
			for(int i = 0; i < strArray.Length; i++)
			{
				if(strArray[i] == "-list")
				{
				}
				else if (strArray[i] == "c")
				{
					if( currentVector != "" && currentVector != "list")
						vectorsList.Items.Add(currentVector);
					currentVector = "";
				}
				else if (strArray[i] != "")
				{
					// Parts are joined with ", ", so items loaded here contain a space after each
					// comma.
					if (currentVector == "")
						currentVector += strArray[i];
					else
						currentVector += ", " + strArray[i];
				}
			}
			if( currentVector != "" && currentVector != "list")
				vectorsList.Items.Add( currentVector );
			// The event is raised even when no vectors were found.
			if (onListChange != null) onListChange(vectorsList);			
		}

		private void d2vector_Load(object sender, System.EventArgs e)
		{
			ToolTip tt = new ToolTip();
			tt.AutoPopDelay = 5000;
			tt.InitialDelay = 1000;
			tt.ReshowDelay = 500;
			tt.ShowAlways = true;
			tt.SetToolTip(this, "To create a list of vectors you may first create a vector and than adding it into the vector list with the '->' button.\nYou can also remove a vector from the list by using the '<-' button.\nTo add a value to the vector just enter the value into the left field and click on the '+' button.\nOr you can directly edit the vector in the right field with the correct syntax(ie 10.2;8.2;12.01)");
		}

		public int NumberOfVector
		{
			get
			{
				return vectorsList.Items.Count;
			}
		}

		/// <summary>
		/// Only the first item is examined, and an empty list gives -1. "1, 2, 3" splits into 3
		/// parts, giving 3.
		/// </summary>
		public int VectorSize
		{ 
			get
			{
				if(vectorsList.Items.Count == 0)
					return -1;
				else
				{
					string s = vectorsList.Items[0] as string;
					string[] strArray = s.Split(new char[]{','});
					if(strArray.Length > 0)
						return strArray.Length;
					else
						return 0;
				}
			}
		}

		public ArrayList ToDoubleArray()
		{
			if(vectorsList.Items.Count == 0)
				return null;

			ArrayList list = new ArrayList();
			
			for(int i = 0; i < vectorsList.Items.Count; i++)
			{
				ArrayList vector = new ArrayList();
				string [] strArray = (vectorsList.Items[i] as string).Split(new char[]{','});
				for(int j = 0; j < strArray.Length; j++)
					if(strArray[j] == "")
						vector.Add((Double)0);
					else
						vector.Add(Convert.ToDouble(strArray[j]));
				list.Add(vector);
			}
			return list;
		}


		/// <summary>
		/// An empty list returns an empty string rather than "list()".
		/// </summary>
		public string ToRString()
		{
			string rString = "list(";
			if(vectorsList.Items.Count == 0)
			{
				return "";
			}
			else
			{
				for(int i = 0; i < vectorsList.Items.Count; i++)
				{
					if(i != 0)
						rString += ",";
					rString += "c(";
					// Parts are rejoined with plain commas, but any leading spaces stay, so the
					// item "1, 2" becomes "c(1, 2)".
					string [] strArray = (vectorsList.Items[i] as string).Split(new char[]{','});
					for(int j = 0; j < strArray.Length; j++)
						if(j == 0)
							rString += strArray[j];
						else
							rString += "," + strArray[j];
					rString += ")";
				}
				rString += ")";
				return rString;
			}
		}
	} 
}
