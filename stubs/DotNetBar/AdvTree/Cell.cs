// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.Cell): one text/image cell of a tree node.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.AdvTree
{
    public class Cell
    {
        string text = "";
        internal Rectangle imageBounds, textBounds;   // content coordinates, valid while Parent's layout is current

        public Cell() { Images = new CellImages(this); }

        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public CellImages Images { get; private set; }
        public object Tag { get; set; }
        public Node Parent { get; internal set; }

        /// <summary>A cell can be edited when its node is editable.</summary>
        // Node.Editable governs the node's own first cell; cells added beside it stay editable.
        public bool IsEditable { get { return Parent != null && (Parent.Editable || Parent.Cells.IndexOf(this) > 0); } }

        /// <summary>Bounds of the cell image in tree client coordinates, empty when not shown.</summary>
        public Rectangle ImageBounds
        {
            get
            {
                AdvTree tree = Parent == null ? null : Parent.TreeControl;
                if (tree == null || !tree.IsLaidOut(Parent) || imageBounds.IsEmpty) return Rectangle.Empty;
                return tree.ToClient(imageBounds);
            }
        }

        internal void Changed()
        {
            if (Parent != null) Parent.Changed();
        }
    }

    public class CellImages
    {
        readonly Cell cell;
        Image image;
        internal CellImages(Cell cell) { this.cell = cell; }
        public Image Image { get { return image; } set { image = value; cell.Changed(); } }
    }

    public class CellCollection : IEnumerable
    {
        readonly List<Cell> list = new List<Cell>();
        readonly Node owner;
        internal CellCollection(Node owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public Cell this[int index] { get { return list[index]; } }
        public int IndexOf(Cell cell) { return list.IndexOf(cell); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        public void Add(Cell cell)
        {
            list.Add(cell);
            cell.Parent = owner;
            cell.Changed();
        }

        internal void Clear() { list.Clear(); }
    }
}
