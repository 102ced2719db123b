/*
 * Describes one parsed procedure: its number, flags and source line span, whose end stays
 * Int32.MaxValue until set. AddToTree starts at the last node, or at its parent if that is not a
 * FILE node, and climbs to the tree level equal to the current include level. It adds a node
 * there, tagged "PROC" plus the start line, and hands it back through the ref parameter.
 */
using System;
using System.Windows.Forms;

namespace SQRDebug
{
	public class Procedure
	{
		public string Name;
		public int ProcNo;
		public bool IsLOCAL;
		public bool IsInIncludeFile;
		public bool HasPRINTs;
		public int StartLineNo;
		public int EndLineNo;
		public int CallLevel = -1;
		public bool DrawnOnChart;

		public Procedure(string name, int procNo, bool isLOCAL, int includeLevel, int lineNo)
		{
			this.Name = name;
			this.ProcNo = procNo;
			this.IsLOCAL = isLOCAL;
			this.IsInIncludeFile = (includeLevel > 0);
			this.StartLineNo = lineNo;
			this.EndLineNo = Int32.MaxValue;
		}

		public void AddToTree(int currINCLUDELevel,
			ref TreeNode lastTreeNode)
		{
			TreeNode tn = lastTreeNode;
			if (tn.Tag.ToString().Substring(0,4) != "FILE")
				tn = tn.Parent;
			while (tn.Level > currINCLUDELevel) 
				tn = tn.Parent;
			lastTreeNode = new TreeNode(this.Name);
			lastTreeNode.Tag = "PROC" + this.StartLineNo.ToString();
			tn.Nodes.Add(lastTreeNode);
		}
	}
}
