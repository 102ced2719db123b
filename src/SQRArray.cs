/*
 * Holds an array's name, size, extent and field definitions.
 */
using System;
using System.Collections;

namespace SQRDebug
{
	
public class SQRArray
{
	public int Size;
	public int Extent;
	public ArrayList Fields;
	public string Name;

	public SQRArray()
	{
		this.Name = String.Empty;
		this.Fields = new ArrayList(10);
	}
}
}
