/*
 * Describes one array field: name, type, occurrence count and grid position.
 */
using System;

namespace SQRDebug
{

public class SQRArrayField
{
	public string Name;
	public SQRArrayFieldType Type;
	public int Occurs;
	public int ArrayRow;
	public int ArrayCol;
}
}
