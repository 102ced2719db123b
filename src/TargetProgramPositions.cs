namespace SQRDebug
{
	using System;
	using System.Collections;
	using System.Text;

	public partial class TargetProgram
	{
		/// <summary>
		/// Most character or numeric columns of the debugger's DBG-_ array. A VarSpec holds the
		/// column in two digits, so both together stay below 100.
		/// </summary>
		private const int MAX_COLS_PER_TYPE = 45;

		/// <summary>
		/// Gives every variable that can be viewed or set a row and column of the debugger's DBG-_
		/// array, and every array field its own row and column after them. Row 0 is not used.
		/// A variable row lists the internal names of its character variables in columns 1 to
		/// _charCols, padded with $dummy_ when numeric variables follow, then its numeric
		/// variables from column _charCols + 1. An array row lists the character fields, " * ",
		/// then the numeric fields, each as ARRAY.FIELD.
		/// </summary>
		private void AssignVariablePositions()
		{
			ArrayList charVars = new ArrayList(this._varCountChar);
			ArrayList numVars = new ArrayList(this._varCountNum);
			foreach (DictionaryEntry entry in this._variables)
			{
				Variable var = (Variable)entry.Value;
				var.ArrayRow = 0;
				var.ArrayCol = 0;
				if ((var.Type != VariableType.Variable) || !var.ReferencedInDebugOnSection || !var.SupportedForGetSet())
				{
					continue;
				}
				if (var.Name.StartsWith("#"))
				{
					numVars.Add(var);
				}
				else
				{
					charVars.Add(var);
				}
			}
			charVars.Sort(new VariableNameComparer());
			numVars.Sort(new VariableNameComparer());

			ArrayList arrays = new ArrayList(this._SQRArrays.Values);
			arrays.Sort(new ArrayNameComparer());
			int maxCharFields = 0;
			int maxNumFields = 0;
			foreach (SQRArray sqrArray in arrays)
			{
				int charFields = 0;
				int numFields = 0;
				foreach (SQRArrayField field in sqrArray.Fields)
				{
					if (field.Type == SQRArrayFieldType.Number)
					{
						numFields++;
					}
					else
					{
						charFields++;
					}
				}
				maxCharFields = Math.Max(maxCharFields, charFields);
				maxNumFields = Math.Max(maxNumFields, numFields);
			}
			this._charCols = Math.Min(MAX_COLS_PER_TYPE, Math.Max(charVars.Count, maxCharFields));
			this._numCols = Math.Min(MAX_COLS_PER_TYPE, Math.Max(numVars.Count, maxNumFields));

			ArrayList rows = new ArrayList(100);
			ArrayList rowVariables = new ArrayList(100);
			rows.Add(string.Empty);
			rowVariables.Add(null);
			int variableRowCount = Math.Max(RowsNeeded(charVars.Count, this._charCols), RowsNeeded(numVars.Count, this._numCols));
			for (int r = 0; r < variableRowCount; r++)
			{
				StringBuilder row = new StringBuilder(500);
				Variable[] positions = new Variable[this._charCols + this._numCols + 1];
				int charFirst = r * this._charCols;
				int numFirst = r * this._numCols;
				bool numbersFollow = numFirst < numVars.Count;
				for (int c = 0; c < this._charCols; c++)
				{
					if (charFirst + c < charVars.Count)
					{
						Variable var = (Variable)charVars[charFirst + c];
						positions[c + 1] = var;
						row.Append(var.InternalName);
						row.Append(' ');
					}
					else if (numbersFollow)
					{
						row.Append("$dummy_ ");
					}
				}
				for (int c = 0; c < this._numCols && numFirst + c < numVars.Count; c++)
				{
					Variable var = (Variable)numVars[numFirst + c];
					positions[this._charCols + c + 1] = var;
					row.Append(var.InternalName);
					row.Append(' ');
				}
				rows.Add(row.ToString().TrimEnd());
				rowVariables.Add(positions);
			}

			foreach (SQRArray sqrArray in arrays)
			{
				ArrayList charFields = new ArrayList(sqrArray.Fields.Count);
				ArrayList numFields = new ArrayList(sqrArray.Fields.Count);
				foreach (SQRArrayField field in sqrArray.Fields)
				{
					if (field.Type == SQRArrayFieldType.Number)
					{
						numFields.Add(field);
					}
					else
					{
						charFields.Add(field);
					}
				}
				int arrayRowCount = Math.Max(RowsNeeded(charFields.Count, this._charCols), RowsNeeded(numFields.Count, this._numCols));
				for (int r = 0; r < arrayRowCount; r++)
				{
					int rowNo = rows.Count;
					Variable[] positions = new Variable[this._charCols + this._numCols + 1];
					string charPart = this.AssignFieldPositions(sqrArray, charFields, r * this._charCols, this._charCols, rowNo, 0, positions);
					string numPart = this.AssignFieldPositions(sqrArray, numFields, r * this._numCols, this._numCols, rowNo, this._charCols, positions);
					rows.Add(charPart + " * " + numPart);
					rowVariables.Add(positions);
				}
			}

			this._variableRows = (string[])rows.ToArray(typeof(string));
			this._rowColPositions = new Variable[rows.Count, this._charCols + this._numCols + 1];
			for (int r = 1; r < rows.Count; r++)
			{
				Variable[] positions = (Variable[])rowVariables[r];
				for (int c = 1; c < positions.Length; c++)
				{
					if (positions[c] != null)
					{
						positions[c].ArrayRow = r;
						positions[c].ArrayCol = c;
						this._rowColPositions[r, c] = positions[c];
					}
				}
			}
		}

		/// <summary>
		/// Places up to cols fields of one array, from the first one given, at the columns after
		/// colOffset of row rowNo. Each field gets an ArrayField variable named ARRAY.FIELD.
		/// Returns the fields as the row lists them.
		/// </summary>
		private string AssignFieldPositions(SQRArray sqrArray, ArrayList fields, int first, int cols, int rowNo, int colOffset, Variable[] positions)
		{
			StringBuilder part = new StringBuilder(200);
			for (int c = 0; c < cols && first + c < fields.Count; c++)
			{
				SQRArrayField field = (SQRArrayField)fields[first + c];
				string name = sqrArray.Name + "." + field.Name;
				field.ArrayRow = rowNo;
				field.ArrayCol = colOffset + c + 1;
				positions[field.ArrayCol] = new Variable(name, VariableType.ArrayField, 0, 0, false);
				if (part.Length > 0)
				{
					part.Append(' ');
				}
				part.Append(name);
			}
			return part.ToString();
		}

		private static int RowsNeeded(int count, int cols)
		{
			return (cols == 0) ? 0 : ((count + cols - 1) / cols);
		}

		private class VariableNameComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return string.CompareOrdinal(((Variable)x).InternalName, ((Variable)y).InternalName);
			}
		}

		private class ArrayNameComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return string.CompareOrdinal(((SQRArray)x).Name.ToUpper(), ((SQRArray)y).Name.ToUpper());
			}
		}
	}
}
