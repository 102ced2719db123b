using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// One procedure box of the structure chart.
    /// </summary>
    public class ChartNode : Label
    {
        public ChartNode(string text, int level, int left, frmStructureChart parentForm, bool isInIncludeFile) { throw new NotImplementedException(); }

        public int Level { get { throw new NotImplementedException(); } }
        public int CenterLine { get { throw new NotImplementedException(); } }
        public bool IsDragging { get { throw new NotImplementedException(); } }
        public Point TopCenterPoint { get { throw new NotImplementedException(); } }
        public Point BottomCenterPoint { get { throw new NotImplementedException(); } }
    }
}
