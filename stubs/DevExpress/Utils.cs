// Stand-in for the DevExpress.Utils, DevExpress.Data, DevExpress.LookAndFeel and DevExpress.Skins
// namespaces (outside code that no registry here serves): only what the engine and the bars
// library call or name, handed on to WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
  public enum DefaultBoolean { Default, True, False }

  public enum HorzAlignment { Default, Near, Center, Far }

  public enum FormatType { None, Numeric, DateTime }

  public class FormatInfo
  {
    public FormatType FormatType { get; set; }
    public string FormatString { get; set; } = "";

    // Null and DBNull read as empty; numbers and dates take FormatString when the type matches.
    public string GetDisplayText(object value)
    {
      if (value == null || value == DBNull.Value) return "";
      bool formats = (FormatType == FormatType.Numeric && !(value is DateTime)) || (FormatType == FormatType.DateTime && value is DateTime);
      if (formats && FormatString != "" && value is IFormattable formattable) return formattable.ToString(FormatString, CultureInfo.CurrentCulture);
      return Convert.ToString(value, CultureInfo.CurrentCulture);
    }
  }

  public class AppearanceOptions
  {
    public bool UseBackColor { get; set; }
    public bool UseForeColor { get; set; }
    public bool UseFont { get; set; }
    public bool UseTextOptions { get; set; }
  }

  public class TextOptions
  {
    public HorzAlignment HAlignment { get; set; }
  }

  public class AppearanceObject
  {
    public Color BackColor { get; set; }
    public Color ForeColor { get; set; }
    public Font Font { get; set; }
    public AppearanceOptions Options { get; } = new AppearanceOptions();
    public TextOptions TextOptions { get; } = new TextOptions();

    // Puts the colours and font that were set onto a WinForms cell style.
    public void ApplyTo(DataGridViewCellStyle style)
    {
      if (!BackColor.IsEmpty) style.BackColor = BackColor;
      if (!ForeColor.IsEmpty) style.ForeColor = ForeColor;
      if (Font != null) style.Font = Font;
      if (TextOptions.HAlignment == HorzAlignment.Far) style.Alignment = DataGridViewContentAlignment.MiddleRight;
    }
  }

  public class ToolTipControlInfo
  {
    public ToolTipControlInfo(object obj, string text)
    {
      Object = obj;
      Text = text;
    }

    public object Object { get; }
    public string Text { get; }
  }

  public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
  {
    public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
    {
      SelectedControl = control;
      ControlMousePosition = position;
    }

    public Control SelectedControl { get; }
    public Point ControlMousePosition { get; }
    public ToolTipControlInfo Info { get; set; }
  }

  public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

  // Asks its handlers what is under the mouse of an attached control and shows their text.
  public class ToolTipController : Component
  {
    readonly ToolTip toolTip = new ToolTip();
    object shownKey;

    public ToolTipController(IContainer container)
    {
      container.Add(this);
    }

    public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

    public void Attach(Control control)
    {
      control.MouseMove += (s, e) => ShowFor(control, e.Location);
    }

    public ToolTipControlInfo ShowFor(Control control, Point position)
    {
      var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
      GetActiveObjectInfo?.Invoke(this, args);
      if (args.Info == null) {
        shownKey = null;
        toolTip.Hide(control);
      } else if (!Equals(args.Info.Object, shownKey)) {
        shownKey = args.Info.Object;
        toolTip.Show(args.Info.Text, control, position.X + 12, position.Y + 18, 5000);
      }
      return args.Info;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing) toolTip.Dispose();
      base.Dispose(disposing);
    }
  }

  public class DxImageUri { }

  public class SuperToolTip { }

  public class FlyoutPanelOptions { }

  // The Editable switch that several controls share.
  public class OptionsBehavior
  {
    public bool Editable { get; set; } = true;
  }

  // What a grid or tree column lets the user do.
  public class OptionsColumn
  {
    public bool AllowEdit { get; set; } = true;
    public bool ReadOnly { get; set; }
    public bool AllowMove { get; set; } = true;
    public bool AllowMoveToCustomizationForm { get; set; } = true;
    public DefaultBoolean AllowGroup { get; set; }
  }
}

namespace DevExpress.Utils.Base
{
  public interface IBaseObject { }

  public interface IBaseProperties { }

  public interface IBaseDefaultProperties { }

  public interface IPropertiesProvider { }

  public interface ISupportBatchUpdate { }
}

namespace DevExpress.Utils.Drawing
{
  public class ObjectPainter { }
}

namespace DevExpress.Utils.Menu
{
  public class DXMenuItem
  {
    public DXMenuItem(string caption)
    {
      Caption = caption;
    }

    public string Caption { get; set; }
    public bool Enabled { get; set; } = true;
    public event EventHandler Click;

    public void OnClick()
    {
      Click?.Invoke(this, EventArgs.Empty);
    }
  }

  public class DXPopupMenu
  {
    public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

    // The items become a context menu at the given point of the control.
    public ContextMenuStrip ShowAt(Control control, Point position)
    {
      var strip = new ContextMenuStrip();
      foreach (DXMenuItem item in Items) {
        DXMenuItem menuItem = item;
        strip.Items.Add(new ToolStripMenuItem(item.Caption, null, (s, e) => menuItem.OnClick()) { Enabled = item.Enabled });
      }
      strip.Show(control, position);
      return strip;
    }
  }
}

namespace DevExpress.Data
{
  public enum UnboundColumnType { Bound, String }

  public enum ColumnSortOrder { None, Ascending }
}

namespace DevExpress.LookAndFeel
{
  public class UserLookAndFeel
  {
    public string SkinName { get; set; }
  }

  // Keeps the skin name it is given; nothing is skinned.
  public class DefaultLookAndFeel : Component
  {
    public DefaultLookAndFeel(IContainer container)
    {
      container.Add(this);
    }

    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
  }
}

namespace DevExpress.Skins
{
  // Remembers that form skins were asked for; WinForms draws the forms as they are.
  public static class SkinManager
  {
    static bool formSkinsEnabled;

    public static void EnableFormSkinsIfNotVista()
    {
      formSkinsEnabled = true;
    }
  }
}
