// Stand-in for the DevExpress.XtraTreeList namespaces (outside code that no registry here serves):
// a DataGridView that shows a tree of nodes, one row a node, the first column indented by level.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
  public class TreeListOptionsView
  {
    public bool AutoWidth { get; set; } = true;
    public bool ShowIndicator { get; set; } = true;
  }

  public class GetNodeDisplayValueEventArgs : EventArgs
  {
    public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value)
    {
      Node = node;
      Column = column;
      Value = value;
    }

    public TreeListNode Node { get; }
    public TreeListColumn Column { get; }
    public object Value { get; set; }
  }

  public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

  public class CustomDrawNodeCellEventArgs : EventArgs
  {
    public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance)
    {
      Node = node;
      Column = column;
      Appearance = appearance;
    }

    public TreeListNode Node { get; }
    public TreeListColumn Column { get; }
    public AppearanceObject Appearance { get; }
  }

  public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

  public class TreeListHitInfo
  {
    public TreeListNode Node { get; set; }
    public TreeListColumn Column { get; set; }
  }

  public class TreeList : DataGridView
  {
    readonly List<TreeListNode> shown = new List<TreeListNode>();
    TreeListNode focusedNode;
    int nextId;

    public TreeList()
    {
      AllowUserToAddRows = false;
      AllowUserToDeleteRows = false;
      ReadOnly = true;
      SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      MultiSelect = false;
      Nodes = new TreeListNodes();
    }

    public new List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
    public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
    public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
    public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
    public TreeListNodes Nodes { get; }

    public new BorderStyles BorderStyle {
      get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
      set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
    }

    public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
    public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

    // The focused node is kept apart from the grid's current cell, which the grid resets when its
    // window is created.
    public TreeListNode FocusedNode {
      get { return focusedNode; }
      set {
        focusedNode = value;
        int index = shown.IndexOf(value);
        if (index < 0) {
          CurrentCell = null;
          ClearSelection();
        } else {
          CurrentCell = Rows[index].Cells[0];
        }
      }
    }

    // parentId -1 appends a root node; new nodes start collapsed.
    public TreeListNode AppendNode(object nodeData, int parentId)
    {
      // The cast means node data other than an object array throws here, whereas DevExpress
      // AppendNode also accepts a DataRow.
      var node = new TreeListNode(nextId++, (object[])nodeData);
      TreeListNode parent = FindNode(Nodes, parentId);
      node.Level = parent == null ? 0 : parent.Level + 1;
      (parent == null ? Nodes : parent.Nodes).Add(node);
      ShowNodes();
      return node;
    }

    public void ClearNodes()
    {
      Nodes.Clear();
      ShowNodes();
    }

    public void ExpandAll()
    {
      SetExpanded(Nodes);
      ShowNodes();
    }

    /// <summary>
    /// Only a hit on a cell fills Node and Column; the DevExpress hit info also tells which part of
    /// the tree list was hit, which this stub does not report.
    /// </summary>
    public TreeListHitInfo CalcHitInfo(Point point)
    {
      HitTestInfo test = HitTest(point.X, point.Y);
      var info = new TreeListHitInfo();
      if (test.Type == DataGridViewHitTestType.Cell) {
        info.Node = shown[test.RowIndex];
        info.Column = (TreeListColumn)base.Columns[test.ColumnIndex].Tag;
      }
      return info;
    }

    static TreeListNode FindNode(TreeListNodes nodes, int id)
    {
      foreach (TreeListNode node in nodes) {
        if (node.Id == id) return node;
        TreeListNode found = FindNode(node.Nodes, id);
        if (found != null) return found;
      }
      return null;
    }

    static void SetExpanded(TreeListNodes nodes)
    {
      foreach (TreeListNode node in nodes) {
        node.Expanded = true;
        SetExpanded(node.Nodes);
      }
    }

    void AddShown(TreeListNodes nodes)
    {
      foreach (TreeListNode node in nodes) {
        shown.Add(node);
        if (node.Expanded) AddShown(node.Nodes);
      }
    }

    // The grid gets a column for each visible tree column and a row for each node shown.
    void ShowNodes()
    {
      TreeListNode focused = FocusedNode;
      if (base.Columns.Count == 0) {
        foreach (TreeListColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex)) {
          var gridColumn = new DataGridViewTextBoxColumn { HeaderText = column.Caption, Name = column.FieldName, Width = column.Width, Tag = column };
          // Only Far alignment is kept: Center and the rest show left-aligned here, unlike
          // DevExpress, which centres a Center column.
          gridColumn.DefaultCellStyle.Alignment = column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
          base.Columns.Add(gridColumn);
        }
        RowHeadersVisible = OptionsView.ShowIndicator;
        AutoSizeColumnsMode = OptionsView.AutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
      }
      shown.Clear();
      AddShown(Nodes);
      Rows.Clear();
      if (shown.Count > 0) Rows.Add(shown.Count);
      FocusedNode = focused;
    }

    // Refresh only invalidates: the cells are read when the grid paints, after the change that
    // asked for the refresh has finished.
    public override void Refresh()
    {
      Invalidate();
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      FocusedNode = focusedNode;
    }

    protected override void OnBindingContextChanged(EventArgs e)
    {
      base.OnBindingContextChanged(e);
      FocusedNode = focusedNode;
    }

    protected override void OnCurrentCellChanged(EventArgs e)
    {
      base.OnCurrentCellChanged(e);
      if (Focused && CurrentCellAddress.Y >= 0) focusedNode = shown[CurrentCellAddress.Y];
    }

    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
    {
      base.OnCellFormatting(e);
      if (e.RowIndex < 0 || e.RowIndex >= shown.Count) return;
      TreeListNode node = shown[e.RowIndex];
      var column = (TreeListColumn)base.Columns[e.ColumnIndex].Tag;
      int index = Columns.IndexOf(column);
      var value = new GetNodeDisplayValueEventArgs(node, column, index < node.Values.Length ? node.Values[index] : null);
      GetNodeDisplayValue?.Invoke(this, value);
      e.Value = column.ColumnEdit == null ? Convert.ToString(value.Value) : column.ColumnEdit.GetDisplayText(value.Value);
      e.FormattingApplied = true;
      if (e.ColumnIndex == 0) e.CellStyle.Padding = new Padding(node.Level * 16, 0, 0, 0);
      // CustomDrawNodeCell is raised while formatting, with a new appearance per cell that can
      // only restyle it; in DevExpress it comes during painting and also lets the handler draw the
      // cell itself.
      var draw = new CustomDrawNodeCellEventArgs(node, column, new AppearanceObject());
      CustomDrawNodeCell?.Invoke(this, draw);
      draw.Appearance.ApplyTo(e.CellStyle);
    }
  }
}

namespace DevExpress.XtraTreeList.Columns
{
  public class TreeListColumn
  {
    public string Caption { get; set; }
    public string FieldName { get; set; }
    public string Name { get; set; }
    public bool Visible { get; set; }
    public int VisibleIndex { get; set; }
    public int Width { get; set; } = 75;
    public RepositoryItem ColumnEdit { get; set; }
    public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
  }
}

namespace DevExpress.XtraTreeList.Nodes
{
  public class TreeListNode
  {
    internal TreeListNode(int id, object[] values)
    {
      Id = id;
      Values = values;
    }

    public int Id { get; }
    public object Tag { get; set; }
    public TreeListNodes Nodes { get; } = new TreeListNodes();
    internal object[] Values;
    internal int Level;
    internal bool Expanded;
  }

  public class TreeListNodes : List<TreeListNode>
  {
    public TreeListNode FirstNode {
      get { return Count > 0 ? this[0] : null; }
    }
  }
}
