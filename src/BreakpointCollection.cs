/*
 * Keeps at most one breakpoint per source line number, keyed by line with a BreakpointType, and
 * answers whether any breakpoints are set, by line or by type.
 */
using System.Collections;
using System.Text;

namespace SQRDebug
{
	public class BreakpointCollection
	{
		private Hashtable _breakpoints;

		public BreakpointCollection()
		{
			_breakpoints = new Hashtable(200);
		}


		public void Add(int line, BreakpointType breakpointType)
		{
			this._breakpoints[line] = breakpointType;
		}

		/// <summary>
		/// Returns true whenever the set changed; false means the line is past the end, is not
		/// trappable or has debug status off, so nothing was added.
		/// </summary>
		public bool Toggle(int line, SourceLineCollection sourceLines)
		{
			if (this._breakpoints.ContainsKey(line))
			{
				this._breakpoints.Remove(line);
				return true;
			}
			else
			{
				if (sourceLines[line] != null &&
					sourceLines[line].IsTrappable() &&
					sourceLines[line].DebugStatusOn)
				{
					this._breakpoints[line] = BreakpointType.Regular;
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public string List()
		{
			StringBuilder breakpointList = new StringBuilder(200);
			foreach (DictionaryEntry de in _breakpoints)
			{
				int lineno = (int)de.Key;
				breakpointList.Append("/" + lineno.ToString());
			}
			if (breakpointList.Length != 0)
			{
				breakpointList.Append("/");
			} 
			return breakpointList.ToString();
		}

		public void Clear()
		{
			this._breakpoints.Clear();
		}

		public bool AnySet()
		{
			return (_breakpoints.Count > 0);
		}

		public bool AnySet(BreakpointType breakpointType)
		{
			foreach (DictionaryEntry de in this._breakpoints)
			{
				if ((BreakpointType)de.Value == breakpointType)
				{
					return true;
				}
			}
			return false;
		}


		public bool IsSet(int line)
		{
			return this._breakpoints.ContainsKey(line);
		}
	}

}
