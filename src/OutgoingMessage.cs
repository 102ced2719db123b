using System;
using System.Text;
using System.Windows.Forms;

namespace SQRDebug
{
  /// <summary>
  /// Builds the same fixed-width layout that IncomingMessage reads.
  /// </summary>
  public class OutgoingMessage : MessageBase
  {
    public override string ToString()
    {
      string ret = Tag.ToString() + Modifier.ToString();
      // VarSpec fields are written only when at least one is non-zero, so messages without a
      // variable stay short.
      if (!VarSpec.IsEmpty())
      {
        ret = ret + VarSpec.Sequence.ToString() +
                    MessageBase.formatNumber(VarSpec.Row, 4) +
                    MessageBase.formatNumber(VarSpec.Col, 2) +
                    MessageBase.formatNumber(VarSpec.Sub1, 8) +
                    MessageBase.formatNumber(VarSpec.Sub2, 8);
      }

      ret += Value;
      return ret;
    }

    /// <summary>
    /// Two upper-case hex digits per character, matching unHex; "AB" gives "4142". A character
    /// above 255, which one byte can't carry, goes as "?".
    /// </summary>
    public static string toHex(string value)
    {
      StringBuilder sb = new StringBuilder(value.Length * 2);
      foreach (char ch in value)
      {
        int code = ch > 255 ? '?' : ch;
        sb.Append(("0123456789ABCDEF").Substring(code / 16, 1));
        sb.Append(("0123456789ABCDEF").Substring(code % 16, 1));
      }
      return sb.ToString();
    }


  }
}
