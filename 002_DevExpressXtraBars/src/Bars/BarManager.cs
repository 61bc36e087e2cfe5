/*
 * Models toolbars as data, with bars holding ordered links to shared items, and turns them into
 * WinForms strips when BarManager.EndInit runs. EndInit gives each listed item its manager and
 * builds one strip per bar from the links each item makes through its virtual CreateLink. It docks
 * each strip in the control of its side and then sizes those controls. Each item keeps every link
 * it made, so a later change of its state is pushed to all of them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
  [ComVisible(true)]
  public enum BarDockStyle
  {
    None = 0,
    Left = 1,
    Top = 2,
    Right = 3,
    Bottom = 4,
  }

  [ComVisible(true)]
  public enum BarCanDockStyle
  {
    All = 0,
    Bottom = 1,
  }

  [ComVisible(true)]
  public enum BarButtonStyle
  {
    Default = 0,
    Check = 1,
  }

  [ComVisible(true)]
  public enum BarStaticItemSize
  {
    None = 0,
    Spring = 1,
  }

  [ComVisible(true)]
  public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

  [ComVisible(true)]
  public class ItemClickEventArgs : System.EventArgs
  {
    public ItemClickEventArgs(BarItem item)
    {
      Item = item;
    }

    public BarItem Item { get; }
  }

  /// <summary>
  /// A link of an item on a bar or in a sub-menu. BeginGroup puts a separator before it.
  /// </summary>
  [ComVisible(true)]
  public class LinkPersistInfo
  {
    public LinkPersistInfo(BarItem item) : this(item, false) { }

    public LinkPersistInfo(BarItem item, bool beginGroup)
    {
      Item = item;
      BeginGroup = beginGroup;
    }

    public BarItem Item { get; }
    public bool BeginGroup { get; }
  }

  [ComVisible(true)]
  public class BarOptions
  {
    public bool AllowQuickCustomization { get; set; } = true;
    public bool DrawDragBorder { get; set; } = true;
    /// <summary>
    /// Read only for the bar that is the manager's StatusBar, where it sets the status strip's
    /// sizing grip.
    /// </summary>
    public bool DrawSizeGrip { get; set; }
    public bool UseWholeRow { get; set; }
    public bool MultiLine { get; set; }
  }

  [ComVisible(true)]
  public class Bar
  {
    public string BarName { get; set; }
    public string Text { get; set; }
    public BarCanDockStyle CanDockStyle { get; set; }
    public int DockCol { get; set; }
    public int DockRow { get; set; }
    public BarDockStyle DockStyle { get; set; }
    public Point FloatLocation { get; set; }
    /// <summary>
    /// The list order is the order of the strip's items; links are turned into ToolStripItems once,
    /// at EndInit.
    /// </summary>
    public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
    public BarOptions OptionsBar { get; } = new BarOptions();
  }

  /// <summary>
  /// The strip of a form side that holds the bars docked there. Its thickness follows the bars.
  /// </summary>
  [ComVisible(true)]
  public class BarDockControl : Panel
  {
    /// <summary>
    /// Top and Bottom controls sum their bars' preferred heights, others their widths: two strips
    /// of preferred height 25 make a top control 50 high, and with no bars it shrinks to 0.
    /// </summary>
    internal void FitBars()
    {
      bool across = Dock == DockStyle.Top || Dock == DockStyle.Bottom;
      int size = 0;
      foreach (Control bar in Controls) {
        size += across ? bar.PreferredSize.Height : bar.PreferredSize.Width;
      }
      if (across) Height = size;
      else Width = size;
    }
  }

  /// <summary>
  /// At EndInit every bar becomes a strip in the dock control of its side: the main menu a menu
  /// strip, the status bar a status strip and any other bar a tool strip.
  /// </summary>
  [ComVisible(true)]
  public class BarManager : Component, ISupportInitialize
  {
    public BarManager(IContainer container)
    {
      container.Add(this);
    }

    public List<Bar> Bars { get; } = new List<Bar>();
    public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
    public List<BarItem> Items { get; } = new List<BarItem>();
    public Docking.DockManager DockManager { get; set; }
    /// <summary>
    /// EndInit sets the MenuStrip of the main menu here, and the MDI window list reads this form,
    /// so it must be set before EndInit.
    /// </summary>
    public Form Form { get; set; }
    public Bar MainMenu { get; set; }
    public Bar StatusBar { get; set; }
    public int MaxItemId { get; set; }
    public string RegistryPath { get; set; }

    void ISupportInitialize.BeginInit() { }

    /// <summary>
    /// Managers are set before any link is built because a BarMdiChildrenListItem reads
    /// Manager.Form when its link is made; an item missing from Items is not given one here.
    /// </summary>
    void ISupportInitialize.EndInit()
    {
      foreach (BarItem item in Items) {
        item.Manager = this;
      }
      foreach (Bar bar in Bars) {
        bool vertical = bar.DockStyle == BarDockStyle.Left || bar.DockStyle == BarDockStyle.Right;
        // The MainMenu test comes first, so a bar set as both main menu and status bar becomes a
        // menu strip.
        ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip { SizingGrip = bar.OptionsBar.DrawSizeGrip } : new ToolStrip();
        strip.Text = bar.Text;
        // This is the strip's place inside its dock control, not the form side, so strips stack
        // from the top or from the left.
        strip.Dock = vertical ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
        if (vertical) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
        // Only the main menu asks for menu items; other bars get buttons.
        AddLinks(strip.Items, bar.LinksPersistInfo, bar == MainMenu);
        // Each side a bar uses needs a dock control with that Dock: Find returns the first match,
        // or null, and Add then throws.
        DockControls.Find(d => d.Dock == ToDockStyle(bar.DockStyle)).Controls.Add(strip);
        if (bar == MainMenu) Form.MainMenuStrip = (MenuStrip)strip;
      }
      foreach (BarDockControl dockControl in DockControls) {
        dockControl.FitBars();
      }
    }

    /// <summary>
    /// A separator precedes a BeginGroup link only if the collection already has an item: links A,
    /// B with B starting a group give A, separator, B, while a group flag on A adds none.
    /// </summary>
    internal static void AddLinks(ToolStripItemCollection items, List<LinkPersistInfo> links, bool inMenu)
    {
      foreach (LinkPersistInfo link in links) {
        if (link.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
        items.Add(link.Item.CreateLink(inMenu));
      }
    }

    static DockStyle ToDockStyle(BarDockStyle style)
    {
      switch (style) {
        case BarDockStyle.Left: return System.Windows.Forms.DockStyle.Left;
        case BarDockStyle.Right: return System.Windows.Forms.DockStyle.Right;
        case BarDockStyle.Bottom: return System.Windows.Forms.DockStyle.Bottom;
        default: return System.Windows.Forms.DockStyle.Top;
      }
    }
  }

  [ComVisible(true)]
  public class BarItemAppearance
  {
    public AppearanceObject Normal { get; } = new AppearanceObject();
  }

  /// <summary>
  /// A command shown by one or more links. A change of Caption, Hint, Glyph or Enabled reaches
  /// every link at once.
  /// </summary>
  [ComVisible(true)]
  public class BarItem
  {
    /// <summary>
    /// Every ToolStripItem made for this item, on any bar or menu; nothing here ever takes one out.
    /// </summary>
    readonly List<ToolStripItem> links = new List<ToolStripItem>();
    string caption;
    string hint;
    Image glyph;
    Image glyphDisabled;
    bool enabled = true;

    internal BarManager Manager;

    public int Id { get; set; }
    public string Name { get; set; }

    public string Caption {
      get { return caption; }
      // Each setter stores the value and repaints all links; with no links yet, AddLink applies
      // the stored values later.
      set { caption = value; UpdateLinks(); }
    }

    public string Hint {
      get { return hint; }
      set { hint = value; UpdateLinks(); }
    }

    public Image Glyph {
      get { return glyph; }
      set { glyph = value; UpdateLinks(); }
    }

    public Image GlyphDisabled {
      get { return glyphDisabled; }
      set { glyphDisabled = value; UpdateLinks(); }
    }

    public bool Enabled {
      get { return enabled; }
      set { enabled = value; UpdateLinks(); }
    }

    public event ItemClickEventHandler ItemClick;

    internal virtual ToolStripItem CreateLink(bool inMenu)
    {
      ToolStripItem link = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
      link.Click += (s, e) => OnClick();
      return AddLink(link);
    }

    /// <summary>
    /// Subclasses' CreateLink overrides end here too, so the virtual UpdateLink applies their extra
    /// state to every new link.
    /// </summary>
    internal ToolStripItem AddLink(ToolStripItem link)
    {
      links.Add(link);
      UpdateLink(link);
      return link;
    }

    protected virtual void OnClick()
    {
      ItemClick?.Invoke(this, new ItemClickEventArgs(this));
    }

    protected void UpdateLinks()
    {
      foreach (ToolStripItem link in links) {
        UpdateLink(link);
      }
    }

    /// <summary>
    /// The disabled glyph is shown only when the item is disabled and has one; a disabled item with
    /// no GlyphDisabled still shows Glyph.
    /// </summary>
    protected virtual void UpdateLink(ToolStripItem link)
    {
      link.Text = caption;
      link.ToolTipText = hint;
      link.Enabled = enabled;
      link.Image = enabled || glyphDisabled == null ? glyph : glyphDisabled;
    }

    protected static void SetChecked(ToolStripItem link, bool value)
    {
      if (link is ToolStripButton button) button.Checked = value;
      else if (link is ToolStripMenuItem menuItem) menuItem.Checked = value;
    }
  }

  /// <summary>
  /// With ButtonStyle Check a click flips Down before ItemClick is raised.
  /// </summary>
  [ComVisible(true)]
  public class BarButtonItem : BarItem
  {
    bool down;

    public BarButtonStyle ButtonStyle { get; set; }

    public bool Down {
      get { return down; }
      set { down = value; UpdateLinks(); }
    }

    protected override void OnClick()
    {
      // Down changes before ItemClick is raised, so handlers read the new state.
      if (ButtonStyle == BarButtonStyle.Check) Down = !Down;
      base.OnClick();
    }

    protected override void UpdateLink(ToolStripItem link)
    {
      base.UpdateLink(link);
      SetChecked(link, down);
    }
  }

  /// <summary>
  /// CheckedChanged is raised once for every change of Checked, by a click or by code.
  /// </summary>
  [ComVisible(true)]
  public class BarCheckItem : BarItem
  {
    bool isChecked;

    public event ItemClickEventHandler CheckedChanged;

    public bool Checked {
      get { return isChecked; }
      set {
        // Setting the current value raises nothing; links update before CheckedChanged, so
        // handlers see them in the new state.
        if (isChecked == value) return;
        isChecked = value;
        UpdateLinks();
        CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
      }
    }

    protected override void OnClick()
    {
      Checked = !Checked;
      base.OnClick();
    }

    // A disabled button draws no checked state, so a button link without a glyph shows its state
    // as a check box.
    protected override void UpdateLink(ToolStripItem link)
    {
      base.UpdateLink(link);
      SetChecked(link, isChecked);
      // This replaces the image that base set, GlyphDisabled included, but only for button links
      // when Glyph is null.
      if (link is ToolStripButton && Glyph == null) link.Image = CheckBoxes[isChecked ? 1 : 0];
    }

    /// <summary>
    /// Built once for the class and shared by all check items: index 0 is unchecked, index 1
    /// checked.
    /// </summary>
    static readonly Image[] CheckBoxes = { DrawCheckBox(ButtonState.Flat), DrawCheckBox(ButtonState.Flat | ButtonState.Checked) };

    static Image DrawCheckBox(ButtonState state)
    {
      var image = new Bitmap(13, 13);
      using (Graphics g = Graphics.FromImage(image)) {
        ControlPaint.DrawCheckBox(g, 0, 0, 13, 13, state);
      }
      return image;
    }
  }

  [ComVisible(true)]
  public class BarStaticItem : BarItem
  {
    public BarStaticItemSize AutoSize { get; set; }
    public int LeftIndent { get; set; }
    public int RightIndent { get; set; }
    public StringAlignment TextAlignment { get; set; } = StringAlignment.Center;
    public int Width { get; set; }
    public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();

    /// <summary>
    /// Whatever inMenu says, this is a status label with no Click handler; Near maps to MiddleLeft,
    /// Far to MiddleRight, anything else to center, and the indents become side padding.
    /// </summary>
    internal override ToolStripItem CreateLink(bool inMenu)
    {
      var label = new ToolStripStatusLabel {
        Spring = AutoSize == BarStaticItemSize.Spring,
        TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter,
        Padding = new Padding(LeftIndent, 0, RightIndent, 0),
      };
      return AddLink(label);
    }
  }

  [ComVisible(true)]
  public class BarSubItem : BarItem
  {
    public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

    /// <summary>
    /// The drop-down's entries are built now from LinksPersistInfo, always as menu items, and
    /// nested sub-items recurse through AddLinks; the drop-down itself gets no Click handler.
    /// </summary>
    internal override ToolStripItem CreateLink(bool inMenu)
    {
      ToolStripDropDownItem link = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
      BarManager.AddLinks(link.DropDownItems, LinksPersistInfo, true);
      return AddLink(link);
    }
  }

  /// <summary>
  /// Lists the MDI child windows of the manager's form; choosing one activates it.
  /// </summary>
  [ComVisible(true)]
  public class BarMdiChildrenListItem : BarItem
  {
    /// <summary>
    /// Always a menu item, whichever bar holds it; it needs Manager with a Form and rebuilds its
    /// list on each MDI child activation.
    /// </summary>
    internal override ToolStripItem CreateLink(bool inMenu)
    {
      var link = new ToolStripMenuItem();
      Form form = Manager.Form;
      form.MdiChildActivate += (s, e) => ListWindows(link, form);
      ListWindows(link, form);
      return AddLink(link);
    }

    /// <summary>
    /// Rebuilt from scratch, one entry per MDI child with the active one checked; each entry
    /// activates the window it was made for.
    /// </summary>
    static void ListWindows(ToolStripMenuItem link, Form form)
    {
      link.DropDownItems.Clear();
      foreach (Form child in form.MdiChildren) {
        Form window = child;
        link.DropDownItems.Add(new ToolStripMenuItem(window.Text, null, (s, e) => window.Activate()) { Checked = window == form.ActiveMdiChild });
      }
    }
  }
}
