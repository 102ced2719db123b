/*
 * Marks a variable's character span within one source line.
 */
using System;

namespace SQRDebug
{
	
public class SourceLineVariable
{
	public int Start;
	public int End;
	public SourceLineVariableType Type;
	public string InternalName;
}
}
