namespace NodeUndo {
using DevComponents.AdvTree;
using NodeHistory;
using NodeMementos;
using PageTree;
using Common.UndoRedo;
    /// <summary>
    /// Taken before a page node leaves its place (cut, move, drag). Pages always sit under the
    /// course node or another page, so the saved parent is never null.
    /// </summary>
    class NodeRemovalMemento : NodeMemento
    {
        Node _node;
        Node _parentNode;
        int _index;
        public NodeRemovalMemento(Node node)
        {
            _node = node;
            _parentNode = node.Parent;
            _index = node.Index;
        }

        /// <summary>
        /// Puts the node back at its saved parent and index and writes its pages' files again.
        /// </summary>
        public override IMemento<Node> Restore(Node nodeParam)
        {
            _parentNode.Nodes.Insert(_index, _node);
            PageTreeOperations.SaveAllPages(_node);
            return new InsertedNodeMemento(_node);
        }

    }
}
