/*
 * Parses one fixed-width line from SQR into a message, where character 0 is the tag, character 1
 * is the modifier, and the rest depends on the tag.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SQRDebug
{
  public class IncomingMessage : MessageBase
  {
    public IncomingMessage(string s)
    {
      this.Tag = Convert.ToChar(s.Substring(0, 1));
      this.Modifier = Convert.ToChar(s.Substring(1, 1));
      // Z carries an 8-digit line number. V and A carry a 1-digit sequence, a 4-digit row, a
      // 2-digit column, two 8-digit subscripts and a hex value from position 25. H and P keep the
      // raw text.
      switch (this.Tag)
      {
        case 'Z':
          this.LineNumber = Convert.ToInt32(s.Substring(2, 8));
          break;
        case 'V':
        case 'A':
          VarSpec = new VarSpec();
          this.VarSpec.Sequence = Convert.ToInt32(s.Substring(2, 1));
          this.VarSpec.Row = Convert.ToInt32(s.Substring(3, 4));
          this.VarSpec.Col = Convert.ToInt32(s.Substring(7, 2));
          this.VarSpec.Sub1 = Convert.ToInt32(s.Substring(9, 8));
          this.VarSpec.Sub2 = Convert.ToInt32(s.Substring(17, 8));
          this.Value = unHex(s.Substring(25));
          break;
        case 'H':
        case 'P':
          this.Value = s.Substring(2);
          break;
      }

    }
    /// <summary>
    /// Each pair of upper-case hex digits becomes one character, so "4142" gives "AB".
    /// </summary>
    private static string unHex(string hex)
    {
      StringBuilder sb = new StringBuilder(hex.Length / 2);
      for (int i = 0; i < hex.Length; i += 2)
      {
        int c = ("0123456789ABCDEF").IndexOf(hex.Substring(i, 1)) * 16 +
                ("0123456789ABCDEF").IndexOf(hex.Substring(i + 1, 1));
        sb.Append((char)c);
      }
      return sb.ToString();
    }

  }
}
