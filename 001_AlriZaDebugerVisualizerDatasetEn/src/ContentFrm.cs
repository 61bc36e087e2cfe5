/*
 * Shows one DataTable in an editable grid with docked panels for the table's DefaultView
 * properties, row counts by state, its relations and a colour legend. Setting Table drives
 * everything: it binds the grid, rebuilds the columns, fills the relation list and subscribes to
 * DefaultView.ListChanged, which keeps the status bar and state counts current. Cell styling,
 * display text and tooltips all go through IsRowModified, which compares each cell's Current and
 * Original versions. Next Error and Next Change share the wrapping search in GotoNextRow. Each
 * dock panel's Tag holds its toolbar button, and the buttons' Down states are loaded from Settings
 * in OnLoad and saved back in OnClosing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using AlriZa.DebugerVisualizer.Dataset.Engine.Properties;
using DevExpress.Utils;
using System.ComponentModel;

namespace AlriZa.DebugerVisualizer.Dataset.Engine
{
	public partial class ContentFrm : DevExpress.XtraEditors.XtraForm
	{

		/// <summary>
		/// While true, dockerVisibilityItm_ItemClick and docker_VisibilityChanged do nothing, so a
		/// toolbar button and its panel cannot drive each other.
		/// </summary>
		private bool restoringLayout;
		/// <summary>
		/// Flipped by the Original values check item; when true, gridView_CustomColumnDisplayText
		/// appends the original value to each modified cell.
		/// </summary>
		private bool showOriginalValues;
		// The bold font of modified cells is made once and shared by every cell painted.
		private Font modifiedFont;

		public ContentFrm()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// Each panel's Tag must hold its button, because docker_VisibilityChanged casts
			// e.Panel.Tag to BarButtonItem and sets Down on it for all four panels.
			if (!this.DesignMode) {
				tableSourceDock.Tag = dataSourceItm;
				dataSourceInfoDock.Tag = dataSourceInfoItm;
				legendDock.Tag = legendItm;
				relationsDock.Tag = relationsItm;
				// Apply visibilities from last time
				var settings = Engine.Properties.Settings.Default;
				// The designer creates every button Down; the saved settings override that here.
				dataSourceItm.Down = settings.ShowDataSource;
				dataSourceInfoItm.Down = settings.ShowInfo;
				legendItm.Down = settings.ShowLegend;
				relationsItm.Down = settings.ShowRelations;
				foreach (var item in new[] {
					dataSourceItm,
					dataSourceInfoItm,
					legendItm,
					relationsItm
				}) {
					// Only buttons that come back up are passed to SetDockerVisibility; panels
					// whose button is still down keep their designer visibility (AutoHide).
					if (!item.Down) {
						DatasetVisualizerFrm.SetDockerVisibility(dockManager.Panels, item);
					}
				}
			}
			base.OnLoad(e);
		}

		// Table reference
		[DefaultValue(null)]
		public DataTable Table {
			get { return table; }
			// The value must not be null, since TableName is read below. Columns are built before
			// BestFitColumns so the widths fit the new columns, and SetInfo and
			// PrepareDataSourceInfo both read the new table.
			set {
				this.table = value;
				content.DataSource = table;
				PopulateColumns(table);
				FillRelations();
				gridView.BestFitColumns();
				this.Text = table.TableName;
				captionItm.Caption = this.Text;
				SetInfo();
				dataSourceInfo.DataSource = new[] { PrepareDataSourceInfo() };
				// Keeps the row count, error flag and state counts in step with edits, filters and
				// deletions in the view.
				table.DefaultView.ListChanged += DefaultView_ListChanged;
			}
		}

		private DataTable table;
		/// <summary>
		/// Grid columns whose DataColumn is in table.PrimaryKey; rebuilt by PopulateColumns and
		/// used by gridView_RowCellStyle for the key colour.
		/// </summary>
		private List<GridColumn> primaryKeyColumns;

		/// <summary>
		/// For each relation in the owning DataSet that touches this table, adds one Relation per
		/// column pair: the other table's name, this table's column, the other table's column, and
		/// whether this table is the parent. A table with no DataSet leaves the relation list as it
		/// was.
		/// </summary>
		private void FillRelations()
		{
			var dataSet = table.DataSet;
			if (dataSet != null) {
				var items = new List<Relation>();
				foreach (DataRelation dataRel in dataSet.Relations) {
					DataTable otherTable;
					DataColumn[] thisColumns;
					DataColumn[] otherColumns;
					// In a self-relation both tables are this one, so this first branch wins; the
					// pair is listed once, with the last argument true because ParentTable is also
					// this table.
					if (dataRel.ChildTable == this.table) {
						otherTable = dataRel.ParentTable;
						otherColumns = dataRel.ParentColumns;
						thisColumns = dataRel.ChildColumns;
					} else if (dataRel.ParentTable == this.table) {
						otherTable = dataRel.ChildTable;
						otherColumns = dataRel.ChildColumns;
						thisColumns = dataRel.ParentColumns;
					} else {
						otherTable = null;
						otherColumns = null;
						thisColumns = null;
					}
					if (otherTable != null) {
						// A relation's parent and child column arrays have the same length, so
						// index i pairs them. For example, Orders.CustomerId to Customers.Id seen
						// from Orders gives ("Customers", "CustomerId", "Id", false).
						for (int i = 0; i < thisColumns.Length; i++) {
							items.Add(new Relation(otherTable.TableName, thisColumns[i].ColumnName, otherColumns[i].ColumnName, dataRel.ParentTable == this.table));
						}
					}
				}
				relationSource.DataSource = items;
				// relationsView is grouped by the related table name, so this opens every group.
				relationsView.ExpandAllGroups();
			}
		}

		private void DefaultView_ListChanged(object sender, ListChangedEventArgs e)
		{
			SetInfo();
			// Refresh data source info
			dataSourceInfo.DataSource = new[] { PrepareDataSourceInfo() };
		}

		// Sets some fields to show additional info about the rows
		private void SetInfo()
		{
			// Counts rows in DefaultView, after its row and state filters, not table.Rows.
			rowsCountItm.Caption = table.DefaultView.Count.ToString();
			// Stops at the first row with errors; an empty view leaves the flag unchecked.
			foreach (DataRowView dataRowView in table.DefaultView) {
				if (dataRowView.Row.HasErrors) {
					errorsItm.Checked = true;
					return;
				}
			}
			errorsItm.Checked = false;
		}

		protected override void OnActivated(EventArgs e)
		{
			// Lets the PropertyGrid edit the view's Sort, RowFilter and similar settings. Table
			// must already be set when the form is activated.
			tableSourceProperties.SelectedObject = table.DefaultView;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// modifiedFont is created lazily by gridView_RowCellStyle and is owned by this form.
			if (disposing && modifiedFont != null) {
				modifiedFont.Dispose();
			}
			base.Dispose(disposing);
		}

		// Dynamically generate columns from DataTable
		private void PopulateColumns(DataTable table)
		{
			// EndUpdate sits in finally so a failing column doesn't leave the grid locked.
			gridView.BeginUpdate();
			try {
				gridView.Columns.Clear();
				// Create column to show row state
				stateCol = gridView.Columns.Add();
				stateCol.UnboundType = DevExpress.Data.UnboundColumnType.String;
				stateCol.Caption = "RowState";
				// The name must not match a table column. gridView_CustomUnboundColumnData fills
				// this column, and the tooltip and IsRowModified find no DataColumn for it.
				stateCol.FieldName = "StateCol_Alriza_Visualizer";
				stateCol.OptionsColumn.AllowEdit = false;
				// Columns.Count is 1 here, and each data column later gets the count after its own
				// Add (2, 3, ...), so RowState shows first.
				stateCol.VisibleIndex = gridView.Columns.Count;
				stateCol.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
				primaryKeyColumns = new List<GridColumn>();
				nullAllowedColumns = new List<GridColumn>();
				foreach (DataColumn column in table.Columns) {
					GridColumn gridCol = gridView.Columns.AddField(column.ColumnName);
					gridCol.Caption = column.ColumnName;
					// Types not listed here, such as Guid or short, keep the grid's default
					// editor.
					if (column.DataType == typeof(decimal) || column.DataType == typeof(float) || column.DataType == typeof(double)) {
						gridCol.ColumnEdit = repCalcEdit;
					} else if (column.DataType == typeof(int) || column.DataType == typeof(long) || column.DataType == typeof(byte)) {
						gridCol.ColumnEdit = repIntCalcEdit;
					} else if (column.DataType == typeof(string)) {
						gridCol.ColumnEdit = repTextEdit;
					} else if (column.DataType == typeof(bool)) {
						gridCol.ColumnEdit = repCheckEdit;
					} else if (column.DataType == typeof(DateTime)) {
						// A column with any time part uses the "G" date-time editor; otherwise
						// only the date is shown. The popup menu can switch between the two later.
						if (AnyValueWithTime(table, column)) {
							gridCol.ColumnEdit = repDateTimeEdit;
						} else {
							gridCol.ColumnEdit = repDateEdit;
						}
					} else if (column.DataType == typeof(byte[])) {
						gridCol.ColumnEdit = repPictureEdit;
					}
					gridCol.Visible = true;
					gridCol.VisibleIndex = gridView.Columns.Count;
					// PrimaryKey is an empty array when no key is set, so no column is added.
					if (Array.IndexOf(table.PrimaryKey, column) >= 0) {
						primaryKeyColumns.Add(gridCol);
					}
					if (column.AllowDBNull) {
						nullAllowedColumns.Add(gridCol);
					}
				}
			} finally {
				gridView.EndUpdate();
			}
		}

		// True if any value contains time
		private bool AnyValueWithTime(DataTable table, DataColumn column)
		{
			foreach (DataRow row in table.Rows) {
				// Reading a Deleted row's current value throws in ADO.NET, so those rows are
				// skipped.
				if (row.RowState != DataRowState.Deleted) {
					object value = row[column];
					if (value != null && value != DBNull.Value && value is DateTime) {
						DateTime dateTime = (DateTime)value;
						// 14:30 on a day differs from that day's midnight Date, so the result is
						// true. A column whose values are all at midnight gives false.
						if (dateTime != dateTime.Date) {
							return true;
						}
					}
				}
			}
			return false;
		}

		// Custom formatting
		private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// int.MinValue marks a row with no list index, so there is nothing to compare.
			if (e.ListSourceRowIndex == int.MinValue) {
				return;
			}
			if (showOriginalValues) {
				// Get value row state
				DataRow row = gridView.GetDataRow(gridView.GetRowHandle(e.ListSourceRowIndex));
				if (row != null) {
					// A cell changed from 10 to 12 shows as "12 (10)", with both values formatted
					// by the column's editor.
					if (IsRowModified(gridView.GetRowHandle(e.ListSourceRowIndex), e.Column.FieldName)) {
						// Add original value after current value
						string modified = e.Column.RealColumnEdit.GetDisplayText(row[e.Column.FieldName]);
						string original = e.Column.RealColumnEdit.GetDisplayText(row[e.Column.FieldName, DataRowVersion.Original]);
						e.DisplayText = string.Format("{0} ({1})", modified, original);
					}
				}
			}
		}

		private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// Group rows and the new-item row have no DataRow to compare.
			if (e.RowHandle == int.MinValue || this.gridView.IsGroupRow(e.RowHandle) || gridView.IsNewItemRow(e.RowHandle)) {
				return;
			}
			if (IsRowModified(e.RowHandle, e.Column.FieldName)) {
				if (modifiedFont == null) {
					// The bold font is built from the first modified cell's font and reused for
					// all later cells.
					modifiedFont = new Font(e.Appearance.Font, FontStyle.Bold);
				}
				e.Appearance.Font = modifiedFont;
			}
			// Selected and focused rows keep their selection colours. The key colour wins over the
			// not-null colour, and both come from the legend labels, so changing those labels
			// changes the grid.
			if (!gridView.IsRowSelected(e.RowHandle) && gridView.FocusedRowHandle != e.RowHandle) {
				if (primaryKeyColumns.Contains(e.Column)) {
					e.Appearance.BackColor = primaryKeyColor.BackColor;
				} else if (!nullAllowedColumns.Contains(e.Column)) {
					e.Appearance.BackColor = notNullAllowedColor.BackColor;
				}
			}
		}
		private bool IsRowModified(int rowHandle, string columnName)
		{
			DataRow row = gridView.GetDataRow(rowHandle);
			// Only Modified rows are checked. Added rows have no Original version, so their cells
			// never count as modified here.
			if (row != null && row.RowState == DataRowState.Modified) {
				// stateCol's field name is not a table column, so it never counts as modified.
				if (!row.Table.Columns.Contains(columnName)) {
					return false;
				}
				var column = row.Table.Columns[columnName];
				if (column != null) {
					return IsCellModified(row, column);
				}
			}
			return false;
		}

		private static bool IsCellModified(DataRow row, DataColumn column)
		{
			bool isModified;
			// True when exactly one version is null. DBNull.Value is not null, so DBNull against 5
			// falls through to Equals and counts as modified.
			if (row[column, DataRowVersion.Current] == null ^ row[column, DataRowVersion.Original] == null) {
				isModified = true;
			} else if (row[column, DataRowVersion.Current] == null && row[column, DataRowVersion.Original] == null) {
				isModified = false;
			} else {
				// Equals compares the boxed values, so two separately boxed 5s are equal and the
				// cell is not modified.
				isModified = !row[column, DataRowVersion.Current].Equals(row[column, DataRowVersion.Original]);
			}
			return isModified;
		}

		// Show cell tooltip
		private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			// Over a modified cell the tooltip shows the original value. Over a header other than
			// RowState it shows the column's type, caption, AllowDBNull and default value.
			if (e.SelectedControl == content) {
				GridView gv = content.GetViewAt(e.ControlMousePosition) as GridView;
				if (gv != null) {
					GridHitInfo hit = gv.CalcHitInfo(e.ControlMousePosition);
					if (hit.InRowCell) {
						// Cell
						if (IsRowModified(hit.RowHandle, hit.Column.FieldName)) {
							// Display original value
							var row = gv.GetDataRow(hit.RowHandle);
							var column = row.Table.Columns[hit.Column.FieldName];
							string text;
							if (row[column, DataRowVersion.Original] == null) {
								text = "null";
							} else {
								text = "Original: " + hit.Column.RealColumnEdit.GetDisplayText(row[column, DataRowVersion.Original]);
							}
							// The key includes both the row handle and the column, so the tooltip
							// refreshes when the mouse moves to another cell.
							object key = hit.RowHandle.ToString() + "_" + hit.Column.ToString();
							e.Info = new ToolTipControlInfo(key, text);
						} else {
							e.Info = null;
						}
					} else if (hit.HitTest == GridHitTest.Column && hit.Column != stateCol) {
						// Column header
						var column = table.Columns[hit.Column.FieldName];
						if (column != null) {
							string defaultValue;
							// Three cases: a real default is formatted by the column's editor, and
							// DBNull and null are spelled out.
							if (column.DefaultValue != null && column.DefaultValue != DBNull.Value) {
								defaultValue = "DefaultValue: " + hit.Column.RealColumnEdit.GetDisplayText(column.DefaultValue);
							} else if (column.DefaultValue == DBNull.Value) {
								defaultValue = "DefaultValue:DBNull.Value";
							} else {
								defaultValue = "DefaultValue:null";
							}
							string text = string.Format("{0}({1}) Caption:{2} NullAllowed:{3} {4}", column.ColumnName, column.DataType,
								column.Caption, column.AllowDBNull ? "Y" : "N", defaultValue);
							object key = hit.Column.ToString();
							e.Info = new ToolTipControlInfo(key, text);
						}
					}
				}
			}
		}

		// Set visibility when clicked on toolbar button
		private void dockerVisibilityItm_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!restoringLayout) {
				DatasetVisualizerFrm.SetDockerVisibility(dockManager.Panels, e.Item);
			}
		}

		// Handle visibility changes by setting buttons down
		private void docker_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
		{
			if (!restoringLayout) {
				((BarButtonItem)e.Panel.Tag).Down = e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible || e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
			}
		}

		// Find first row handle
		private int GetFirstValidRowHandle()
		{
			// Don't rely on ViewInfo to be loaded!
			int firstRow;
			// Returns -1 when the focused handle is not a data row, so the forward search in
			// GotoNextRow starts at 0.
			if (IsRowValid(gridView.FocusedRowHandle)) {
				firstRow = gridView.FocusedRowHandle;
			} else {
				firstRow = -1;
			}
			return firstRow;
		}

		// Is the given rowHandle value ok handling for Move commands
		private bool IsRowValid(int rowHandle)
		{
			return gridView.IsValidRowHandle(rowHandle) && rowHandle != int.MinValue && !gridView.IsNewItemRow(rowHandle) && !gridView.IsGroupRow(rowHandle);
		}

		/// <summary>
		/// Searches forward from after the focused row, then wraps to the top and stops before it.
		/// For example, with 10 rows and row 6 focused it tests 7 to 9, then 0 to 5; row 6 itself
		/// is never tested. With no focused data row, the first loop covers every row and the
		/// second is empty.
		/// </summary>
		public void GotoNextRow(Predicate<int> rowMatch)
		{
			// Go to next match forward, starting after current row
			int startRow = GetFirstValidRowHandle();
			for (int gridRow = startRow + 1; gridRow < gridView.RowCount; gridRow++) {
				if (rowMatch.Invoke(gridRow)) {
					gridView.FocusedRowHandle = gridRow;
					return;
				}
			}
			// If not found, try going to first and match but stop on current
			for (int gridRow = 0; gridRow < startRow; gridRow++) {
				if (rowMatch.Invoke(gridRow)) {
					gridView.FocusedRowHandle = gridRow;
					return;
				}
			}
		}

		private void nextErrorCmd_ItemClick(object sender, ItemClickEventArgs e)
		{
			GotoNextError();
		}

		public void GotoNextError()
		{
			// Passes IsRowWithError as the match test.
			GotoNextRow(IsRowWithError);
		}

		private bool IsRowWithError(int rowHandle)
		{
			if (!gridView.IsNewItemRow(rowHandle)) {
				DataRow row = gridView.GetDataRow(rowHandle);
				if (row != null) {
					return row.HasErrors;
				}
			}
			return false;
		}

		// Show row error as preview text
		private void gridView_CalcPreviewText(object sender, CalcPreviewTextEventArgs e)
		{
			// Puts the row's RowError in the preview line under the row, which uses the preview
			// appearance set in the designer; rows with no error keep the default preview text.
			if (e.RowHandle != int.MinValue && !gridView.IsNewItemRow(e.RowHandle)) {
				DataRow row = gridView.GetDataRow(e.RowHandle);
				if (row != null) {
					string error = row.RowError;
					if (error != null && error != string.Empty) {
						e.PreviewText = error;
					}
				}
			}
		}

		// Clear errors
		private void clearErrorCmd_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Clears every row in table.Rows, including rows the view filters out.
			foreach (DataRow row in table.Rows) {
				row.ClearErrors();
			}
		}

		private void printPreviewCmd_ItemClick(object sender, ItemClickEventArgs e)
		{
			content.ShowPreview();
		}

		private void acceptChangesItm_ItemClick(object sender, ItemClickEventArgs e)
		{
			// In ADO.NET, Deleted rows are removed and Added or Modified rows become Unchanged.
			table.AcceptChanges();
		}

		private void rejectChangesItm_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Added rows are removed and the other rows go back to their original values.
			table.RejectChanges();
		}

		// Show data source info items
		private DataSourceInfoItem PrepareDataSourceInfo()
		{
			// Counts over table.Rows, so Deleted rows are counted here even when the view hides
			// them. For example, three rows with one edited and one deleted give Unchanged 1,
			// Modified 1, Deleted 1.
			DataSourceInfoItem infoItem = new DataSourceInfoItem();
			foreach (DataRow row in table.Rows) {
				switch (row.RowState) {
				case DataRowState.Added:
					infoItem.Added++;
					break;
				case DataRowState.Deleted:
					infoItem.Deleted++;
					break;
				case DataRowState.Modified:
					infoItem.Modified++;
					break;
				case DataRowState.Unchanged:
					infoItem.Unchanged++;
					break;
				}
			}
			return infoItem;
		}

		private void nextChangeitm_ItemClick(object sender, ItemClickEventArgs e)
		{
			GotoNextChange();
		}

		public void GotoNextChange()
		{
			// Passes the single-argument IsRowModified overload below as the match test.
			GotoNextRow(IsRowModified);
		}

		private bool IsRowModified(int rowHandle)
		{
			if (!gridView.IsNewItemRow(rowHandle)) {
				DataRow row = gridView.GetDataRow(rowHandle);
				if (row != null) {
					// Added, Deleted and Modified rows all count as changes.
					return row.RowState != DataRowState.Unchanged;
				}
			}
			return false;
		}

		// Save settings
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			var settings = Engine.Properties.Settings.Default;
			settings.ShowDataSource = dataSourceItm.Down;
			settings.ShowInfo = dataSourceInfoItm.Down;
			settings.ShowLegend = legendItm.Down;
			settings.ShowRelations = relationsItm.Down;
			// A failed save is ignored so it cannot block closing.
			try {
				settings.Save();
			} catch { }
			base.OnClosing(e);
		}

		private void exportToExcelItm_ItemClick(object sender, ItemClickEventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Excel Files (*.xls)|*.xls";
			dialog.Title = "Export to Excel";
			using (dialog) {
				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
					try {
						// Exports the view as shown; any failure is reported in a message box
						// rather than thrown.
						gridView.ExportToXls(dialog.FileName);
					} catch (Exception ex) {
						XtraMessageBox.Show(this, "Ooops: " + ex.Message, "Export to XLS");
					}
				}
			}
		}

		private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// Add date/time toggle
			var column = e.HitInfo.Column;
			if (column != null) {
				var columnEdit = column.ColumnEdit;
				// The toggle is offered only for columns whose editor is currently one of the two
				// date editors.
				if (columnEdit == repDateEdit || columnEdit == repDateTimeEdit) {
					DXMenuItem item = new DXMenuItem("Toggle time");
					item.Click += (s, args) => { ToggleDateTimeColumn(column); };
					e.Menu.Items.Add(item);
				}
			}
			// Stuff for rows
			if (e.HitInfo.InRow && IsRowValid(e.HitInfo.RowHandle)) {
				DXMenuItem accept = new DXMenuItem("Accept row changes");
				accept.Click += (s, args) => { AcceptRowChanges(); };
				e.Menu.Items.Add(accept);
				DXMenuItem reject = new DXMenuItem("Reject row changes");
				reject.Click += (s, args) => { RejectRowChanges(); };
				e.Menu.Items.Add(reject);
				DataRow row = gridView.GetDataRow(e.HitInfo.RowHandle);
				// Accept and Reject are enabled only for changed rows, and Clear row errors only
				// when the row has errors.
				accept.Enabled = reject.Enabled = row.RowState != DataRowState.Unchanged;

				DXMenuItem clearRowError = new DXMenuItem("Clear row errors");
				clearRowError.Click += (s, args) => { ClearRowErrors(); };
				e.Menu.Items.Add(clearRowError);
				clearRowError.Enabled = row.HasErrors;

				DXMenuItem deleteRow = new DXMenuItem("Delete row");
				deleteRow.Click += (s, args) => { DeleteFocusedRow(); };
				e.Menu.Items.Add(deleteRow);

				DXMenuItem removeRow = new DXMenuItem("Remove row");
				removeRow.Click += (s, args) => { RemoveFocusedRow(); };
				e.Menu.Items.Add(removeRow);
			}
		}

		private void DeleteFocusedRow()
		{
			// Get focused row
			GetFocusedDataRow().Delete();
		}

		private void RemoveFocusedRow()
		{
			// Get focused row
			DataRow row = GetFocusedDataRow();
			// Remove takes the row out of the table at once, with no Deleted state left to accept
			// or reject.
			row.Table.Rows.Remove(row);
		}

		private DataRow GetFocusedDataRow()
		{
			return gridView.GetDataRow(gridView.FocusedRowHandle);
		}

		private void ClearRowErrors()
		{
			GetFocusedDataRow().ClearErrors();
		}

		private void AcceptRowChanges()
		{
			GetFocusedDataRow().AcceptChanges();
			gridView.RefreshData(); // Cells stay bold, even when accepted, this refreshes state
		}

		private void RejectRowChanges()
		{
			GetFocusedDataRow().RejectChanges();
			gridView.RefreshData(); // Cells stay bold, even when rejected, this refreshes state
		}

		private void ToggleDateTimeColumn(GridColumn column)
		{
			// Any other editor is left as it is.
			if (column.ColumnEdit == repDateEdit) {
				column.ColumnEdit = repDateTimeEdit;
			} else if (column.ColumnEdit == repDateTimeEdit) {
				column.ColumnEdit = repDateEdit;
			}
		}

		private void showOriginalValuesItm_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			// Flips the field instead of reading Checked; RefreshData makes the grid recompute the
			// display text.
			showOriginalValues = !showOriginalValues;
			gridView.RefreshData();
		}

		private void gridView_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete) {
				// The same row check as the popup menu, so the Delete key does nothing on group
				// rows or the new-item row.
				if (IsRowValid(gridView.FocusedRowHandle)) {
					DeleteFocusedRow();
				}
			}
		}

		// Contains 'RowState' of each row
		GridColumn stateCol;

		private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.IsGetData) {
				if (e.Column == stateCol) {
					var rowHandle = gridView.GetRowHandle(e.ListSourceRowIndex);
					DataRow row = gridView.GetDataRow(rowHandle);
					if (row != null) {
						// Shows the DataRowState name, such as "Modified". A handle with no
						// DataRow leaves the value unset.
						e.Value = row.RowState.ToString();
					}
				}
			}
		}

	}
}
