// The debugger's part, played by the development host: it loads a DataSet (XML with its schema)
// from the file named on the command line, shows it, or one of its tables, in the visualizer, and
// then prints what came back.
using System;
using System.Data;
using AlriZa.DebugerVisualizer.Dataset.Engine;
using Microsoft.VisualStudio.DebuggerVisualizers;

static class Program
{
	[STAThread]
	static int Main(string[] args)
	{
		if (args.Length == 0) {
			Console.Error.WriteLine("usage: DatasetVisualizerExample file.xml [table]");
			return 2;
		}
		var dataSet = new DataSet();
		dataSet.ReadXml(args[0]);
		// The rows read stand as the debugged program's unchanged data.
		dataSet.AcceptChanges();
		object target = dataSet;
		if (args.Length > 1) {
			target = dataSet.Tables[args[1]];
			if (target == null) {
				Console.Error.WriteLine("no table " + args[1]);
				return 2;
			}
		}
		var host = new VisualizerDevelopmentHost(target, typeof(DatasetVisualizer), typeof(VisualizerObjectSource));
		host.ShowVisualizer();
		Console.WriteLine(host.IsObjectReplaced ? "The object came back replaced." : "The object was not replaced.");
		object result = host.IsObjectReplaced ? host.ReplacedObject : target;
		DataTable[] tables = result is DataSet set ? new DataTable[set.Tables.Count] : new[] { (DataTable)result };
		(result as DataSet)?.Tables.CopyTo(tables, 0);
		foreach (DataTable table in tables) {
			Console.Write(table.TableName + ":");
			foreach (DataRowState state in new[] { DataRowState.Unchanged, DataRowState.Added, DataRowState.Modified, DataRowState.Deleted }) {
				int count = 0;
				foreach (DataRow row in table.Rows) {
					if (row.RowState == state) count++;
				}
				Console.Write(" " + state + " " + count);
			}
			Console.WriteLine();
		}
		return 0;
	}
}
