/*
 * Indexes procedures by upper-cased name, so lookups ignore case and a later procedure with the
 * same name replaces the earlier one. It also tracks the highest procedure number added.
 * GetNamesArrayByProcNo sizes its array from that number, puts "[global]" in slot 0 and leaves
 * unused numbers null.
 */
using System;
using System.Collections;

namespace SQRDebug
{
	
public class ProcedureCollection
{
	private Hashtable _procedures;
	private int _lastProcNo;

	public ProcedureCollection()
	{
		this._procedures = new Hashtable(500);
	}

	public void ClearChartData()
	{
		foreach (DictionaryEntry de in this._procedures)
		{
			Procedure p = (Procedure)de.Value;
			p.DrawnOnChart = false;
		}
	}

	public void Add(Procedure p)
	{
		this._procedures[p.Name.ToUpper()] = p;
		if (p.ProcNo > _lastProcNo)
		{
			_lastProcNo = p.ProcNo;
		}
	}

	public Procedure[] GetArray()
	{
		Procedure[] a = new Procedure[this._procedures.Count];
		this._procedures.Values.CopyTo(a, 0);
		return a;
	}

	public Procedure GetProcedure(string name)
	{
		return (Procedure)this._procedures[name.ToUpper()];
	}

	/// <summary>
	/// Returns the first procedure in hashtable order whose span contains the line. A procedure
	/// whose EndLineNo is still Int32.MaxValue contains every line from its start onward.
	/// </summary>
	public Procedure GetProcedure(int lineNo)
	{
		foreach (DictionaryEntry de in this._procedures)
		{
			Procedure p = (Procedure)de.Value;
			if (p.StartLineNo <= lineNo)
			{
				if (lineNo <= p.EndLineNo)
				{
					return p;
				}
			}
		}
		return null;
	}

	public string[] GetNamesArrayByProcNo()
	{
		string[] names = new string[_lastProcNo +1];
		names[0] = "[global]";
		foreach (DictionaryEntry de in this._procedures)
		{
			Procedure p = (Procedure)de.Value;
			names[p.ProcNo] = p.Name;
		}
		return names;
	}

	public string GetNameByProcNo(int procNo)
	{
		foreach (DictionaryEntry de in this._procedures)
		{
			Procedure p = (Procedure)de.Value;
			if (p.ProcNo == procNo)
			{
				return p.Name;			
			}
		}
		return String.Empty;
	}
}
}
