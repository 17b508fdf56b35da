// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree): event arguments, delegates, enums and designer helpers of the tree.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.AdvTree
{
    /// <summary>
    /// Only Code exists in this stub, while DotNetBar's eTreeAction also has members such as Mouse
    /// and Keyboard that tell how an action was started.
    /// </summary>
    public enum eTreeAction { Code }

    public enum eExpandButtonType { Triangle }

    public class AdvTreeNodeEventArgs : EventArgs
    {
        /// <summary>
        /// The action argument is dropped, so these arguments carry only the node, whereas the
        /// DotNetBar class also exposes it as Action.
        /// </summary>
        public AdvTreeNodeEventArgs(eTreeAction action, Node node) { Node = node; }
        public Node Node { get; private set; }
    }

    public class AdvTreeNodeCancelEventArgs : AdvTreeNodeEventArgs
    {
        public AdvTreeNodeCancelEventArgs(eTreeAction action, Node node) : base(action, node) { }
        public bool Cancel { get; set; }
    }

    public class TreeNodeCollectionEventArgs : EventArgs
    {
        public TreeNodeCollectionEventArgs(Node node) { Node = node; }
        public Node Node { get; private set; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, string newText) { Cell = cell; NewText = newText; }
        public Cell Cell { get; private set; }
        public string NewText { get; private set; }
    }

    public class TreeDragDropEventArgs : EventArgs
    {
        public TreeDragDropEventArgs(Node node) { Node = node; }
        public Node Node { get; private set; }
    }

    public class TreeDragFeedbackEventArgs : EventArgs
    {
        public TreeDragFeedbackEventArgs(Node dragNode) { DragNode = dragNode; AllowDrop = true; }
        public Node DragNode { get; private set; }
        public bool AllowDrop { get; set; }
    }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);
    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
    public delegate void TreeNodeCollectionEventHandler(object sender, TreeNodeCollectionEventArgs e);
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
    public delegate void TreeDragDropEventHandler(object sender, TreeDragDropEventArgs e);
    public delegate void TreeDragFeedbackEventHander(object sender, TreeDragFeedbackEventArgs e);

    /// <summary>Column of the tree; set by designer code only.</summary>
    public class ColumnHeader : Component
    {
        public ColumnHeader() { Width = new ColumnWidth(); }
        public string Name { get; set; }
        public string Text { get; set; }
        public ColumnWidth Width { get; private set; }
    }

    public class ColumnWidth
    {
        public int Relative { get; set; }
    }

    /// <summary>Lines between nodes; set by designer code only (the stand-in draws none).</summary>
    public class NodeConnector : Component
    {
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
    }
}
