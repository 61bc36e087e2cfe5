// Stand-in for the DevExpress.XtraGrid namespaces (outside code that no registry here serves): a
// DataGridView showing a data source, with the columns, events and row handles of its view. The
// grid runs in virtual mode, the view reading and writing the source's items itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NPOI.HSSF.UserModel;

namespace DevExpress.XtraGrid
{
  /// <summary>
  /// The level tree is kept but nothing here reads it, so relations never yield detail views; in
  /// DevExpress the nodes of GridControl.LevelTree bind detail views to the named relations.
  /// </summary>
  public class GridLevelNode
  {
    public string RelationName { get; set; }
    public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
  }

  public class GridControl : DataGridView
  {
    object dataSource;
    BaseView mainView;
    ToolTipController toolTipController;

    public GridControl()
    {
      VirtualMode = true;
      AllowUserToAddRows = false;
      AllowUserToDeleteRows = false;
    }

    public GridLevelNode LevelTree { get; } = new GridLevelNode();
    public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
    public List<BaseView> ViewCollection { get; } = new List<BaseView>();

    public new object DataSource {
      get { return dataSource; }
      set {
        dataSource = value;
        Bind();
      }
    }

    /// <summary>
    /// Unlike DevExpress, whose MainView takes any BaseView, such as a card view, this setter casts
    /// the value to GridView, so any other view type throws InvalidCastException.
    /// </summary>
    public BaseView MainView {
      get { return mainView; }
      set {
        mainView = value;
        ((GridView)value).GridControl = this;
      }
    }

    public ToolTipController ToolTipController {
      get { return toolTipController; }
      set {
        toolTipController = value;
        ShowCellToolTips = false;
        value.Attach(this);
      }
    }

    public BaseView GetViewAt(Point point)
    {
      // The point is ignored and the main view is always returned, whereas the DevExpress
      // GridControl returns the view under the point, a detail view among them, or null where
      // there is none.
      return mainView;
    }

    // The grid rebinds, and so moves its current cell to the first row, once its window is created
    // and whenever its binding context changes; the view's focused row is shown again after that,
    // unless the grid is hidden, as it is while its closing window is taken off the form.
    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      (mainView as GridView)?.ShowFocusedRow();
    }

    protected override void OnBindingContextChanged(EventArgs e)
    {
      base.OnBindingContextChanged(e);
      if (Visible) (mainView as GridView)?.ShowFocusedRow();
    }

    // The grid cancels an edit on Escape without raising CellEndEdit, and leaves the keyboard focus
    // nowhere; both are made up for here.
    protected override bool ProcessDialogKey(Keys keyData)
    {
      bool editing = IsCurrentCellInEditMode;
      bool done = base.ProcessDialogKey(keyData);
      if (editing && !IsCurrentCellInEditMode && keyData == Keys.Escape) {
        OnCellEndEdit(new DataGridViewCellEventArgs(CurrentCellAddress.X, CurrentCellAddress.Y));
        Focus();
      }
      return done;
    }

    internal void Bind()
    {
      var view = mainView as GridView;
      if (view != null) {
        view.BuildColumns();
        view.SetList(view.ListFor(dataSource));
      }
    }

    // No printer is needed: the page is drawn here and shown in a window.
    public void ShowPreview()
    {
      var view = (GridView)mainView;
      var page = new Bitmap(827, 1169);
      using (Graphics g = Graphics.FromImage(page)) {
        g.Clear(Color.White);
        var columns = Columns.Cast<DataGridViewColumn>().ToList();
        int width = (page.Width - 80) / Math.Max(1, columns.Count), line = Font.Height + 6;
        var bold = new Font(Font, FontStyle.Bold);
        for (int r = -1, y = 40; r < view.RowCount && y + line < page.Height - 40; r++, y += line) {
          for (int c = 0; c < columns.Count; c++) {
            string text = r < 0 ? columns[c].HeaderText : view.GetRowCellDisplayText(r, (GridColumn)columns[c].Tag);
            var cell = new Rectangle(40 + c * width, y, width, line);
            g.DrawRectangle(Pens.Gray, cell);
            TextRenderer.DrawText(g, text, r < 0 ? bold : Font, cell, Color.Black, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
          }
        }
      }
      var preview = new Form { Text = "Print Preview - " + FindForm()?.Text, Size = new Size(880, 700), AutoScroll = true };
      preview.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.AutoSize });
      preview.Show();
    }
  }
}

namespace DevExpress.XtraGrid.Columns
{
  public class GridColumn
  {
    internal GridView View;
    int visibleIndex = -1;
    RepositoryItem columnEdit;
    readonly RepositoryItem defaultEdit = new RepositoryItemTextEdit();

    public string Caption { get; set; }
    public string FieldName { get; set; }
    public string Name { get; set; }
    public int Width { get; set; }
    public UnboundColumnType UnboundType { get; set; }
    public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

    // A column shows when its VisibleIndex is 0 or more.
    public int VisibleIndex {
      get { return visibleIndex; }
      set {
        visibleIndex = value;
        View?.ColumnsChanged();
      }
    }

    public bool Visible {
      get { return visibleIndex >= 0; }
      set {
        if (value != Visible) VisibleIndex = value ? View?.Columns.Count ?? 0 : -1;
      }
    }

    public RepositoryItem ColumnEdit {
      get { return columnEdit; }
      set {
        columnEdit = value;
        View?.GridControl?.Invalidate();
      }
    }

    public RepositoryItem RealColumnEdit {
      get { return columnEdit ?? defaultEdit; }
    }
  }

  public class GridColumnCollection : Collection<GridColumn>
  {
    readonly GridView view;

    internal GridColumnCollection(GridView view)
    {
      this.view = view;
    }

    public GridColumn Add()
    {
      var column = new GridColumn();
      Add(column);
      return column;
    }

    public GridColumn AddField(string fieldName)
    {
      GridColumn column = Add();
      column.FieldName = fieldName;
      return column;
    }

    public void AddRange(GridColumn[] columns)
    {
      foreach (GridColumn column in columns) Add(column);
    }

    protected override void InsertItem(int index, GridColumn item)
    {
      item.View = view;
      base.InsertItem(index, item);
      view.ColumnsChanged();
    }

    protected override void ClearItems()
    {
      base.ClearItems();
      view.ColumnsChanged();
    }
  }

  public class GridColumnSortInfo
  {
    public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
    {
      Column = column;
      SortOrder = sortOrder;
    }

    public GridColumn Column { get; }
    public ColumnSortOrder SortOrder { get; }
  }
}

namespace DevExpress.XtraGrid.Views.Base
{
  public class BaseView : Component, ISupportInitialize
  {
    int lockCount;

    public string Name { get; set; }

    protected bool IsLocked {
      get { return lockCount > 0; }
    }

    public void BeginUpdate()
    {
      lockCount++;
    }

    public void EndUpdate()
    {
      if (--lockCount == 0) LayoutChanged();
    }

    protected virtual void LayoutChanged() { }

    void ISupportInitialize.BeginInit()
    {
      BeginUpdate();
    }

    void ISupportInitialize.EndInit()
    {
      EndUpdate();
    }
  }

  public class CustomColumnDisplayTextEventArgs : EventArgs
  {
    public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
    {
      Column = column;
      ListSourceRowIndex = listSourceRowIndex;
      Value = value;
      DisplayText = displayText;
    }

    public GridColumn Column { get; }
    public int ListSourceRowIndex { get; }
    public object Value { get; }
    public string DisplayText { get; set; }
  }

  public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

  public class CustomColumnDataEventArgs : EventArgs
  {
    public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex)
    {
      Column = column;
      ListSourceRowIndex = listSourceRowIndex;
    }

    public GridColumn Column { get; }
    public int ListSourceRowIndex { get; }
    // The grid only reads unbound values; none are written back.
    public bool IsGetData {
      get { return true; }
    }
    public object Value { get; set; }
  }

  public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
  public enum NewItemRowPosition { None, Bottom }

  /// <summary>
  /// Only ColumnAutoWidth, NewItemRowPosition and ShowPreview are read by the view; the rest are
  /// kept but change nothing, where DevExpress shows, for instance, an auto filter row, a footer or
  /// alternating row appearances.
  /// </summary>
  public class GridOptionsView
  {
    public bool AutoCalcPreviewLineCount { get; set; }
    public bool ColumnAutoWidth { get; set; } = true;
    public bool EnableAppearanceEvenRow { get; set; }
    public bool EnableAppearanceOddRow { get; set; }
    public NewItemRowPosition NewItemRowPosition { get; set; }
    public bool ShowAutoFilterRow { get; set; }
    public bool ShowFooter { get; set; }
    public bool ShowPreview { get; set; }
  }

  public class GridOptionsCustomization
  {
    public bool AllowRowSizing { get; set; }
  }

  public class GridOptionsFilter
  {
    public bool UseNewCustomFilterDialog { get; set; }
  }

  public class GridViewAppearances
  {
    public AppearanceObject Preview { get; } = new AppearanceObject();
  }

  public class RowCellStyleEventArgs : EventArgs
  {
    public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
    {
      RowHandle = rowHandle;
      Column = column;
      Appearance = appearance;
    }

    public int RowHandle { get; }
    public GridColumn Column { get; }
    public AppearanceObject Appearance { get; }
  }

  public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

  public class PopupMenuShowingEventArgs : EventArgs
  {
    public PopupMenuShowingEventArgs(GridHitInfo hitInfo, DXPopupMenu menu)
    {
      HitInfo = hitInfo;
      Menu = menu;
    }

    public GridHitInfo HitInfo { get; }
    public DXPopupMenu Menu { get; }
  }

  public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

  public class CalcPreviewTextEventArgs : EventArgs
  {
    public CalcPreviewTextEventArgs(int rowHandle)
    {
      RowHandle = rowHandle;
    }

    public int RowHandle { get; }
    public string PreviewText { get; set; } = "";
  }

  public delegate void CalcPreviewTextEventHandler(object sender, CalcPreviewTextEventArgs e);

  // Row handles are the grid's row indices, and list indices too, since the rows follow the list.
  // The new item row, when there is one, is the last row; what is typed there goes into an item
  // added to the list, which is committed when the focus leaves its row.
  public class GridView : BaseView
  {
    GridControl grid;
    IList list;
    IEditableObject newItem;
    bool hasNewItemRow, pushing;
    int focusedRowHandle = int.MinValue;
    static readonly Image NoPicture = new Bitmap(1, 1);
    Point editedCell = new Point(-1, -1);

    public GridView()
    {
      Columns = new GridColumnCollection(this);
    }

    public GridColumnCollection Columns { get; }
    public GridViewAppearances Appearance { get; } = new GridViewAppearances();
    public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
    public GridOptionsView OptionsView { get; } = new GridOptionsView();
    public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
    public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
    public int GroupCount { get; set; }
    /// <summary>
    /// Only the first entry is read, and only as the group column while GroupCount is above zero;
    /// DevExpress sorts the rows by every entry here whether or not they are grouped.
    /// </summary>
    public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();

    public event RowCellStyleEventHandler RowCellStyle;
    public event PopupMenuShowingEventHandler PopupMenuShowing;
    public event CalcPreviewTextEventHandler CalcPreviewText;
    public event CustomColumnDataEventHandler CustomUnboundColumnData;
    public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
    public event KeyEventHandler KeyUp;

    public GridControl GridControl {
      get { return grid; }
      set {
        if (grid == value) return;
        grid = value;
        grid.CellFormatting += OnCellFormatting;
        grid.CellValueNeeded += (s, e) => e.Value = e.RowIndex < RowCount ? GetRowCellValue(e.RowIndex, (GridColumn)grid.Columns[e.ColumnIndex].Tag) : null;
        grid.CellValuePushed += OnCellValuePushed;
        grid.CurrentCellChanged += (s, e) => {
          if (grid.ContainsFocus) focusedRowHandle = grid.CurrentCellAddress.Y >= 0 ? grid.CurrentCellAddress.Y : int.MinValue;
          // Committed once the move is done: a refused item leaves fewer rows than the move counted on.
          if (newItem != null && grid.CurrentCellAddress.Y != list.IndexOf(newItem)) grid.BeginInvoke(new Action(CommitNewItem));
        };
        grid.Leave += (s, e) => CommitNewItem();
        grid.CellBeginEdit += (s, e) => editedCell = new Point(e.ColumnIndex, e.RowIndex);
        grid.CellEndEdit += (s, e) => editedCell = new Point(-1, -1);
        grid.RowPrePaint += OnRowPrePaint;
        grid.RowPostPaint += OnRowPostPaint;
        grid.MouseUp += OnMouseUp;
        grid.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
        grid.Bind();
      }
    }

    GridColumn GroupColumn {
      get { return GroupCount > 0 && SortInfo.Count > 0 ? SortInfo[0].Column : null; }
    }

    public int RowCount {
      get { return list?.Count ?? 0; }
    }

    // The focused row is kept apart from the grid's current cell, which the grid resets when its
    // window is created.
    public int FocusedRowHandle {
      get { return focusedRowHandle; }
      set {
        focusedRowHandle = value;
        if (IsValidRowHandle(value) && grid.Columns.Count > 0) {
          grid.CurrentCell = grid.Rows[value].Cells[Math.Max(0, grid.CurrentCellAddress.X)];
        }
      }
    }

    internal void ShowFocusedRow()
    {
      FocusedRowHandle = focusedRowHandle;
    }

    public bool IsValidRowHandle(int rowHandle)
    {
      return rowHandle >= 0 && rowHandle < grid.RowCount;
    }

    public bool IsNewItemRow(int rowHandle)
    {
      // The new item row is the row just past the list, so its handle is RowCount; in DevExpress
      // it has the fixed negative handle GridControl.NewItemRowHandle whatever the row count.
      return hasNewItemRow && rowHandle == RowCount;
    }

    // Grouped rows are sorted in place, so there are no group rows.
    public bool IsGroupRow(int rowHandle)
    {
      // In DevExpress group rows have negative handles and this returns true for them.
      return false;
    }

    public bool IsRowSelected(int rowHandle)
    {
      return IsValidRowHandle(rowHandle) && grid.Rows[rowHandle].Selected;
    }

    public int GetRowHandle(int listSourceRowIndex)
    {
      // Returns the index unchanged; DevExpress maps a data source index to the handle of the row
      // that shows it, which differs once rows are sorted, grouped or filtered.
      return listSourceRowIndex;
    }

    public DataRow GetDataRow(int rowHandle)
    {
      return rowHandle >= 0 && rowHandle < RowCount ? (list[rowHandle] as DataRowView)?.Row : null;
    }

    public void BestFitColumns()
    {
      grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
    }

    public void ExpandAllGroups()
    {
      // No rows are expanded, since none are grouped: the data are refreshed, which rebuilds the
      // grid when a group column is set; DevExpress expands every group row here.
      RefreshData();
    }

    public void RefreshData()
    {
      if (GroupColumn != null) grid.Bind();
      grid.Invalidate();
    }

    public GridHitInfo CalcHitInfo(Point point)
    {
      DataGridView.HitTestInfo test = grid.HitTest(point.X, point.Y);
      var info = new GridHitInfo();
      if (test.ColumnIndex >= 0) info.Column = (GridColumn)grid.Columns[test.ColumnIndex].Tag;
      if (test.Type == DataGridViewHitTestType.Cell || test.Type == DataGridViewHitTestType.RowHeader) {
        info.RowHandle = test.RowIndex;
        info.HitTest = test.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : GridHitTest.RowIndicator;
      } else if (test.Type == DataGridViewHitTestType.ColumnHeader) {
        info.HitTest = GridHitTest.Column;
      }
      return info;
    }

    public object GetRowCellValue(int rowHandle, GridColumn column)
    {
      if (column.UnboundType == UnboundColumnType.Bound) {
        object item = list[rowHandle];
        return TypeDescriptor.GetProperties(item)[column.FieldName]?.GetValue(item);
      }
      var data = new CustomColumnDataEventArgs(column, rowHandle);
      CustomUnboundColumnData?.Invoke(this, data);
      return data.Value;
    }

    public string GetRowCellDisplayText(int rowHandle, GridColumn column)
    {
      object value = GetRowCellValue(rowHandle, column);
      var args = new CustomColumnDisplayTextEventArgs(column, rowHandle, value, column.RealColumnEdit.GetDisplayText(value));
      CustomColumnDisplayText?.Invoke(this, args);
      return args.DisplayText;
    }

    // Captions and display texts, as the grid shows them, go into a real .xls file.
    public void ExportToXls(string fileName)
    {
      var book = new HSSFWorkbook();
      var sheet = book.CreateSheet("Sheet1");
      var columns = grid.Columns.Cast<DataGridViewColumn>().ToList();
      var header = sheet.CreateRow(0);
      for (int c = 0; c < columns.Count; c++) header.CreateCell(c).SetCellValue(columns[c].HeaderText);
      for (int r = 0; r < RowCount; r++) {
        var row = sheet.CreateRow(r + 1);
        for (int c = 0; c < columns.Count; c++) row.CreateCell(c).SetCellValue(GetRowCellDisplayText(r, (GridColumn)columns[c].Tag));
      }
      using (FileStream stream = File.Create(fileName)) {
        book.Write(stream);
      }
    }

    internal void SetList(object source)
    {
      if (list is IBindingList old) old.ListChanged -= OnListChanged;
      newItem = null;
      list = source is IListSource listSource ? listSource.GetList() : source as IList;
      var bindingList = list as IBindingList;
      if (bindingList != null) bindingList.ListChanged += OnListChanged;
      hasNewItemRow = bindingList != null && bindingList.AllowNew && OptionsBehavior.Editable && OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom;
      OnListChanged(list, null);
    }

    // An editor left open while the list changes from outside is closed without writing its text;
    // the grid takes back the keyboard focus the editor had.
    void OnListChanged(object sender, ListChangedEventArgs e)
    {
      if (!pushing && grid.IsCurrentCellInEditMode) {
        bool focused = grid.ContainsFocus;
        if (grid.CancelEdit() && grid.EndEdit() && focused) grid.Focus();
      }
      int count = grid.Columns.Count == 0 ? 0 : RowCount + (hasNewItemRow ? 1 : 0);
      if (grid.RowCount != count) grid.RowCount = count;
      grid.Invalidate();
    }

    // A typed value is converted to the item's property type; empty text stands for no value. An
    // editor ended with its text unchanged writes nothing, so its row keeps its state.
    void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
    {
      var column = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
      if (grid.EditingControl is IDataGridViewEditingControl editor && !editor.EditingControlValueChanged) return;
      pushing = true;
      try {
        if (IsNewItemRow(e.RowIndex)) newItem = (IEditableObject)((IBindingList)list).AddNew();
        object item = list[e.RowIndex];
        PropertyDescriptor property = TypeDescriptor.GetProperties(item)[column.FieldName];
        object value = e.Value;
        if (value is string text && property.PropertyType != typeof(string)) {
          value = text == "" ? DBNull.Value : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(text);
        }
        property.SetValue(item, value ?? DBNull.Value);
        if (item != newItem) (item as IEditableObject)?.EndEdit();
      } catch (Exception ex) {
        MessageBox.Show(grid, ex.Message, column.Caption);
      } finally {
        pushing = false;
      }
    }

    // A new item that breaks a rule of its table is dropped and the reason shown; the grid then
    // takes back the keyboard focus, which the message leaves nowhere.
    void CommitNewItem()
    {
      IEditableObject item = newItem;
      newItem = null;
      try {
        item?.EndEdit();
      } catch (Exception ex) {
        item.CancelEdit();
        MessageBox.Show(grid, ex.Message, "New row");
        grid.Focus();
      }
    }

    internal void ColumnsChanged()
    {
      if (!IsLocked) grid?.Bind();
    }

    protected override void LayoutChanged()
    {
      grid?.Bind();
    }

    // The group column shows first, and a plain list is sorted by it.
    internal object ListFor(object source)
    {
      GridColumn group = GroupColumn;
      IList items = source is IListSource listSource ? listSource.GetList() : source as IList;
      if (group == null || items == null || items.Count == 0) return source;
      var sorted = items.Cast<object>().OrderBy(item => TypeDescriptor.GetProperties(item)[group.FieldName]?.GetValue(item), Comparer<object>.Default).ToArray();
      Array array = Array.CreateInstance(sorted[0].GetType(), sorted.Length);
      Array.Copy(sorted, array, sorted.Length);
      return array;
    }

    internal void BuildColumns()
    {
      GridColumn group = GroupColumn;
      grid.Columns.Clear();
      foreach (GridColumn column in Columns.Where(c => c.Visible || c == group).OrderBy(c => c == group ? -1 : c.VisibleIndex)) {
        RepositoryItem edit = column.RealColumnEdit;
        DataGridViewColumn gridColumn;
        if (edit is RepositoryItemCheckEdit) {
          gridColumn = new DataGridViewCheckBoxColumn();
        } else if (edit is RepositoryItemPictureEdit) {
          gridColumn = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
        } else {
          gridColumn = new DataGridViewTextBoxColumn();
        }
        gridColumn.HeaderText = column.Caption;
        gridColumn.Name = column.FieldName;
        gridColumn.ReadOnly = column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit;
        gridColumn.Tag = column;
        if (column.Width > 0) gridColumn.Width = column.Width;
        grid.Columns.Add(gridColumn);
      }
      grid.ReadOnly = !OptionsBehavior.Editable;
      grid.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
      grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
    }

    void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.RowIndex < 0) return;
      if (grid.Columns[e.ColumnIndex] is DataGridViewImageColumn) {
        // No picture shows a blank image; a null value would show the broken-image mark.
        e.Value = e.Value is byte[] bytes && bytes.Length > 0 ? Image.FromStream(new MemoryStream(bytes)) : NoPicture;
        e.FormattingApplied = true;
      }
      if (IsNewItemRow(e.RowIndex)) return;
      var column = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
      var style = new RowCellStyleEventArgs(e.RowIndex, column, new AppearanceObject { Font = e.CellStyle.Font ?? grid.Font });
      RowCellStyle?.Invoke(this, style);
      style.Appearance.ApplyTo(e.CellStyle);
      // A cell being edited keeps its plain value, so what the user types parses back.
      if (editedCell == new Point(e.ColumnIndex, e.RowIndex) || !(grid.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)) return;
      e.Value = GetRowCellDisplayText(e.RowIndex, column);
      e.FormattingApplied = true;
    }

    string GetPreviewText(int rowHandle)
    {
      if (!OptionsView.ShowPreview || IsNewItemRow(rowHandle)) return "";
      var args = new CalcPreviewTextEventArgs(rowHandle);
      CalcPreviewText?.Invoke(this, args);
      return args.PreviewText ?? "";
    }

    // A row with a preview text grows by a line, and the text is drawn there in the preview colour.
    void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
      int extra = GetPreviewText(e.RowIndex) == "" ? 0 : grid.Font.Height + 4;
      DataGridViewRow row = grid.Rows[e.RowIndex];
      if (row.DefaultCellStyle.Padding.Bottom != extra) {
        row.DefaultCellStyle.Padding = new Padding(0, 0, 0, extra);
        row.Height = grid.RowTemplate.Height + extra;
      }
    }

    void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      string text = GetPreviewText(e.RowIndex);
      if (text == "") return;
      int height = grid.Font.Height + 4, left = e.RowBounds.X + (grid.RowHeadersVisible ? grid.RowHeadersWidth : 0) + 4;
      var bounds = new Rectangle(left, e.RowBounds.Bottom - height, e.RowBounds.Width - left, height);
      TextRenderer.DrawText(e.Graphics, text, grid.Font, bounds, Appearance.Preview.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
    }

    // A right click focuses the row under the mouse and shows the items the handlers add.
    void OnMouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right) return;
      GridHitInfo hit = CalcHitInfo(e.Location);
      if (hit.InRow) FocusedRowHandle = hit.RowHandle;
      var menu = new DXPopupMenu();
      PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(hit, menu));
      if (menu.Items.Count > 0) menu.ShowAt(grid, e.Location);
    }
  }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
  /// <summary>
  /// Only four hit kinds exist here; the DevExpress GridHitTest also names places such as the group
  /// panel, footer and filter panel, which this grid does not show.
  /// </summary>
  public enum GridHitTest { None, Column, RowCell, RowIndicator }

  public class GridHitInfo
  {
    public GridHitTest HitTest { get; set; }
    public GridColumn Column { get; set; }
    public int RowHandle { get; set; } = int.MinValue;

    public bool InRowCell {
      get { return HitTest == GridHitTest.RowCell; }
    }

    public bool InRow {
      get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; }
    }
  }
}
