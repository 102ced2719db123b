/*
 * Adds an include file's name to a WinForms tree as a child of the ancestor node above the current
 * include nesting depth.
 */
using System.Windows.Forms;

namespace SQRDebug
{
	public class IncludeFile
	{
		readonly string _name;

		public IncludeFile(string name)
    	{
		    _name = name;
		}

        public void AddToTree(int currINCLUDELevel, ref TreeNode lastTreeNode, int lineNo)
		{
		    TreeNode tn = lastTreeNode;
		    if (tn.Tag.ToString().Substring(0,4) != "FILE")
		    {
                tn = tn.Parent;
		    }

		    // Climbs ancestors until the node's depth is below currINCLUDELevel, so the new file
		    // node lands at that depth.
		    while (tn.Level >= currINCLUDELevel)
		    {
		        tn = tn.Parent;
		    }
		    lastTreeNode = new TreeNode(_name) { Tag = "FILE" + lineNo };
		    tn.Nodes.Add(lastTreeNode);
		}
	}
}
