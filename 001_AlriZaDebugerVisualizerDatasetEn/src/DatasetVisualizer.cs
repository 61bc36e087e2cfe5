using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using AlriZa.DebugerVisualizer.Dataset.Engine;
using Microsoft.VisualStudio.DebuggerVisualizers;

[assembly: DebuggerVisualizer(typeof(DatasetVisualizer), typeof(VisualizerObjectSource), Target = typeof(DataSet), Description = "AlriZa Dataset Visualizer")]
[assembly: DebuggerVisualizer(typeof(DatasetVisualizer), typeof(VisualizerObjectSource), Target = typeof(DataTable), Description = "AlriZa Dataset Visualizer")]

namespace AlriZa.DebugerVisualizer.Dataset.Engine {
    /// <summary>
    /// The debugger's entry point. It shows the copy of a DataSet or DataTable that the debugger
    /// hands over, and hands the edited copy back when the window closes with OK.
    /// </summary>
    public class DatasetVisualizer : DialogDebuggerVisualizer {
        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider) {
            object data = objectProvider.GetObject();
            DataTable table = data as DataTable;
            DataSet dataset = table == null ? (DataSet)data : table.DataSet;
            if(dataset == null) {
                // A table that arrives without its data set is shown in a data set of its own.
                dataset = new DataSet();
                dataset.Tables.Add(table);
            }
            using(DatasetVisualizerFrm frm = new DatasetVisualizerFrm(objectProvider.IsObjectReplaceable)) {
                frm.Table = table;
                frm.Dataset = dataset;
                if(windowService.ShowDialog(frm) == DialogResult.OK && objectProvider.IsObjectReplaceable) {
                    objectProvider.ReplaceObject(data);
                }
            }
        }
    }
}
