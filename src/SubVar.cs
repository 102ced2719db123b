/*
 * Records a named value with its line, flagged when defined at a flow-control level above zero.
 */
namespace SQRDebug
{
	public class SubVar
	{
		public string Name;
		public int LineNo;
		public string Value;
		public bool WithinRuntimeFlowControl;
		public SubVar(string name, int lineNo, string value, int flowControlLevel)
		{
			this.Name = name;
			this.LineNo = lineNo;
			this.Value = value;
			this.WithinRuntimeFlowControl = (flowControlLevel > 0);
		}
	}
}
