/*
 * Stores source lines in order, indexed from zero, and answers position queries over them.
 * FindVariable maps a caret position, or a line and column, to the variable span there. It accepts
 * one character past a span's end, so a caret right after a name still matches. The indexer
 * returns null past the end.
 */
using System;
using System.Collections;

namespace SQRDebug
{
public class SourceLineCollection
{
	private ArrayList _sourceLines;

	public SourceLineCollection()
	{
		this._sourceLines = new ArrayList(10000);
	}

	public void Add(SourceLine sl)
	{
		this._sourceLines.Add(sl);
	}

	public SourceLineVariable FindVariable(ExtendedRichTextBox rtbCode)
	{
		int position = rtbCode.SelectionStart;
		int lineNo = rtbCode.GetLineFromCharIndex(position);
		int lineCharacterIndex;
		if (lineNo >= 0 && lineNo < this._sourceLines.Count)
		{
			lineCharacterIndex = position - rtbCode.GetFirstCharIndexFromLine(lineNo);
			SourceLine sl = (SourceLine)this._sourceLines[lineNo];
			if (sl.Variables != null)
			{
				foreach (SourceLineVariable slv in sl.Variables)
				{
					if (slv.Start <= lineCharacterIndex && 
						lineCharacterIndex <= slv.End + 1)
					{
						return slv;			
					}
				}
			}
		}
		return null;
	}

	public SourceLineVariable FindVariable(int lineNo, int lineCharIndex)
	{
		if (lineNo >= 0 && lineNo < this._sourceLines.Count)
		{
			SourceLine sl = (SourceLine)this._sourceLines[lineNo];
			if (sl.Variables != null)
			{
				foreach (SourceLineVariable slv in sl.Variables)
				{
					if (slv.Start <= lineCharIndex && 
						lineCharIndex <= slv.End + 1)
					{
						return slv;			
					}
				}
			}
		}
		return null;
	}

	public int Count
	{
		get
		{
			return this._sourceLines.Count;
		}
	}

	public SourceLine this[int lineNo]
	{
		get
		{
			if (lineNo <= (this._sourceLines.Count - 1))
			{
				return (SourceLine)this._sourceLines[lineNo];
			}
			else
			{
				return null;
			}
		}
	}

	public void ClearHitsTimings()
	{
		foreach (SourceLine sourceLine in this._sourceLines)
		{
			sourceLine.ExecCount = 0;
			sourceLine.ElapsedTime = 0;
		}
	}

	/// <summary>
	/// Returns the index of the first line that comes from an include file, or -1 if there is none.
	/// </summary>
	public int FindItalicLine()
	{
		int i = 0;
		foreach (SourceLine sl in _sourceLines)
		{
			if (sl.InIncludeFile)
			{
				return i;
			}
			i++;
		}
		return -1;
	}

	/// <summary>
	/// Returns the view line of the first line whose exec number reaches the target, so exec
	/// numbers 1, 3, 5 with target 4 pick the third line. If none reaches it, the result is the
	/// line count minus one.
	/// </summary>
	public int GetViewLineFromExecLine(int execLineNo)
	{
		int viewLineNo = -1;
		foreach (SourceLine sl in this._sourceLines)
		{
			if (sl.ExecSourceLineNo >= execLineNo)
			{
				return sl.ViewSourceLineNo;
			}
			viewLineNo++;
		}
		return viewLineNo;
	}

}
}
