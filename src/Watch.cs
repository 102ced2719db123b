/*
 * Pairs a variable and subscripts with a comparison operator and value.
 */
namespace SQRDebug
{
	public class Watch
	{
		public Variable Variable;
		public int Sub1;
		public int Sub2;
		public string ComparisonOperator;
		public string ComparisonValue;

	}
}
