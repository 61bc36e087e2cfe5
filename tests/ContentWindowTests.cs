/*
 * Opens the visualizer's main form over one DataSet, takes its newest MDI child as the content
 * window for the Items table, and checks that window's grid, editing, panels, menus, tooltips and
 * export. The constructor builds Items with rows in every state and resets Settings, since a
 * choice saved by one test would otherwise carry into the next; Dispose removes every open form.
 * Open must run first, because View, Grid and the helpers all read the content field it sets.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlriZa.DebugerVisualizer.Dataset.Engine;
using AlriZa.DebugerVisualizer.Dataset.Engine.Properties;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests
{
	public class ContentWindowTests : IDisposable
	{
		readonly DataSet ds = new DataSet("Store");
		readonly DataTable items;
		ContentFrm content;

		// Rows: 0 unchanged, 1 modified (Count 10 to 12), 2 with an error, 3 added; one more deleted,
		// the only one whose Day has a time.
		public ContentWindowTests()
		{
			Settings.Default.Reset();
			items = ds.Tables.Add("Items");
			items.Columns.Add("Id", typeof(int));
			items.Columns.Add("Name", typeof(string)).AllowDBNull = false;
			items.Columns.Add("Count", typeof(int));
			items.Columns.Add("Price", typeof(decimal));
			items.Columns.Add("Day", typeof(DateTime));
			items.Columns.Add("Stamp", typeof(DateTime));
			items.Columns.Add("Flag", typeof(bool));
			items.Columns.Add("Picture", typeof(byte[]));
			items.PrimaryKey = new[] { items.Columns["Id"] };
			// Day advances one day per row and Stamp one minute per row; Flag is true when i is
			// even, and every row gets Count 10 and Price 1.5.
			for (int i = 0; i < 4; i++) {
				items.Rows.Add(i, "Item" + i, 10, 1.5m, new DateTime(2024, 1, 1 + i), new DateTime(2024, 1, 1, 8, i, 0), i % 2 == 0, null);
			}
			// Row 1's Stamp is null before AcceptChanges, so its original value is null as well.
			items.Rows[1]["Stamp"] = DBNull.Value;
			ds.AcceptChanges();
			items.Rows[1]["Count"] = 12;
			items.Rows[2].RowError = "Broken";
			items.Rows[3]["Day"] = new DateTime(2024, 1, 4, 12, 0, 0);
			// The deleted row stays in items.Rows but is not shown, so view handle 3 is the added
			// Id 5, while handles 0 to 2 still match items.Rows.
			items.Rows[3].Delete();
			items.Rows.Add(5, "Item5", 1234, 2m, DBNull.Value, DBNull.Value, false, null);
		}

		public void Dispose()
		{
			// The list is copied first because disposing a form takes it out of
			// Application.OpenForms while the loop walks it.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
		}

		ContentFrm Open()
		{
			var main = new DatasetVisualizerFrm(true) { Dataset = ds };
			main.Show();
			Application.DoEvents();
			content = (ContentFrm)main.MdiChildren.Last();
			return content;
		}

		GridView View {
			get { return Ui.Get<GridView>(content, "gridView"); }
		}

		GridControl Grid {
			get { return Ui.Get<GridControl>(content, "content"); }
		}

		GridColumn Column(string field)
		{
			return View.Columns.First(c => c.FieldName == field);
		}

		string Text(int row, string field)
		{
			return View.GetRowCellDisplayText(row, Column(field));
		}

		/// <summary>
		/// Calls the grid's formatting handler on a fresh style holding only the grid's font, so
		/// the result shows just what the handler set; an untouched BackColor stays Color.Empty.
		/// </summary>
		DataGridViewCellStyle Style(int row, string field)
		{
			var style = new DataGridViewCellStyle { Font = Grid.Font };
			Ui.Call(Grid, "OnCellFormatting", new DataGridViewCellFormattingEventArgs(Grid.Columns[field].Index, row, null, typeof(string), style));
			return style;
		}

		Point CellCenter(int row, string field)
		{
			Rectangle cell = Grid.GetCellDisplayRectangle(Grid.Columns[field].Index, row, false);
			return new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
		}

		[Fact]
		public void RowsShowStatesEditorsAndColours()
		{
			Open();
			Assert.Equal(new[] { "RowState", "Id", "Name", "Count", "Price", "Day", "Stamp", "Flag", "Picture" }, Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
			Assert.Equal(4, View.RowCount);
			Assert.Equal(new[] { "Unchanged", "Modified", "Unchanged", "Added" }, Enumerable.Range(0, 4).Select(r => Text(r, "StateCol_Alriza_Visualizer")));
			// 1234 in the n0 format, for example 1,234 under comma grouping.
			Assert.Equal(1234.ToString("n0"), Text(3, "Count"));
			Assert.Equal(new DateTime(2024, 1, 1).ToString("d"), Text(0, "Day"));
			Assert.Equal(new DateTime(2024, 1, 1, 8, 0, 0).ToString("G"), Text(0, "Stamp"));
			Assert.Equal("", Text(3, "Day"));
			Assert.IsType<DataGridViewCheckBoxColumn>(Grid.Columns["Flag"]);
			Assert.IsType<DataGridViewImageColumn>(Grid.Columns["Picture"]);
			View.FocusedRowHandle = 3;
			// Id, the primary key, and Name, which refuses null, are expected to carry back
			// colours, while Count carries none.
			Assert.Equal(Color.LightGoldenrodYellow, Style(0, "Id").BackColor);
			Assert.Equal(Color.GhostWhite, Style(0, "Name").BackColor);
			Assert.Equal(Color.Empty, Style(0, "Count").BackColor);
			// Bold marks a value that differs from its original: row 1's Count went from 10 to 12,
			// and its Stamp stays null, so not bold, until it gets today's date.
			Assert.True(Style(1, "Count").Font.Bold);
			Assert.False(Style(1, "Price").Font.Bold);
			Assert.False(Style(1, "Stamp").Font.Bold);
			items.Rows[1]["Stamp"] = DateTime.Today;
			Assert.True(Style(1, "Stamp").Font.Bold);
			// Five rows are now changed (Ids 0 and 1 modified, 3 deleted, 5 and 6 added), two of
			// them added.
			items.Rows[0]["Name"] = "Renamed";
			items.Rows.Add(6, "Item6");
			Assert.Equal("5", Ui.Item(content, "5").Text);
			Assert.Equal("2", Ui.Get<DataGridView>(content, "dataSourceInfo").Rows[1].Cells[1].Value);
		}

		void Type(int row, string field, string text)
		{
			Ui.Call(Grid, "OnCellValuePushed", new DataGridViewCellValueEventArgs(Grid.Columns[field].Index, row) { Value = text });
		}

		[Fact]
		public void NewItemRowAddsRowsAndRefusesOnesThatBreakTheRules()
		{
			Open();
			// Handle 4, right after the four shown rows, is the new-item row; values typed into it
			// wait until the row is left, so Id 9 is not in the table yet.
			Assert.True(View.IsNewItemRow(4));
			Type(4, "Id", "9");
			Type(4, "Name", "Nine");
			Assert.Null(items.Rows.Find(9));
			// Leaving for row 1 commits Id 9 as Added; the added rows are then Ids 5 and 9, and
			// the new-item row moves down to handle 5.
			View.FocusedRowHandle = 1;
			Application.DoEvents();
			Type(1, "Count", "7");
			Assert.Equal(7, items.Rows[1]["Count"]);
			Assert.Equal(DataRowState.Added, items.Rows.Find(9).RowState);
			Assert.Equal("2", Ui.Get<DataGridView>(content, "dataSourceInfo").Rows[1].Cells[1].Value);
			Assert.True(View.IsNewItemRow(5));
			// A row holding only Id 10 has a null Name, which the column refuses, so leaving it
			// must bring up a prompt, answered OK here; the row is not added and the grid keeps
			// focus.
			Type(5, "Id", "10");
			Assert.NotEmpty(Ui.Answer(DialogResult.OK, () => { View.FocusedRowHandle = 0; Application.DoEvents(); }));
			Assert.Null(items.Rows.Find(10));
			Assert.True(Grid.Focused);
			// Return leaves a refused new row for the new-item row below it, which takes its place.
			Grid.CurrentCell = Grid.Rows[5].Cells["Id"];
			Type(5, "Id", "10");
			Assert.NotEmpty(Ui.Answer(DialogResult.OK, () => { Ui.Call(Grid, "ProcessDialogKey", Keys.Enter); Application.DoEvents(); }));
			Assert.Null(items.Rows.Find(10));
			Assert.Equal(new Point(1, 5), Grid.CurrentCellAddress);
			// Text that is not a number is refused for the int Count column, which keeps 10.
			Assert.NotEmpty(Ui.Answer(DialogResult.OK, () => Type(0, "Count", "many")));
			Assert.Equal(10, items.Rows[0]["Count"]);
		}

		[Fact]
		public void PanelsToggleAndTheChoiceIsKeptForTheNextWindow()
		{
			Open();
			// The legend starts auto-hidden; a click hides it, closing the window saves ShowLegend
			// as false, and the next window starts hidden with its button up.
			Assert.Equal(DockVisibility.AutoHide, Ui.Get<DockPanel>(content, "legendDock").Visibility);
			Ui.Click(content, "Legend");
			Assert.Equal(DockVisibility.Hidden, Ui.Get<DockPanel>(content, "legendDock").Visibility);
			content.Close();
			Assert.False(Settings.Default.ShowLegend);
			Open();
			Assert.Equal(DockVisibility.Hidden, Ui.Get<DockPanel>(content, "legendDock").Visibility);
			Assert.False(Ui.Get<BarButtonItem>(content, "legendItm").Down);
			Ui.Call(content, "OnActivated", EventArgs.Empty);
			Assert.Same(items.DefaultView, Ui.Get<PropertyGrid>(content, "tableSourceProperties").SelectedObject);
		}

		[Fact]
		public void RelationsListEachColumnPairSortedByRelatedTable()
		{
			DataTable lines = ds.Tables.Add("Lines");
			lines.Columns.Add("ItemId", typeof(int));
			lines.Columns.Add("ItemName", typeof(string));
			DataTable alias = ds.Tables.Add("Alias");
			alias.Columns.Add("ItemId", typeof(int));
			items.Columns.Add("ParentId", typeof(int));
			// ItemLines pairs two columns, Tree links Items to itself and AliasItem makes Items
			// the child; the false argument adds no constraints.
			ds.Relations.Add("ItemLines", new[] { items.Columns["Id"], items.Columns["Name"] }, new[] { lines.Columns["ItemId"], lines.Columns["ItemName"] }, false);
			ds.Relations.Add("Tree", items.Columns["Id"], items.Columns["ParentId"], false);
			ds.Relations.Add("AliasItem", alias.Columns["ItemId"], items.Columns["Id"], false);
			Open();
			// Alias is the first table in the tree; Items' window opens as a click on its node does.
			Ui.Call(content.MdiParent, "ShowTableContent", items, null);
			content = (ContentFrm)content.MdiParent.MdiChildren.Last();
			var grid = Ui.Get<GridControl>(content, "relationsGrid");
			var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
			// One row per column pair, ordered by related table; the flag is True where Items is
			// the parent and False for AliasItem, where it is the child.
			Assert.Equal(new[] { "Alias False ItemId Id", "Items True Id ParentId", "Lines True ItemId Id", "Lines True ItemName Name" }, rows);
			Assert.Equal("Related Table", grid.Columns[0].HeaderText);
		}

		[Fact]
		public void NextErrorFindsTheRowAndClearErrorsClearsThem()
		{
			Open();
			// Row 2 holds the only row error, so it gets focus and its preview text is the error,
			// while row 1's preview is empty.
			Ui.Click(content, "Next Error");
			Assert.Equal(2, View.FocusedRowHandle);
			Assert.Equal("Broken", Ui.Call(View, "GetPreviewText", 2));
			Assert.Equal("", Ui.Call(View, "GetPreviewText", 1));
			Ui.Click(content, "Clear Errors");
			Assert.False(items.HasErrors);
			Assert.False(((ToolStripButton)Ui.Item(content, "Errors")).Checked);
		}

		[Fact]
		public void NextChangeWrapsAndSkipsTheFocusedRow()
		{
			Open();
			// The changed shown rows are 1 and 3: from 3 the search wraps to 1, then goes on to 3.
			View.FocusedRowHandle = 3;
			Ui.Click(content, "Next Change");
			Assert.Equal(1, View.FocusedRowHandle);
			Ui.Click(content, "Next Change");
			Assert.Equal(3, View.FocusedRowHandle);
			// With Id 5 accepted only row 1 is changed, so the second click, which skips the
			// focused row, wraps back around to it.
			items.Rows.Find(5).AcceptChanges();
			Ui.Click(content, "Next Change");
			Ui.Click(content, "Next Change");
			Assert.Equal(1, View.FocusedRowHandle);
		}

		[Fact]
		public void AcceptAndRejectApplyToTheWholeTable()
		{
			Open();
			// Reject removes the added Id 5 and restores the deleted row, so four rows remain,
			// with row 1's Count back to 10.
			Ui.Click(content, "Reject");
			Assert.Equal(4, items.Rows.Count);
			Assert.Equal(10, items.Rows[1]["Count"]);
			items.Rows[0]["Count"] = 1;
			Ui.Click(content, "Accept");
			Assert.Null(items.GetChanges());
		}

		[Fact]
		public void OriginalValuesShowBesideModifiedCells()
		{
			Open();
			// A modified cell shows its original value in brackets and an unchanged one does not;
			// the Replace evens out the culture's decimal separator.
			Ui.Click(content, "Original values");
			Assert.Equal("12 (10)", Text(1, "Count"));
			Assert.Equal("1.5", Text(1, "Price").Replace(",", "."));
			Ui.Click(content, "Original values");
			Assert.Equal("12", Text(1, "Count"));
		}

		DXPopupMenu Menu(int row, string field)
		{
			// Focuses the row under the cell's centre, then calls the popup handler directly with
			// an empty menu for it to fill.
			var menu = new DXPopupMenu();
			var hit = View.CalcHitInfo(CellCenter(row, field));
			View.FocusedRowHandle = hit.RowHandle;
			Ui.Call(content, "gridView_PopupMenuShowing", View, new PopupMenuShowingEventArgs(hit, menu));
			return menu;
		}

		[Fact]
		public void ContextMenuActsOnTheRowUnderTheMouse()
		{
			Open();
			DXPopupMenu onDay = Menu(0, "Day");
			// Row 0 is Unchanged and has no error, so only Toggle time and the two removals are
			// enabled; toggling adds the time to Day's text.
			Assert.Equal(new[] { "Toggle time", "Accept row changes", "Reject row changes", "Clear row errors", "Delete row", "Remove row" }, onDay.Items.Select(i => i.Caption));
			Assert.Equal(new[] { true, false, false, false, true, true }, onDay.Items.Select(i => i.Enabled));
			onDay.Items[0].OnClick();
			Assert.Equal(new DateTime(2024, 1, 1).ToString("G"), Text(0, "Day"));
			Menu(1, "Count").Items.First(i => i.Caption == "Reject row changes").OnClick();
			Assert.Equal(DataRowState.Unchanged, items.Rows[1].RowState);
			DXPopupMenu onError = Menu(2, "Name");
			Assert.True(onError.Items.First(i => i.Caption == "Clear row errors").Enabled);
			onError.Items.First(i => i.Caption == "Clear row errors").OnClick();
			Assert.False(items.Rows[2].HasErrors);
			// Deleted rows are hidden, so after Delete handle 0 is Id 1, which Remove takes out of
			// the table; then handle 0 is Id 2, which the Delete key marks Deleted on key-up.
			Menu(0, "Name").Items.First(i => i.Caption == "Delete row").OnClick();
			Assert.Equal(DataRowState.Deleted, items.Rows[0].RowState);
			Menu(0, "Name").Items.First(i => i.Caption == "Remove row").OnClick();
			Assert.Null(items.Rows.Find(1));
			DataRow two = items.Rows.Find(2);
			View.FocusedRowHandle = 0;
			Ui.Call(Grid, "OnKeyUp", new KeyEventArgs(Keys.Delete));
			Assert.Equal(DataRowState.Deleted, two.RowState);
		}

		// An editor ended without a change, or left open while its row is rejected or deleted,
		// writes nothing when it closes; after Escape the grid keeps the keyboard.
		[Fact]
		public void AnEditorWritesOnlyATypedChange()
		{
			Open();
			void EditThen(int row, string field, string action) {
				Grid.CurrentCell = Grid.Rows[row].Cells[field];
				Grid.BeginEdit(true);
				Menu(row, field).Items.First(i => i.Caption == action).OnClick();
				Grid.EndEdit();
			}
			// An editor closed without typing leaves row 0 Unchanged, while typed text becomes the
			// Stamp value.
			Grid.CurrentCell = Grid.Rows[0].Cells["Stamp"];
			Grid.BeginEdit(true);
			Grid.EndEdit();
			Assert.Equal(DataRowState.Unchanged, items.Rows[0].RowState);
			Grid.BeginEdit(true);
			Grid.EditingControl.Text = new DateTime(2024, 2, 1).ToString();
			Grid.EndEdit();
			Assert.Equal(new DateTime(2024, 2, 1), items.Rows[0]["Stamp"]);
			// Escape from the focused editor gives the keyboard back to the grid.
			Grid.BeginEdit(true);
			Grid.EditingControl.Focus();
			Ui.Call(Grid, "ProcessDialogKey", Keys.Escape);
			Assert.True(Grid.Focused);
			// Rejecting row 1 with its Count editor open leaves it Unchanged after the editor
			// closes.
			EditThen(1, "Count", "Reject row changes");
			Assert.Equal(DataRowState.Unchanged, items.Rows[1].RowState);
			// Deleting Id 1 while its Name editor is open moves Id 2 up to handle 1, so a write on
			// close would land in Id 2's Name.
			EditThen(1, "Name", "Delete row");
			Assert.Equal("Item2", items.Rows.Find(2)["Name"]);
		}

		[Fact]
		public void TooltipsShowOriginalValuesAndColumnDetails()
		{
			Open();
			var tips = Ui.Get<ToolTipController>(content, "toolTipController");
			// Only a modified cell shows its original value; the header tip lists the column's
			// name, type, caption, null rule and default.
			Assert.Equal("Original: 10", tips.ShowFor(Grid, CellCenter(1, "Count")).Text);
			Assert.Null(tips.ShowFor(Grid, CellCenter(0, "Count")));
			Rectangle header = Grid.GetCellDisplayRectangle(Grid.Columns["Name"].Index, -1, false);
			Assert.Equal("Name(System.String) Caption:Name NullAllowed:N DefaultValue:DBNull.Value", tips.ShowFor(Grid, new Point(header.X + 5, header.Y + 5)).Text);
		}

		[Fact]
		public void PrintPreviewOpensAndXlsHoldsTheRows()
		{
			Open();
			Ui.Click(content, "Print...");
			Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "Print Preview - Items");
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
			View.ExportToXls(file);
			using (FileStream stream = File.OpenRead(file)) {
				var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
				// Sheet row 0 holds the headers, so sheet row 2 is view row 1 and sheet row 4 is
				// Id 5, whose Count in column 3 is saved as its n0 text.
				Assert.Equal("RowState", sheet.GetRow(0).GetCell(0).StringCellValue);
				Assert.Equal("Modified", sheet.GetRow(2).GetCell(0).StringCellValue);
				Assert.Equal(1234.ToString("n0"), sheet.GetRow(4).GetCell(3).StringCellValue);
			}
		}
	}
}
