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
		// Shows the target through the development host and runs the action on the open main window.
		static VisualizerDevelopmentHost Visualize(object target, bool replaceable, Action<DatasetVisualizerFrm> action)
		{
			var host = new VisualizerDevelopmentHost(target, typeof(DatasetVisualizer), typeof(VisualizerObjectSource), replaceable);
			Exception failure = null;
			Ui.Answer(DialogResult.None, host.ShowVisualizer, form => {
				if (form is DatasetVisualizerFrm main && main.Visible) {
					try {
						action(main);
					} catch (Exception e) {
						failure = e;
					}
					if (main.Visible) main.Close();
				}
				return false;
			});
			if (failure != null) throw failure;
			return host;
		}

		[Fact]
		public void OpensTheTreeOfTablesNestedByRelation()
		{
			string[] texts = null;
			Visualize(Ui.Shop(), true, main => {
				var tables = Ui.Get<TreeList>(main, "tables");
				TreeListNode root = tables.Nodes.FirstNode;
				texts = new[] { (string)root.Tag ?? "root", ((DataTable)root.Nodes[0].Tag).TableName, ((DataTable)root.Nodes[0].Nodes[0].Tag).TableName };
				Assert.Equal(3, tables.Rows.Count);
				Assert.Equal("Shop [System.Data.DataSet]", tables.Rows[0].Cells[0].FormattedValue);
				Assert.Equal("5", tables.Rows[0].Cells[3].FormattedValue);
				Assert.Single(main.MdiChildren);
			});
			Assert.Equal(new[] { "root", "Customers", "Orders" }, texts);
		}
	}
}
