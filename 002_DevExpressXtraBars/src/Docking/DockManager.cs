using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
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
  /// Visible and AutoHide both show a panel; Hidden takes it off the form.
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
      get { return new ReadOnlyPanelCollection(RootPanels.Concat(HiddenPanels).Concat(AutoHideContainers.SelectMany(c => c.Controls.OfType<DockPanel>())).ToList()); }
    }

    void ISupportInitialize.BeginInit() { }

    // The auto-hide containers fit the panels they were given during initialization.
    void ISupportInitialize.EndInit()
    {
      foreach (AutoHideContainer container in AutoHideContainers) {
        container.PerformLayout();
      }
    }
  }

  [ComVisible(true)]
  public class DockPanelOptions
  {
    public bool AllowFloating { get; set; } = true;
    public bool ShowMaximizeButton { get; set; } = true;
  }

  /// <summary>
  /// A panel docked to a side of its form, under a caption that shows its Text. A hidden panel
  /// that has a SavedParent is shown beside that parent.
  /// </summary>
  [ComVisible(true)]
  public class DockPanel : Panel
  {
    readonly Label caption = new Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
    DockingStyle dock;
    DockVisibility visibility;
    Size size = new Size(200, 200);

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

    // The size set at design time; inside an auto-hide container it gives the panel's thickness.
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
      }
    }

    public DockVisibility Visibility {
      get { return visibility; }
      set {
        if (visibility == value) return;
        visibility = value;
        if (value != DockVisibility.Hidden && Parent == null && SavedParent?.Parent != null) {
          Control host = SavedParent.Parent;
          base.Dock = ((Control)SavedParent).Dock;
          host.Controls.Add(this);
          host.Controls.SetChildIndex(this, host.Controls.GetChildIndex(SavedParent));
        }
        Visible = value != DockVisibility.Hidden;
        Parent?.PerformLayout();
        VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value));
      }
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
  /// The strip along a form side that holds auto-hidden panels. The panels shown share its length,
  /// and it is as thick as the thickest of them.
  /// </summary>
  [ComVisible(true)]
  public class AutoHideContainer : Panel
  {
    protected override void OnLayout(LayoutEventArgs levent)
    {
      base.OnLayout(levent);
      var panels = Controls.OfType<DockPanel>().Where(p => p.Visibility != DockVisibility.Hidden).ToList();
      bool across = Dock == System.Windows.Forms.DockStyle.Top || Dock == System.Windows.Forms.DockStyle.Bottom;
      int thickness = panels.Count == 0 ? 0 : panels.Max(p => across ? p.DesignSize.Height : p.DesignSize.Width);
      if (across && Height != thickness) Height = thickness;
      if (!across && Width != thickness) Width = thickness;
      int length = across ? ClientSize.Width : ClientSize.Height;
      for (int i = 0; i < panels.Count; i++) {
        int start = length * i / panels.Count, end = length * (i + 1) / panels.Count;
        panels[i].Bounds = across ? new Rectangle(start, 0, end - start, thickness) : new Rectangle(0, start, thickness, end - start);
      }
    }
  }
}
