/*
 * Runs the visualizer end to end through the development host, checking the tree it builds and
 * whether an edited data set or table is handed back. Visualize uses Ui.Answer's dialog filter as
 * a hook: the first time the main window is found modal, the test body runs on it and the window
 * is then closed. Message boxes raised on the way out get the chosen answer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AlriZa.DebugerVisualizer.Dataset.Engine;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.VisualStudio.DebuggerVisualizers;
using Xunit;

namespace Tests
{
	public class VisualizerTests
	{
		// Shows the target through the development host, runs the action on the open main window,
		// then closes it, answering a prompt with the given answer.
		static VisualizerDevelopmentHost Visualize(object target, bool replaceable, DialogResult answer, Action<DatasetVisualizerFrm> action)
		{
			var host = new VisualizerDevelopmentHost(target, typeof(DatasetVisualizer), typeof(VisualizerObjectSource), replaceable);
			Exception failure = null;
			bool done = false;
			// The filter runs on each timer tick for each modal form, and done keeps the body to
			// one run. An exception is stored and rethrown after ShowVisualizer returns, so it
			// surfaces from Visualize and not inside the tick.
			Ui.Answer(answer, host.ShowVisualizer, form => {
				var main = form as DatasetVisualizerFrm;
				if (main != null && !done) {
					done = true;
					try {
						action(main);
					} catch (Exception e) {
						failure = e;
					}
					// Close is posted so that it runs after this tick handler returns.
					main.BeginInvoke((Action)main.Close);
				}
				// Only message boxes are answered; the main window yields false, so its
				// DialogResult is never set here.
				return main == null && form.GetType().Name.Contains("MessageBox");
			});
			if (failure != null) throw failure;
			return host;
		}

		[Fact]
		public void OpensTheTreeOfTablesNestedByRelation()
		{
			string[] texts = null;
			Visualize(Ui.Shop(), true, DialogResult.None, main => {
				var tables = Ui.Get<TreeList>(main, "tables");
				TreeListNode root = tables.Nodes.FirstNode;
				// The root node has no tag, and Orders hangs under Customers through the
				// CustomerOrders relation.
				texts = new[] { (string)root.Tag ?? "root", ((DataTable)root.Nodes[0].Tag).TableName, ((DataTable)root.Nodes[0].Nodes[0].Tag).TableName };
				Assert.Equal(3, tables.Rows.Count);
				Assert.Equal("Shop [System.Data.DataSet]", tables.Rows[0].Cells[0].FormattedValue);
				// The root's fourth cell holds 5, the two customers plus three orders.
				Assert.Equal("5", tables.Rows[0].Cells[3].FormattedValue);
				Assert.Single(main.MdiChildren);
			});
			Assert.Equal(new[] { "root", "Customers", "Orders" }, texts);
		}
	
		[Fact]
		public void PersistChangesAndExitHandsTheEditedObjectBack()
		{
			var host = Visualize(Ui.Shop(), true, DialogResult.None, main => {
				main.Dataset.Tables["Orders"].Rows[0]["Amount"] = 77m;
				Assert.True(Ui.Item(main, "Persist Changes And Exit").Enabled);
				Ui.Click(main, "Persist Changes And Exit");
			});
			Assert.True(host.IsObjectReplaced);
			Assert.Equal(77m, ((DataSet)host.ReplacedObject).Tables["Orders"].Rows[0]["Amount"]);
			// A table opened as not replaceable disables the button, and even Yes on the exit
			// prompt hands nothing back.
			host = Visualize(Ui.Shop().Tables["Orders"], false, DialogResult.Yes, main => {
				Assert.False(Ui.Item(main, "Persist Changes And Exit").Enabled);
				main.Dataset.Tables["Orders"].Rows[0]["Amount"] = 78m;
			});
			Assert.False(host.IsObjectReplaced);
		}

		[Fact]
		public void ExitAfterAnEditAsksAndYesHandsTheTableBack()
		{
			DataTable orders = Ui.Shop().Tables["Orders"];
			// Yes on the exit prompt returns the table with the deletion still pending; No returns
			// nothing.
			var host = Visualize(orders, true, DialogResult.Yes, main => main.Dataset.Tables["Orders"].Rows[1].Delete());
			Assert.Equal(DataRowState.Deleted, ((DataTable)host.ReplacedObject).Rows[1].RowState);
			host = Visualize(orders, true, DialogResult.No, main => main.Dataset.Tables["Orders"].Rows[1].Delete());
			Assert.False(host.IsObjectReplaced);
		}
	}
}
