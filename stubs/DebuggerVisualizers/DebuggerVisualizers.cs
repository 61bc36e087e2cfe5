// Stand-in for the debugger visualizer API (Microsoft.VisualStudio.DebuggerVisualizers), which no
// registry here serves: the types a visualizer is written against, and a development host that
// plays the debugger's part.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
  public interface IDialogVisualizerService
  {
    DialogResult ShowDialog(Form form);
  }

  public interface IVisualizerObjectProvider
  {
    bool IsObjectReplaceable { get; }
    object GetObject();
    void ReplaceObject(object newObject);
  }

  public abstract class DialogDebuggerVisualizer
  {
    protected abstract void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider);

    internal void ShowFrom(VisualizerDevelopmentHost host)
    {
      Show(host, host);
    }
  }

  // Moves the object between the debugged program and the visualizer by binary serialization.
  public class VisualizerObjectSource
  {
    public virtual void GetData(object target, Stream outgoingData)
    {
      new BinaryFormatter().Serialize(outgoingData, target);
    }

    public virtual object CreateReplacementObject(object target, Stream incomingData)
    {
      return new BinaryFormatter().Deserialize(incomingData);
    }
  }

  // Hands the visualizer a serialized copy of the target, shows its dialog, and keeps the object
  // that the visualizer hands back.
  public class VisualizerDevelopmentHost : IDialogVisualizerService, IVisualizerObjectProvider
  {
    readonly object target;
    readonly Type visualizer;
    readonly VisualizerObjectSource source;

    public VisualizerDevelopmentHost(object objectToVisualize, Type visualizer, Type visualizerObjectSource, bool replaceable = true)
    {
      target = objectToVisualize;
      this.visualizer = visualizer;
      source = (VisualizerObjectSource)Activator.CreateInstance(visualizerObjectSource);
      IsObjectReplaceable = replaceable;
    }

    public bool IsObjectReplaceable { get; }
    public bool IsObjectReplaced { get; private set; }
    public object ReplacedObject { get; private set; }

    public void ShowVisualizer()
    {
      ((DialogDebuggerVisualizer)Activator.CreateInstance(visualizer)).ShowFrom(this);
    }

    public DialogResult ShowDialog(Form form)
    {
      return form.ShowDialog();
    }

    public object GetObject()
    {
      using (var stream = new MemoryStream()) {
        source.GetData(target, stream);
        stream.Position = 0;
        return new BinaryFormatter().Deserialize(stream);
      }
    }

    public void ReplaceObject(object newObject)
    {
      if (!IsObjectReplaceable) throw new InvalidOperationException("The object cannot be replaced.");
      using (var stream = new MemoryStream()) {
        new BinaryFormatter().Serialize(stream, newObject);
        stream.Position = 0;
        ReplacedObject = source.CreateReplacementObject(target, stream);
        IsObjectReplaced = true;
      }
    }
  }
}
