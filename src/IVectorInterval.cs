using System.Collections;
using System.Windows.Forms;

namespace PFIM
{
	/// <summary>
	/// A vector of intervals "[lower;upper], ...": its text box and its lower and upper bounds.
	/// </summary>
	public interface IVectorInterval
	{
		TextBox Vector { get; }
		ArrayList FirstParamList();
		ArrayList SecondParamList();
	}
}
