/*
 * Exercises the data set visualizer's main window directly, without the debugger host. Each test
 * builds data, usually the two-table shop from Ui.Shop, and calls Open to show the window. It then
 * drives the window through private members reached by reflection: cells are read by column field
 * name, formatting is forced through OnCellFormatting, and clicks go straight to the tree's mouse
 * handler. Settings are reset before each test and every open form is disposed after it, so saved
 * layout and leftover windows do not carry from one test to the next.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlriZa.DebugerVisualizer.Dataset.Engine;
using AlriZa.DebugerVisualizer.Dataset.Engine.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Xunit;

namespace Tests
{
	public class MainWindowTests : IDisposable
	{
		DatasetVisualizerFrm main;

		public MainWindowTests()
		{
			// Restores default application settings so that layout saved on close by one test, as
			// in LayoutIsSavedOnCloseAndRestored, is not read by the next.
			Settings.Default.Reset();
		}

		public void Dispose()
		{
			// The list is copied first because disposing a form removes it from
			// Application.OpenForms while it is being walked; this also takes down content windows
			// and dialogs a test left open.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
		}

		// Opens the main window as the visualizer does, without the modal loop.
		DatasetVisualizerFrm Open(DataSet ds, DataTable table = null, bool replaceable = true)
		{
			main = new DatasetVisualizerFrm(replaceable) { Table = table, Dataset = ds };
			main.Show();
			// Pumps queued messages so that work the window posts while showing has run before a
			// test reads it.
			Application.DoEvents();
			return main;
		}

		TreeList Tree {
			get { return Ui.Get<TreeList>(main, "tables"); }
		}

		string Cell(int row, string column)
		{
			// Maps the field name to the column's visible index, so the cell is found by display
			// position; the text returned is what the grid shows, not the raw value.
			return (string)Tree.Rows[row].Cells[Tree.Columns.First(c => c.FieldName == column).VisibleIndex].FormattedValue;
		}

		DataGridViewCellStyle Style(int row, string column)
		{
			int index = Tree.Columns.First(c => c.FieldName == column).VisibleIndex;
			// Formatting arguments for one cell with a fresh style are run through the grid's
			// protected OnCellFormatting, so the window's handlers colour that style; a cell they
			// leave alone keeps Color.Empty.
			var args = new DataGridViewCellFormattingEventArgs(index, row, null, typeof(string), new DataGridViewCellStyle());
			Ui.Call(Tree, "OnCellFormatting", args);
			return args.CellStyle;
		}

		void ClickTree(int row, string column)
		{
			// A negative row targets a point 5 pixels in from the left and 10 above the bottom of
			// the tree, below the rows; otherwise the click lands at the centre of the cell's
			// display rectangle.
			Rectangle cell = row < 0 ? new Rectangle(5, Tree.Height - 10, 0, 0) : Tree.GetCellDisplayRectangle(Tree.Columns.First(c => c.FieldName == column).VisibleIndex, row, false);
			// Calls the private handler with a single left click instead of posting real mouse
			// messages.
			Ui.Call(main, "tables_MouseClick", Tree, new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
			Application.DoEvents();
		}

		[Fact]
		public void TreeShowsCountsAndTotalsColouredAndTheStatusBar()
		{
			DataSet ds = Ui.Shop();
			ds.Tables["Orders"].Rows[0]["Amount"] = 13m;
			ds.Tables["Orders"].Rows[1].RowError = "Too much";
			ds.Tables["Orders"].Rows.Add(13, 1, 1m, DateTime.Today);
			ds.Tables["Customers"].Rows[1].Delete();
			Open(ds);
			// Shop starts with 2 customers and 3 unchanged orders. Here order row 0 becomes
			// Modified, row 1 gets an error, a fourth order is Added, and deleting customer 2
			// cascades through the CustomerOrders constraint to order 12. The root (row 0)
			// therefore shows 6 rows with 1 added, 1 modified, 2 deleted and 4 changed, and
			// Customers (row 1) shows 2 rows with 1 deleted.
			Assert.Equal(new[] { "1", "4", "6", "1", "1", "2" }, new[] { "Errors", "Changed", "Rows", "Added", "Modified", "Deleted" }.Select(c => Cell(0, c)));
			Assert.Equal(new[] { "0", "1", "2", "0", "0", "1" }, new[] { "Errors", "Changed", "Rows", "Added", "Modified", "Deleted" }.Select(c => Cell(1, c)));
			// Orders, with an error, is shaded dark red, Customers, with a change, dark green, and
			// a zero count gets no colour.
			Assert.Equal(Color.DarkRed, Style(2, "Errors").BackColor);
			Assert.Equal(Color.DarkGreen, Style(1, "Changed").BackColor);
			Assert.Equal(Color.Empty, Style(1, "Errors").BackColor);
			Assert.Equal("Shop [System.Data.DataSet]", Ui.Item(main, "Shop [System.Data.DataSet]").Text);
			Assert.True(((ToolStripButton)Ui.Item(main, "Errors")).Checked);
			// The status bar total counts deleted rows too, matching the root's Rows cell.
			Assert.Equal("6", Ui.Get<BarStaticItem>(main, "recordsCountItm").Caption);
		}

		[Fact]
		public void RelationCyclesStillPlaceEveryTableOnce()
		{
			var ds = new DataSet("Loop");
			foreach (string name in new[] { "A", "B", "C" }) {
				DataTable t = ds.Tables.Add(name);
				t.Columns.Add("Id", typeof(int));
				t.Columns.Add("Next", typeof(int));
			}
			// Each relation is added without constraints; A, B and C form a cycle and C also
			// relates to itself, so every table has a parent.
			ds.Relations.Add("AB", ds.Tables["A"].Columns["Id"], ds.Tables["B"].Columns["Next"], false);
			ds.Relations.Add("BC", ds.Tables["B"].Columns["Id"], ds.Tables["C"].Columns["Next"], false);
			ds.Relations.Add("CA", ds.Tables["C"].Columns["Id"], ds.Tables["A"].Columns["Next"], false);
			ds.Relations.Add("CC", ds.Tables["C"].Columns["Id"], ds.Tables["C"].Columns["Next"], false);
			Open(ds);
			// Despite the cycle each table appears exactly once after the root, with B nested
			// under A.
			Assert.Equal(new[] { "Loop [System.Data.DataSet]", "A", "B", "C" }, Enumerable.Range(0, Tree.Rows.Count).Select(r => Cell(r, "Table")));
			Assert.Equal("B", ((DataTable)Tree.Nodes[0].Nodes[0].Nodes[0].Tag).TableName);
		}

		[Fact]
		public void OpeningOnATableFocusesItsNodeAndOpensItsWindow()
		{
			DataSet ds = Ui.Shop();
			Open(ds, ds.Tables["Customers"]);
			// Row 0 is the data set's root, so the Customers node is row 1.
			Assert.Equal(1, Tree.CurrentCellAddress.Y);
			Assert.Same(ds.Tables["Customers"], Tree.FocusedNode.Tag);
			Assert.Equal("Customers", main.MdiChildren.Single().Text);
		}

		[Fact]
		public void ClicksOpenWindowsGoToErrorsAndShowProperties()
		{
			DataSet ds = Ui.Shop();
			ds.Tables["Orders"].Rows[2].RowError = "Bad";
			ds.Tables["Orders"].Rows[1]["Amount"] = 1m;
			Open(ds);
			var properties = Ui.Get<PropertyGrid>(main, "properties");
			// The Customers window is already open from Open; clicking the Orders Errors cell
			// opens a window on its error row, and clicking Changed opens another on its changed
			// row.
			ClickTree(2, "Errors");
			ClickTree(2, "Changed");
			// Orders row 2 carries the error and row 1 the edit, which gives focused rows 2, 2 and
			// then 1, 1.
			Assert.Equal(new[] { "Customers", "Orders", "Orders" }, main.MdiChildren.Select(f => f.Text));
			// The focused row is the row the grid shows as current.
			Assert.Equal(new[] { 2, 2, 1, 1 }, main.MdiChildren.Skip(1).SelectMany(f => new[] { Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView").FocusedRowHandle, Ui.Get<DataGridView>(f, "content").CurrentCellAddress.Y }));
			Assert.Same(ds.Tables["Orders"], properties.SelectedObject);
			// Clicking the root's Table cell shows the data set itself in the property grid, and a
			// click below the rows clears it.
			ClickTree(0, "Table");
			Assert.Same(ds, properties.SelectedObject);
			ClickTree(-1, null);
			Assert.Null(properties.SelectedObject);
			// Closing takes the windows off the form while they still show rows other than the first.
			Exception thrown = null;
			// Collects any exception the message loop reports through Application.ThreadException
			// while the windows close, so such an exception fails the test.
			System.Threading.ThreadExceptionEventHandler caught = (s, e) => thrown = e.Exception;
			Application.ThreadException += caught;
			// The edited amount makes closing prompt, and No is the answer given.
			Ui.Answer(DialogResult.No, main.Close);
			Application.ThreadException -= caught;
			Assert.Null(thrown);
			Assert.False(main.Visible);
		}

		[Fact]
		public void FileOpenRefusesDtdsAndSaveErrorsAreShown()
		{
			DataSet ds = Ui.Shop();
			Open(ds);
			// A fresh folder under the temp path keeps these files apart from other runs.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			string good = Path.Combine(dir, "good.xml"), dtd = Path.Combine(dir, "dtd.xml");
			ds.WriteXml(good);
			// The document declares an internal DTD with an entity, which LoadFile is expected to
			// refuse.
			File.WriteAllText(dtd, "<!DOCTYPE Shop [<!ENTITY x \"y\">]><Shop><Customers><Id>7</Id><Name>&x;</Name></Customers></Shop>");
			// A refusal returns false and shows a message box, while a good file loads with no box
			// at all.
			Assert.NotEmpty(Ui.Answer(DialogResult.OK, () => Assert.False((bool)Ui.Call(main, "LoadFile", dtd))));
			Assert.Empty(Ui.Answer(DialogResult.OK, () => Assert.True((bool)Ui.Call(main, "LoadFile", good))));
			Assert.Equal(3, ds.Tables["Orders"].Rows.Count);
			// Saving into a folder that does not exist fails with a shown error instead of an
			// exception.
			Assert.NotEmpty(Ui.Answer(DialogResult.OK, () => Assert.False((bool)Ui.Call(main, "Save", Path.Combine(dir, "none", "x.xml")))));
			// The first Save asks for a name; cancelled, nothing is remembered.
			Assert.NotEmpty(Ui.Answer(DialogResult.Cancel, () => Ui.Click(main, "Save"), f => f != main));
			Assert.Null(Ui.Get<string>(main, "fileName"));
		}

		[Fact]
		public void PanelsToggleFromTheViewMenuAndButtonsFollow()
		{
			Open(Ui.Shop());
			var tableList = Ui.Get<DockPanel>(main, "tableListPanel");
			var propertiesPanel = Ui.Get<DockPanel>(main, "propertiesPanel");
			// Each View menu caption toggles its panel, and the matching bar button's Down state
			// follows.
			Ui.Click(main, "Table List");
			Assert.Equal(DockVisibility.Hidden, tableList.Visibility);
			Assert.False(Ui.Get<BarButtonItem>(main, "tableListItm").Down);
			Ui.Click(main, "Properties");
			Assert.Equal(DockVisibility.Visible, propertiesPanel.Visibility);
			Assert.Same(main, propertiesPanel.Parent);
			// A new item whose caption differs from the form's only in case still hides the
			// Properties panel and clears the form's own button.
			DatasetVisualizerFrm.SetDockerVisibility(Ui.Get<DockManager>(main, "dockManager").Panels, new BarButtonItem { Caption = "PROPERTIES" });
			Assert.False(Ui.Get<BarButtonItem>(main, "propertiesItm").Down);
			Assert.False(propertiesPanel.Visible);
		}

		[Fact]
		public void ActionsAcceptAndRejectTheDataSetsChanges()
		{
			DataSet ds = Ui.Shop();
			ds.Tables["Orders"].Rows[0].Delete();
			Open(ds);
			// The single deleted order is the root's one changed row.
			Assert.Equal("1", Cell(0, "Changed"));
			Ui.Click(main, "Reject Changes");
			Assert.Equal(3, ds.Tables["Orders"].Rows.Count);
			ds.Tables["Orders"].Rows[0]["Amount"] = 2m;
			Ui.Click(main, "Accept Changes");
			Assert.False(ds.HasChanges());
			// Accepting clears every change, and the tree's counts are refreshed to zero.
			Assert.Equal("0", Cell(0, "Changed"));
		}

		[Fact]
		public void CalcSizeShowsTheBinarySizeInKilobytes()
		{
			Open(Ui.Shop());
			Ui.Click(main, "Calc Size");
			// The caption becomes the size with two decimals and a KB suffix, such as 1.25KB.
			Assert.Matches(@"^\d+\.\d\dKB$", Ui.Get<BarButtonItem>(main, "calcSizeItm").Caption);
		}

		[Fact]
		public void WindowsMenuListsAndActivatesContentWindows()
		{
			Open(Ui.Shop());
			// Clicking the Orders row opens its window beside the Customers one opened at start.
			ClickTree(2, "Table");
			var windows = (ToolStripMenuItem)Ui.Item(main, "Windows");
			// The menu lists one entry per content window in opening order, and clicking the first
			// makes Customers active again.
			Assert.Equal(new[] { "Customers", "Orders" }, windows.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
			windows.DropDownItems[0].PerformClick();
			Application.DoEvents();
			Assert.Equal("Customers", main.ActiveMdiChild.Text);
		}

		[Fact]
		public void AboutShowsTheVersion()
		{
			Open(Ui.Shop());
			string version = typeof(AboutFrm).Assembly.GetName().Version.ToString();
			// Only AboutFrm is answered, so Single also checks that the dialog opened once.
			var texts = Ui.Answer(DialogResult.OK, () => Ui.Click(main, "About"), f => f is AboutFrm);
			Assert.Contains("Version " + version, texts.Single());
		}

		[Fact]
		public void LayoutIsSavedOnCloseAndRestored()
		{
			Open(Ui.Shop());
			main.Location = new Point(30, 40);
			main.Size = new Size(700, 500);
			Ui.Get<DockPanel>(main, "tableListPanel").Width = 250;
			// Closing saves location, size and panel width, and the second window in this test
			// reads them back because settings are reset only in the constructor.
			main.Close();
			Open(Ui.Shop());
			Assert.Equal(new Point(30, 40), main.Location);
			Assert.Equal(new Size(700, 500), main.Size);
			Assert.Equal(250, Ui.Get<DockPanel>(main, "tableListPanel").Width);
		}

		[Fact]
		public void CancellingTheClosePromptKeepsTheWindow()
		{
			DataSet ds = Ui.Shop();
			Open(ds);
			ds.Tables["Customers"].Rows[0]["Name"] = "Eve";
			// The edit makes Close prompt; Cancel keeps the window shown, and the returned text
			// shows the prompt appeared.
			Assert.NotEmpty(Ui.Answer(DialogResult.Cancel, main.Close));
			Assert.True(main.Visible);
		}
	}
}
