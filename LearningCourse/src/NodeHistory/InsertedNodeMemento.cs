namespace NodeHistory {
using System;
using DevComponents.AdvTree;
using NodeUndo;
using NodeMementos;
using PageTree;
using Common.UndoRedo;
    class InsertedNodeMemento : NodeMemento
    {
        Node _parentNode;
        int _index;
        public InsertedNodeMemento(Node n)
        {
            _parentNode = n.Parent;
            _index = n.Index;
        }

        public override IMemento<Node> Restore(Node nodeParam)
        {
            Node n = _parentNode;
            IMemento<Node> memento = new NodeRemovalMemento(n.Nodes[_index]);
            PageTreeOperations.DeleteAllPages(n.Nodes[_index]);
            n.Nodes.RemoveAt(_index);
            return memento;
        }

    }
}
