// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.Node): a tree node with cells and child nodes.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.AdvTree
{
    public class Node : Component
    {
        internal NodeCollection owner;      // the collection holding the node; null while detached
        internal Rectangle Bounds { get; set; }   // row area of the cells, content coordinates
        internal int layoutStamp;
        bool expanded, visible = true;

        public Node()
        {
            Cells = new CellCollection(this);
            Cells.Add(new Cell());
            Nodes = new NodeCollection(this, null);
            Editable = true;
            DragDropEnabled = true;
        }

        public CellCollection Cells { get; private set; }
        public NodeCollection Nodes { get; private set; }
        public object Tag { get; set; }
        public string Name { get; set; }
        public bool Editable { get; set; }
        public bool DragDropEnabled { get; set; }
        public string Text { get { return Cells[0].Text; } set { Cells[0].Text = value; } }
        public Image Image { get { return Cells[0].Images.Image; } set { Cells[0].Images.Image = value; } }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        /// <summary>The parent node; null for detached nodes and for the tree's root-level nodes.</summary>
        public Node Parent { get { return owner == null ? null : owner.ParentNode; } }

        /// <summary>Position in the parent's (or the tree's) Nodes; -1 when detached.</summary>
        public int Index { get { return owner == null ? -1 : owner.IndexOf(this); } }

        /// <summary>The tree the node is attached to, at any depth; null for detached nodes.</summary>
        internal AdvTree TreeControl
        {
            get
            {
                Node n = this;
                while (n.Parent != null) n = n.Parent;
                return n.owner == null ? null : n.owner.Tree;
            }
        }

        internal void Changed()
        {
            AdvTree tree = TreeControl;
            if (tree != null) tree.Relayout();
        }

        public void Remove()
        {
            if (owner != null) owner.Remove(this);
        }

        /// <summary>Starts an in-place edit of the cell; AfterCellEdit is raised when it is committed.</summary>
        public void BeginEdit(int cellIndex)
        {
            AdvTree tree = TreeControl;
            if (tree != null) tree.BeginCellEdit(Cells[cellIndex]);
        }

        /// <summary>Detached recursive copy: cells become new Cell objects; tags are shared by reference.</summary>
        public Node DeepCopy()
        {
            Node copy = new Node();
            copy.Cells.Clear();
            foreach (Cell c in Cells)
            {
                Cell cc = new Cell();
                cc.Text = c.Text;
                cc.Images.Image = c.Images.Image;
                cc.Tag = c.Tag;
                copy.Cells.Add(cc);
            }
            copy.Name = Name;
            copy.Tag = Tag;
            copy.Editable = Editable;
            copy.Expanded = Expanded;
            copy.Visible = Visible;
            copy.DragDropEnabled = DragDropEnabled;
            foreach (Node child in Nodes) copy.Nodes.Add(child.DeepCopy());
            return copy;
        }
    }

    /// <summary>
    /// Child nodes of a node or root nodes of a tree. Inserting an attached node moves it: it is placed here first,
    /// then taken out of its old collection (AfterNodeRemove), then AfterNodeInsert is raised. Handlers may change
    /// the tree again; no live list is iterated while events are raised.
    /// </summary>
    public class NodeCollection : IEnumerable
    {
        readonly List<Node> list = new List<Node>();
        readonly AdvTree tree;
        internal readonly Node ParentNode;

        internal NodeCollection(Node parentNode, AdvTree tree) { ParentNode = parentNode; this.tree = tree; }

        internal AdvTree Tree { get { return ParentNode != null ? ParentNode.TreeControl : tree; } }

        public int Count { get { return list.Count; } }
        public Node this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        internal int IndexOf(Node node) { return list.IndexOf(node); }

        public void Add(Node node) { Insert(list.Count, node); }

        public void AddRange(Node[] nodes)
        {
            foreach (Node n in nodes) Add(n);
        }

        public void Insert(int index, Node node)
        {
            NodeCollection old = node.owner;
            AdvTree oldTree = old == null ? null : old.Tree;
            list.Insert(index, node);
            if (old != null)
            {
                int i = old.list.IndexOf(node);
                if (old == this && i == index) i = list.IndexOf(node, index + 1);
                old.Detach(i, true);
                if (node.owner != null || !list.Contains(node)) return;   // a handler took the node elsewhere
            }
            node.owner = this;
            AdvTree newTree = Tree;
            if (oldTree != null && oldTree != newTree) oldTree.NodeLeft();
            if (newTree != null) newTree.NodeInserted(node);
        }

        public void Remove(Node node)
        {
            int i = list.IndexOf(node);
            if (i >= 0) Detach(i, false);
        }

        public void RemoveAt(int index) { Detach(index, false); }

        public void Clear()
        {
            AdvTree t = Tree;
            Node[] old = list.ToArray();
            list.Clear();
            foreach (Node n in old) n.owner = null;
            if (t == null) return;
            t.NodeLeft();
            foreach (Node n in old) t.NodeRemoved(n);
        }

        void Detach(int index, bool moving)
        {
            Node n = list[index];
            AdvTree t = Tree;
            list.RemoveAt(index);
            n.owner = null;
            if (t == null) return;
            if (!moving) t.NodeLeft();
            t.NodeRemoved(n);
        }
    }
}
