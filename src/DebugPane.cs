/*
 * Controls one titled GroupBox pane inside the debugger window's nested SplitContainers. Hiding
 * collapses the SplitterPanel that holds it, detaching moves the GroupBox onto its own
 * frmDetachedPane and hides the panel, and showing moves it back and reopens the panel. Each
 * SplitterPanel's Tag records its intended state, and these tags are shared by every pane on the
 * same frmDebug. After each hide or show, the parent splitters are recollapsed from those tags.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SQRDebug
{
  public class DebugPane
  {
    /// <summary>
    /// Tag marker for a panel meant to be collapsed. A SplitContainer cannot keep both panels
    /// collapsed, so the Tag, not the PanelNCollapsed property, holds the intended state; an empty
    /// string marks a shown panel.
    /// </summary>
    private const string COLLAPSED = "C";

    private frmDebug _frmDebug;
    private GroupBox _paneGroupBox;
    private SplitContainer _splitContainer;
    private SplitterPanel _splitterPanel;
    /// <summary>
    /// 1 selects Panel1 of _splitContainer; any other value is treated as Panel2.
    /// </summary>
    private int _splitterPanelNumber;
    private frmDetachedPane _frmDetachedPane;
    private bool _detachedFormIsActive;
    private bool _paneIsActive;
    private bool _disposing;

    public DebugPane(frmDebug frmDebug, 
      GroupBox paneGroupBox, 
      SplitContainer splitContainer, 
      SplitterPanel splitterPanel,
      int splitterPanelNumber)
    {
      _frmDebug = frmDebug;
      _paneGroupBox = paneGroupBox;
      _splitContainer = splitContainer;
      _splitterPanel = splitterPanel;
      _splitterPanelNumber = splitterPanelNumber;

      // The original title is kept here so ShowPane can restore it after OpenDetachedForm blanks
      // the GroupBox caption.
      Text = _paneGroupBox.Text;
      _paneIsActive = true;
    }

    /// <summary>
		/// The title to appear on the group box frame.
		/// </summary>
		public string Text { get; set; }

    /// <summary>
    /// Collapse the splitter panel that holds the GroupBox containing the representative control.
    /// </summary>
    public void HidePane()
    {
      if (_splitterPanelNumber == 1)
      {
        _splitContainer.Panel1Collapsed = true;
        _splitContainer.Panel1.Tag = COLLAPSED;
      }
      else
      {
        _splitContainer.Panel2Collapsed = true;
        _splitContainer.Panel2.Tag = COLLAPSED;
      }

      // Runs after the Tag is set, because a parent splitter panel is collapsed only when both of
      // its child panels carry the marker.
      adjustParentSplitterPanels();
      _paneIsActive = false;
    }

    public void OpenDetachedForm()
    {
      _frmDetachedPane = new frmDetachedPane(this, _paneGroupBox.Text);
      // The GroupBox is reparented before HidePane so it leaves the panel that is about to
      // collapse. Its caption is cleared because the new form is given the title instead.
      _paneGroupBox.Parent = _frmDetachedPane;
      setDetachIconVisible(false);
      _paneGroupBox.Text = string.Empty;
      _frmDetachedPane.Show();
      _paneGroupBox.Refresh();
      HidePane();
      _detachedFormIsActive = true;
    }

    /// <summary>
    /// Move the GroupBox containing the representative control from the hidden splitter panel back to its container window.
    /// </summary>
    public void ShowPane()
    {
      // Since we are restoring the groupbox to its original position, undo the "collapse" of the splitter panel
      if (_splitterPanelNumber == 1)
      {
        _splitContainer.Panel1Collapsed = false;
        _splitContainer.Panel1.Tag = string.Empty;
        // Collapsing one panel of a SplitContainer uncollapses the other, so a sibling still
        // tagged as collapsed may have been reopened. For example, hiding Panel2 and then Panel1
        // leaves Panel2 visible with Tag "C", and showing Panel1 collapses Panel2 again here.
        if ((_splitContainer.Panel2.Tag != null) && (_splitContainer.Panel2.Tag.ToString() == COLLAPSED))
          _splitContainer.Panel2Collapsed = true;
      }
      else
      {
        _splitContainer.Panel2Collapsed = false;
        _splitContainer.Panel2.Tag = string.Empty;
        if ((_splitContainer.Panel1.Tag != null) && (_splitContainer.Panel1.Tag.ToString() == COLLAPSED))
          _splitContainer.Panel1Collapsed = true;
      }

      // Now put the groupbox back where it was and resurrect the collapsed splitterPanel.
      _paneGroupBox.Parent = _splitterPanel;
      _paneGroupBox.Text = Text;
      _paneGroupBox.Refresh();
      adjustParentSplitterPanels();
      _paneIsActive = true;
    }

    public void ForceCloseDetachedForm()
    {
      if (_frmDetachedPane != null)
        _frmDetachedPane.Close();
    }

    public void ClosingDetachedForm()
    {
      // During Dispose the detached form is closed on purpose, so the pane is not restored.
      if (!_disposing)
      {
        ShowPane();
        setDetachIconVisible(true);
        _frmDetachedPane = null;
        _detachedFormIsActive = false;
      }
    }

    public void Dispose()
    {
      _disposing = true;

      if (_frmDetachedPane != null)
      {
        _frmDetachedPane.Close();
        _frmDetachedPane.Dispose();
        _frmDetachedPane = null;
      }
    }

    public void SetDetachedFormTitle(string text)
    {
      if (_frmDetachedPane != null)
        _frmDetachedPane.Text = text;
    }

    public bool DetachedFormIsActive { get { return _detachedFormIsActive; } }
    public bool PaneIsActive { get { return _paneIsActive; } }
    public bool PaneOrFormIsActive { get { return  _paneIsActive || _detachedFormIsActive; } }

    private void setDetachIconVisible(bool isVisible)
    {
      // Icons whose names start with picDetach or picClose are hidden while the GroupBox sits on
      // the detached form and shown again when it returns.
      foreach (Control c in _paneGroupBox.Controls)
      {
        if (c.Name.StartsWith("picDetach") || c.Name.StartsWith("picClose"))
          c.Visible = isVisible;
      }
    }

    /// <summary>
    /// Collapses each parent splitter panel whose child panels are both hidden.
    /// </summary>
    private void adjustParentSplitterPanels()
    {
      // Order matters: the splitRightColumn tags set in the first two steps feed the
      // splitMiddleRight step. An exception from a collapse assignment is swallowed, and the Tag
      // is then copied from the panel's current state. For example, if all four splitHistoryPrev
      // and splitNextProfiler panels are tagged, both splitRightColumn panels get "C", so
      // splitMiddleRight.Panel2 collapses.
      try { _frmDebug.splitRightColumn.Panel1Collapsed = isCollapsed(_frmDebug.splitHistoryPrev.Panel1) && isCollapsed(_frmDebug.splitHistoryPrev.Panel2); }
      catch { }
      _frmDebug.splitRightColumn.Panel1.Tag = _frmDebug.splitRightColumn.Panel1Collapsed ? COLLAPSED : string.Empty;
      _frmDebug.splitRightColumn.Refresh();

      try { _frmDebug.splitRightColumn.Panel2Collapsed = isCollapsed(_frmDebug.splitNextProfiler.Panel1) && isCollapsed(_frmDebug.splitNextProfiler.Panel2); }
      catch { }
      _frmDebug.splitRightColumn.Panel2.Tag = _frmDebug.splitRightColumn.Panel2Collapsed ? COLLAPSED : string.Empty;
      _frmDebug.splitRightColumn.Refresh();

      try { _frmDebug.splitMiddleRight.Panel2Collapsed = isCollapsed(_frmDebug.splitRightColumn.Panel1) && isCollapsed(_frmDebug.splitRightColumn.Panel2); }
      catch { }
      _frmDebug.splitMiddleRight.Panel2.Tag = _frmDebug.splitMiddleRight.Panel2Collapsed ? COLLAPSED : string.Empty;
      _frmDebug.splitMiddleRight.Refresh();

      try { _frmDebug.splitLeftRest.Panel1Collapsed = isCollapsed(_frmDebug.splitMapVariables.Panel1) && isCollapsed(_frmDebug.splitMapVariables.Panel2); }
      catch { }
      _frmDebug.splitLeftRest.Panel1.Tag = _frmDebug.splitLeftRest.Panel1Collapsed ? COLLAPSED : string.Empty;
      _frmDebug.splitLeftRest.Refresh();
    }

    private bool isCollapsed(SplitterPanel panel)
    {
      return (panel.Tag != null) && (panel.Tag.ToString() == COLLAPSED);
    }
  }
}
