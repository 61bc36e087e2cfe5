// Stand-in for the DevExpress.XtraVerticalGrid namespaces (outside code that no registry here
// serves): one record shown as rows of caption and value, under the captions of its categories.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
  public enum LayoutViewStyle { BandsView, SingleRecordView }

  public class VGridControl : DataGridView
  {
    object dataSource;

    public VGridControl()
    {
      AllowUserToAddRows = false;
      ReadOnly = true;
      RowHeadersVisible = false;
      ColumnHeadersVisible = false;
      AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      base.Columns.Add("Caption", "Caption");
      base.Columns.Add("Value", "Value");
    }

    /// <summary>
    /// LayoutStyle is stored but never read, so this stub shows a single record in every layout; in
    /// DevExpress, BandsView shows records side by side.
    /// </summary>
    public LayoutViewStyle LayoutStyle { get; set; }
    public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
    public new List<BaseRow> Rows { get; } = new List<BaseRow>();

    public new object DataSource {
      get { return dataSource; }
      set {
        dataSource = value;
        ShowRecord();
      }
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      ShowRecord();
    }

    // The first record of the source fills the value of each editor row.
    void ShowRecord()
    {
      IList list = dataSource is IListSource source ? source.GetList() : dataSource as IList;
      object record = list != null && list.Count > 0 ? list[0] : null;
      base.Rows.Clear();
      AddRows(Rows, record);
    }

    void AddRows(List<BaseRow> rows, object record)
    {
      foreach (BaseRow row in rows) {
        if (row is CategoryRow) {
          int index = base.Rows.Add(row.Properties.Caption, "");
          base.Rows[index].DefaultCellStyle.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
        } else {
          object value = record == null ? null : TypeDescriptor.GetProperties(record)[row.Properties.FieldName]?.GetValue(record);
          base.Rows.Add(row.Properties.Caption, row.Properties.Format.GetDisplayText(value));
        }
        AddRows(row.ChildRows, record);
      }
    }
  }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
  public class RowProperties
  {
    public string Caption { get; set; }
    public string FieldName { get; set; }
    public FormatInfo Format { get; } = new FormatInfo();
  }

  public class BaseRow
  {
    public string Name { get; set; }
    public RowProperties Properties { get; } = new RowProperties();
    public List<BaseRow> ChildRows { get; } = new List<BaseRow>();
  }

  public class CategoryRow : BaseRow { }

  public class EditorRow : BaseRow { }
}
