using System;
using System.Collections;

namespace PFIM
{
	/// <summary>
	/// A model of the library or of the user's model file: its name, its parameters and its
	/// variables, as read from the "#$Model definition" blocks.
	/// </summary>
	public class Model
	{
		public class Parameter
		{
			public string Name;
			public Parameter(string name) { Name = name; }
		}

		public class Variable
		{
			public string Name;
			public Variable(string name) { Name = name; }
		}

		public string Name;
		public bool ODE;
		public TypePKPD PKPD;
		public ModelType Type = ModelType.Library;
		public ArrayList Parameters = new ArrayList();
		public ArrayList Variables = new ArrayList();

		public Model(string name, bool ode, TypePKPD pkpd)
		{
			Name = name;
			ODE = ode;
			PKPD = pkpd;
		}

		/// <summary>
		/// The name without the "_md" (multiple doses) or "_ss" (steady state) suffix.
		/// </summary>
		public string ShortName
		{
			get
			{
				if (Name.EndsWith("_md") || Name.EndsWith("_ss"))
					return Name.Substring(0, Name.Length - 3);
				return Name;
			}
		}

		public void AddParameter(string name)
		{
			Parameters.Add(new Parameter(name));
		}

		public void AddVariable(string name)
		{
			Variables.Add(new Variable(name));
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
