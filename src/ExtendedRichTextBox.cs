using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SQRDebug
{
  public class ExtendedRichTextBox : RichTextBox
  {
    public const uint WM_USER = 0x0400;
    public const int WM_MOUSEWHEEL = 522;
    public const int EM_LINESCROLL = 182;
    private const int WM_PAINT = 0x000F;
    ctlCodeBox _parent;

    [StructLayout(LayoutKind.Sequential)]
    struct POINT
    {
      public int x;
      public int y;
    }

    [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
    private static extern IntPtr LoadLibrary(String lpFileName);

    [DllImport("user32.dll")]
    static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, ref POINT lParam);

    public void SetParent(ctlCodeBox parent)
    {
      _parent = parent;
    }
    
    public void BeginChange()
    {
      _canPaint = false;
    }
    
    public void EndChange()
    {
      _canPaint = true;
    }
    
    /// <summary>
    /// Loads the newer rich edit library when it is there; otherwise, or where there is no
    /// kernel32, the default RichTextBox class is kept.
    /// </summary>
    protected override System.Windows.Forms.CreateParams CreateParams
    {
      get
      {
        CreateParams cp = base.CreateParams;
        IntPtr ret = IntPtr.Zero;
        try { ret = LoadLibrary("msftedit.dll"); }
        catch (EntryPointNotFoundException) { } // no kernel32 (Mono): the default class stays
        if (ret != IntPtr.Zero)
        {
          cp.ClassName = "RICHEDIT50W";
        }
        return cp;
      }
    }

    public Point GetRTBScrollPos()
    {
      //Need to pass aPOINT structure to SendMessage.
      POINT pt;

      pt.x = 0;
      pt.y = 0;

      //The third arg for EM_GETSCROLLPOS should be zero.
      SendMessage(this.Handle, WM_USER + 221, System.IntPtr.Zero, ref pt);
      return new Point(pt.x, pt.y);
    }

    public void SetRTBScrollPos(int x, int y)
    {
      POINT pt;

      //Pass desired X-, Y- scroll location to the POINT structure
      //that will get passed to SendMessage.
      pt.x = x;
      pt.y = y;

      //The third arg for EM_SETSCROLLPOS should be zero.
      SendMessage(this.Handle, WM_USER + 222, System.IntPtr.Zero, ref pt);
    }

    private bool _canPaint = true;
    /// <summary>
    /// Turns wheel messages into line scrolls on Windows and skips painting between BeginChange and EndChange.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      // Only Windows' rich edit control knows EM_LINESCROLL; elsewhere (Mono) the wheel keeps
      // the text box's own scrolling.
      if (m.Msg == WM_MOUSEWHEEL && Environment.OSVersion.Platform == PlatformID.Win32NT)
      {
        // The high word of wParam is the signed wheel delta; one notch is 120, so -240 gives -2.
        int wheelNotches = (short)((int)((long)m.WParam) >> 16) / 120;

        // RTF default scroll behavior is 4 lines per wheel click.
        // we want to scroll the same as the linenumber, so fix it here.
        m.Msg = EM_LINESCROLL;

        // check mouse wheel options.
        int wheelLines = SystemInformation.MouseWheelScrollLines;
        // -1 means the system setting is one screen per notch.
        if (wheelLines == -1 && _parent != null)
        {
          //mousewheel increment set to 1 screenfull
          wheelLines = _parent.ScrollLargeChange();
        }
        if (wheelLines <= 0)
        {
          wheelLines = 1;
        }
        // Sent as EM_LINESCROLL, which scrolls no characters sideways; the sign flips because
        // a positive wheel delta scrolls up.
        m.WParam = IntPtr.Zero;
        m.LParam = (IntPtr)(-wheelNotches * wheelLines);
      }
      // Paint messages are dropped while changes are in progress, so bulk edits don't flicker.
      if (m.Msg != WM_PAINT || _canPaint)
      {
        base.WndProc(ref m);
      }
    }
  }

}
