using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
  /// <summary>
  /// The numbers match System.Windows.Forms.DockStyle, Float standing for None.
  /// </summary>
  [ComVisible(true)]
  public enum DockingStyle
  {
    Float = 0,
    Top = 1,
    Bottom = 2,
    Left = 3,
    Right = 4,
    Fill = 5,
  }

  /// <summary>
  /// Visible docks a panel to its side of the form; AutoHide shows it as a tab of its auto-hide
  /// container; Hidden takes it and its tab off the form.
  /// </summary>
  [ComVisible(true)]
  public enum DockVisibility
  {
    Visible = 0,
    Hidden = 1,
    AutoHide = 2,
  }

  [ComVisible(true)]
  public class VisibilityChangedEventArgs : EventArgs
  {
    public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility)
    {
      Panel = panel;
      Visibility = visibility;
    }

    public DockPanel Panel { get; }
    public DockVisibility Visibility { get; }
  }

  [ComVisible(true)]
  public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

  [ComVisible(true)]
  public class ReadOnlyPanelCollection : ReadOnlyCollection<DockPanel>
  {
    internal ReadOnlyPanelCollection(IList<DockPanel> panels) : base(panels) { }
  }

  /// <summary>
  /// Holds the panels of a form: root panels docked to its sides, hidden panels and the panels of
  /// its auto-hide containers.
  /// </summary>
  [ComVisible(true)]
  public class DockManager : Component, ISupportInitialize
  {
    public DockManager(IContainer container)
    {
      container.Add(this);
    }

    public Form Form { get; set; }
    public BarManager MenuManager { get; set; }
    public List<DockPanel> RootPanels { get; } = new List<DockPanel>();
    public List<DockPanel> HiddenPanels { get; } = new List<DockPanel>();
    public List<AutoHideContainer> AutoHideContainers { get; } = new List<AutoHideContainer>();
    public List<string> TopZIndexControls { get; } = new List<string>();

    public ReadOnlyPanelCollection Panels {
      get { return new ReadOnlyPanelCollection(RootPanels.Concat(HiddenPanels).Concat(AutoHideContainers.SelectMany(c => c.Panels)).ToList()); }
    }

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }
  }

  [ComVisible(true)]
  public class DockPanelOptions
  {
    public bool AllowFloating { get; set; } = true;
    public bool ShowMaximizeButton { get; set; } = true;
  }

  /// <summary>
  /// A panel docked to a side of its form, under a caption that shows its Text, with a sizing edge
  /// on its inner side. A hidden panel that has a SavedParent is shown beside that parent. A panel
  /// given to an auto-hide container docks beside that container when it is made Visible.
  /// </summary>
  [ComVisible(true)]
  public class DockPanel : Panel
  {
    readonly Label caption = new Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
    Splitter edge;
    DockingStyle dock;
    DockVisibility visibility;
    Size size = new Size(200, 200);

    internal AutoHideContainer Home;

    public DockPanel()
    {
      Controls.Add(caption);
    }

    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public DockPanelOptions Options { get; } = new DockPanelOptions();
    public Guid ID { get; set; }
    public bool FloatVertical { get; set; }
    public Size OriginalSize { get; set; }
    public DockingStyle SavedDock { get; set; }
    public int SavedIndex { get; set; }
    public DockPanel SavedParent { get; set; }

    public event VisibilityChangedEventHandler VisibilityChanged;

    public override string Text {
      get { return base.Text; }
      set { base.Text = caption.Text = value; }
    }

    // The size set at design time: an auto-hidden panel slides out at it, and docks at it when shown.
    public new Size Size {
      get { return base.Size; }
      set { base.Size = size = value; }
    }

    internal Size DesignSize {
      get { return size; }
    }

    public new DockingStyle Dock {
      get { return dock; }
      set {
        dock = value;
        base.Dock = Parent is AutoHideContainer ? System.Windows.Forms.DockStyle.None : (System.Windows.Forms.DockStyle)value;
        PlaceEdge();
      }
    }

    public DockVisibility Visibility {
      get { return visibility; }
      set {
        if (visibility == value) return;
        visibility = value;
        if (Home != null && Home.Shown == this) Home.SlideIn();
        if (value == DockVisibility.Visible && Home?.Parent != null && Parent != Home.Parent) {
          DockBeside(Home, (System.Windows.Forms.DockStyle)dock);
          base.Size = size;
        } else if (value != DockVisibility.Hidden && Parent == null && SavedParent?.Parent != null) {
          DockBeside((Control)SavedParent.edge ?? SavedParent, ((Control)SavedParent).Dock);
        }
        Visible = value != DockVisibility.Hidden && !(Parent is AutoHideContainer);
        PlaceEdge();
        Home?.ShowTabs();
        Parent?.PerformLayout();
        VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value));
      }
    }

    // The panel docks just inside the given control, on the same side.
    void DockBeside(Control outer, System.Windows.Forms.DockStyle side)
    {
      Control host = outer.Parent;
      base.Dock = side;
      host.Controls.Add(this);
      host.Controls.SetChildIndex(this, host.Controls.GetChildIndex(outer));
    }

    // A panel docked to a side of its form keeps a sizing edge just inside it, shown with it.
    void PlaceEdge()
    {
      if (Parent == null || Parent is AutoHideContainer || base.Dock == System.Windows.Forms.DockStyle.None || base.Dock == System.Windows.Forms.DockStyle.Fill) {
        edge?.Parent?.Controls.Remove(edge);
        return;
      }
      if (edge == null) edge = new Splitter();
      edge.Dock = base.Dock;
      edge.Visible = visibility != DockVisibility.Hidden;
      if (edge.Parent != Parent) Parent.Controls.Add(edge);
      int index = Parent.Controls.GetChildIndex(this);
      if (Parent.Controls.GetChildIndex(edge) > index) Parent.Controls.SetChildIndex(edge, index);
    }

    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
      PlaceEdge();
    }

    protected override void OnControlAdded(ControlEventArgs e)
    {
      base.OnControlAdded(e);
      caption.SendToBack();
    }

    protected override void OnCreateControl()
    {
      if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
      base.OnCreateControl();
    }
  }

  [ComVisible(true)]
  public class ControlContainer : Panel
  {
    public ControlContainer()
    {
      Dock = System.Windows.Forms.DockStyle.Fill;
    }
  }

  /// <summary>
  /// The strip along a form side that holds auto-hidden panels, one tab each. A click on a tab
  /// slides its panel out over the form beside the strip, until the tab or anything else in the
  /// form is clicked. The strip is hidden while it has no tab.
  /// </summary>
  [ComVisible(true)]
  public class AutoHideContainer : Panel, IMessageFilter
  {
    internal readonly List<DockPanel> Panels = new List<DockPanel>();
    internal DockPanel Shown;

    bool Across {
      get { return Dock == System.Windows.Forms.DockStyle.Top || Dock == System.Windows.Forms.DockStyle.Bottom; }
    }

    IEnumerable<KeyValuePair<DockPanel, Rectangle>> Tabs()
    {
      int start = 0;
      foreach (DockPanel panel in Panels.Where(p => p.Visibility == DockVisibility.AutoHide)) {
        int length = TextRenderer.MeasureText(panel.Text, Font).Width + 16;
        yield return new KeyValuePair<DockPanel, Rectangle>(panel, Across ? new Rectangle(start, 0, length, Height - 1) : new Rectangle(0, start, Width - 1, length));
        start += length + 2;
      }
    }

    internal void ShowTabs()
    {
      Visible = Tabs().Any();
      Invalidate();
    }

    internal void SlideIn()
    {
      if (Shown == null) return;
      Application.RemoveMessageFilter(this);
      Controls.Add(Shown);
      Shown.Visible = false;
      Shown = null;
      Invalidate();
    }

    void SlideOut(DockPanel panel)
    {
      Size size = panel.DesignSize;
      // The forms hold their containers at the bottom and on the right, so a panel slides up or left.
      Rectangle bounds = Across ? new Rectangle(Left, Top - size.Height, Width, size.Height) : new Rectangle(Left - size.Width, Top, size.Width, Height);
      Parent.Controls.Add(panel);
      panel.Bounds = bounds;
      panel.Visible = true;
      panel.BringToFront();
      Shown = panel;
      Application.AddMessageFilter(this);
      Invalidate();
    }

    protected override void OnControlAdded(ControlEventArgs e)
    {
      base.OnControlAdded(e);
      if (e.Control is DockPanel panel && !Panels.Contains(panel)) {
        Panels.Add(panel);
        panel.Home = this;
        ShowTabs();
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }) {
        foreach (var tab in Tabs()) {
          Rectangle r = tab.Value;
          e.Graphics.FillRectangle(tab.Key == Shown ? SystemBrushes.Window : SystemBrushes.Control, r);
          e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
          // Along a left or right side the caption reads top to bottom.
          GraphicsState state = e.Graphics.Save();
          if (!Across) {
            e.Graphics.TranslateTransform(r.Right, r.Top);
            e.Graphics.RotateTransform(90);
            r = new Rectangle(0, 0, r.Height, r.Width);
          }
          e.Graphics.DrawString(tab.Key.Text, Font, SystemBrushes.ControlText, r, format);
          e.Graphics.Restore(state);
        }
      }
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);
      DockPanel panel = Tabs().FirstOrDefault(tab => tab.Value.Contains(e.Location)).Key;
      if (panel == null) return;
      bool again = panel == Shown;
      SlideIn();
      if (!again) SlideOut(panel);
    }

    // A mouse press anywhere else in the form slides the panel back in.
    bool IMessageFilter.PreFilterMessage(ref Message m)
    {
      const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207;
      if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN && m.Msg != WM_MBUTTONDOWN) return false;
      Control target = Control.FromChildHandle(m.HWnd);
      if (target != null && target != this && Shown != null && target != Shown && !Shown.Contains(target) && target.FindForm() == FindForm()) SlideIn();
      return false;
    }
  }
}
