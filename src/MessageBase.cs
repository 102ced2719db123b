/*
 * Holds the fields shared by incoming and outgoing debugger messages, with a variable's address
 * kept in VarSpec, and renders them as readable text.
 */
using System;

namespace SQRDebug
{
  public class VarSpec
  {
    public int Sequence = 0;
    public int Row = 0;
    public int Col = 0;
    public int Sub1 = 0;
    public int Sub2 = 0;

    /// <summary>
    /// All five fields at zero means no variable address, so the address is left out of the display
    /// and of outgoing text.
    /// </summary>
    public bool IsEmpty()
    {
      return (Sequence == 0 &&
        Row == 0 &&
        Col == 0 &&
        Sub1 == 0 &&
        Sub2 == 0);
    }
  }

  public class MessageBase
  {
    public char Tag;
    public Char Modifier = '\0';
    public VarSpec VarSpec;
    /// <summary>
    /// -1 marks a message with no line number.
    /// </summary>
    public int LineNumber = -1;
    public string Value = String.Empty;

    public MessageBase()
    {
      VarSpec = new VarSpec();
    }

    public string ToDisplayString()
    {
      string ret = "Tag=" + Tag.ToString() + " Mod=" + Modifier.ToString() + " Line=";
      if (LineNumber == -1)
      {
        ret += "(none)";
      }
      else
      {
        ret += LineNumber.ToString();
      }

      ret += " VarSpec=";
      if (VarSpec.IsEmpty())
      {
        ret += "(none)";
      }
      else
      {
        ret += "[Seq=" + VarSpec.Sequence.ToString() +
                      " Row=" + formatNumber(VarSpec.Row, 4) +
                      " Col=" + formatNumber(VarSpec.Col, 2) +
                      " Sub1=" + formatNumber(VarSpec.Sub1, 8) +
                      "Sub2=" + formatNumber(VarSpec.Sub2, 8) + "]";
      }

      ret += " Value=" + Value;
      return ret;
    }


    /// <summary>
    /// Left-pads with zeros and keeps the last digits characters. formatNumber(42, 4) gives "0042",
    /// and a longer number keeps only its rightmost digits, so 12345 with 4 gives "2345".
    /// </summary>
    public static string formatNumber(int n, int digits)
    {
      string sn = "00000000" + n.ToString();
      return sn.Substring(sn.Length - digits, digits);
    }
  }

}
