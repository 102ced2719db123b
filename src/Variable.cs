/*
 * Models a program variable, derives the internal name that addresses it, and sends new values to
 * the running program through frmDebug. Arrays and array fields keep their upper-cased name. Other
 * names get an underscore after the first character, and in a LOCAL procedure also character code
 * 2 and a zero-padded procedure number.
 */
using System;
using System.Windows.Forms;

namespace SQRDebug
{
	
public class Variable
{
	private string _name;
	private string _internalName;
	private int _procNo;
	private bool _inIncludeFile;
	private VariableType _type;
	public bool Predefined;
	public int ArrayRow;
	public int ArrayCol;
	public int ReferenceCount;
	public bool PassedAsParameter;
	public bool DefinedAsIO;
	public bool Modified;
	public bool ReferencedInMainProgram;
	public bool ReferencedInDebugOnSection;

	public Variable(string name, VariableType type, 
		int procNo, int includeLevel, bool inLOCALProc)
	{
		this._name = name;
		this._type = type;
		this._inIncludeFile = (includeLevel > 0);
		if (type == VariableType.Array ||
			type == VariableType.ArrayField)
		{
			this._internalName = name.ToUpper();
			this._procNo = 0;
		}
		else if (inLOCALProc)
		{
			// In a LOCAL procedure, a name whose second character is an underscore is treated as
			// global: its procedure number is 0 and the underscore is dropped from the display
			// name.
			if (name.Substring(1, 1) == "_")
			{
				this._procNo = 0;
				this._internalName = name.ToUpper();
				this._name = name.Substring(0,1) + name.Substring(2);
			}
			else
			{
				this._procNo = procNo;
				// With procNo 7 and a length setting of 3, the padded "000000000007" is cut to
				// "007", so "$total" becomes "$_", character 2, then "007TOTAL".
				string st = "00000000000" + procNo.ToString();
				int len = RegistrySettings.LVFormatProcNoLength;
				st = st.Substring(st.Length-len,len);
				this._internalName = name.Substring(0,1) + '_' +
					((char)(2)).ToString() + st + 
					name.ToUpper().Substring(1);
			}
		}
		else
		{
			this._procNo = 0;
			this._internalName = name.Substring(0,1) + '_' + name.ToUpper().Substring(1);
		}
		this.ArrayRow = 0;
		this.ArrayCol = 0;
	}

	public string Name
	{
		get {return this._name;}
	}

	public VariableType Type
	{
		get {return this._type;}
	}

	public string InternalName
	{
		get {return this._internalName;}
	}

	public int ProcNo
	{
		get {return _procNo;}
	}

	public bool InIncludeFile
	{
		get {return _inIncludeFile;}
	}

	public VarSpec GetVarSpec()
	{
		VarSpec vs = new VarSpec();
		vs.Row = this.ArrayRow;
		vs.Col = this.ArrayCol;
		return vs;
	}

	public bool SupportedForGetSet()
	{
		if (this.Name.IndexOfAny(new char[]{'(',')'}) >= 0)
		{
			return false;
		}
		return true;
	}

	public bool SendSetNewValueMessage(string value, int sub1, int sub2, frmDebug frmDebug)
	{
		OutgoingMessage om = new OutgoingMessage();
		om.Tag = 'V';
		om.Modifier = 'S';
		om.VarSpec = GetVarSpec();
		om.VarSpec.Sub1 = sub1;
		om.VarSpec.Sub2 = sub2;

		if (value.StartsWith("'"))
		{
			if (TopMostMessageBox.Show(
				"Surrounding quotes ( ' ) should not be entered unless you want the " +
				"quotes to be part of the actual value of the variable.\n" +
				"If this is not what you intended, set the value again without the " +
				"surrounding quotes.\n\n" +
				"Click OK to set the value as entered (including the quotes), "+
				"or Cancel to return and change it.",
				"Quotes Entered",
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Exclamation
				) == DialogResult.Cancel)
			{
				return false;
			}
		}

		// Names beginning with "&" send nothing, yet the method still returns true.
		if (this._name.Substring(0,1) != "&")
		{
			if (value.Length == 0)
			{
				om.VarSpec.Sequence = 1;
				om.Value = String.Empty;
				frmDebug.SendMessageToSQR(om.ToString(), false);
			}
			else
			{
				// The hex-encoded value is sent in 2000-character chunks: every chunk but the last
				// carries Sequence 0 and the last carries Sequence 1, so 4500 characters go out as
				// 2000, 2000 and 500.
				string valueToSet = OutgoingMessage.toHex(value);
				while (valueToSet.Length > 0)
				{
					if (valueToSet.Length > 2000)
					{
						om.Value = valueToSet.Substring(0,2000);
						valueToSet = valueToSet.Substring(2000, valueToSet.Length - 2000);
						om.VarSpec.Sequence = 0;
					}
					else
					{
						om.Value = valueToSet;
						valueToSet = "";
						om.VarSpec.Sequence = 1;
					}
					frmDebug.SendMessageToSQR(om.ToString(), false);
				}
			}
		}
		return true;
	}
}
}
