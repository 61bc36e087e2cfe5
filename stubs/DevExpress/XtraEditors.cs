// Stand-in for the DevExpress.XtraEditors namespaces (outside code that no registry here serves):
// forms, a button, a message box and the repository items that format cell values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
  // A plain Form; the look-and-feel only keeps its skin name.
  public class XtraForm : Form
  {
    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
  }

  public class SimpleButton : Button { }

  public static class XtraMessageBox
  {
    public static DialogResult Show(IWin32Window owner, string text, string caption)
    {
      return MessageBox.Show(owner, text, caption);
    }
  }

  public class TileItem { }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
  public interface IButtonsPanel { }
}

namespace DevExpress.XtraEditors.Controls
{
  public enum ButtonPredefines { Ellipsis, Combo }

  public enum BorderStyles { Default, NoBorder }

  public enum PictureSizeMode { Clip, StretchVertical }

  public class EditorButton
  {
    public EditorButton() : this(ButtonPredefines.Ellipsis) { }

    public EditorButton(ButtonPredefines kind)
    {
      Kind = kind;
    }

    public ButtonPredefines Kind { get; }
  }

  public class ImageComboBoxItem
  {
    public ImageComboBoxItem(string description, object value, int imageIndex)
    {
      Description = description;
      Value = value;
      ImageIndex = imageIndex;
    }

    public string Description { get; }
    public object Value { get; }
    public int ImageIndex { get; }
  }
}

namespace DevExpress.XtraEditors.Repository
{
  // An editor's settings shared by the columns that use it: chiefly how a value reads as text.
  public class RepositoryItem : Component, ISupportInitialize
  {
    public string Name { get; set; }
    public bool AutoHeight { get; set; } = true;
    public FormatInfo DisplayFormat { get; } = new FormatInfo();
    public FormatInfo EditFormat { get; } = new FormatInfo();

    public virtual string GetDisplayText(object value)
    {
      return DisplayFormat.GetDisplayText(value);
    }

    // Settings are read when a value is shown, so nothing waits for the end of initialization.
    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }
  }

  public class MaskProperties
  {
    public string EditMask { get; set; }
    public bool UseMaskAsDisplayFormat { get; set; }
  }

  public class RepositoryItemTextEdit : RepositoryItem
  {
    public MaskProperties Mask { get; } = new MaskProperties();
  }

  public class RepositoryItemButtonEdit : RepositoryItemTextEdit
  {
    public List<EditorButton> Buttons { get; } = new List<EditorButton>();
  }

  public class RepositoryItemComboBox : RepositoryItemButtonEdit
  {
    public List<object> Items { get; } = new List<object>();
  }

  public class RepositoryItemImageComboBox : RepositoryItemComboBox
  {
    public object SmallImages { get; set; }
  }

  public class RepositoryItemCalcEdit : RepositoryItemButtonEdit { }

  public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

  // Dates read as short dates ("d") unless another display format is set.
  public class RepositoryItemDateEdit : RepositoryItemButtonEdit
  {
    public RepositoryItemDateEdit()
    {
      DisplayFormat.FormatType = FormatType.DateTime;
      DisplayFormat.FormatString = "d";
    }

    public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
  }

  public class RepositoryItemCheckEdit : RepositoryItem { }

  public class RepositoryItemPictureEdit : RepositoryItem
  {
    public PictureSizeMode SizeMode { get; set; }
  }
}
