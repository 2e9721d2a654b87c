/*
 * Keeps the message-box texts in static, writable fields; d1vector shows incorrectValue under the
 * error title when a typed value is not a number.
 */
namespace PFIM
{
	/// <summary>
	/// Messages shown to the user.
	/// </summary>
	public class Localization
	{
		public static string error = "Error";
		public static string incorrectValue = "Incorrect value: please enter a number.";
		public static string incorrectVector = "Incorrect vector: please enter numbers separated by commas.";
		public static string lowerBiggerThanUpper = "The lower value is bigger than the upper value.";
		public static string missingLowerValue = "Please enter the lower value.";
		public static string missingUpperValue = "Please enter the upper value.";
	}
}
