/*
 * Records an inserted node's parent and index so that undo can remove it. Restore takes a removal
 * memento of the node at that spot, deletes its pages, detaches it, and returns the memento so
 * redo can reinsert it.
 */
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
        public InsertedNodeMemento(Node node)
        {
            _parentNode = node.Parent;
            _index = node.Index;
        }

        public override IMemento<Node> Restore(Node nodeParam)
        {
            // The memento is created while the node is still attached under its parent.
            IMemento<Node> memento = new NodeRemovalMemento(_parentNode.Nodes[_index]);
            PageTreeOperations.DeleteAllPages(_parentNode.Nodes[_index]);
            _parentNode.Nodes.RemoveAt(_index);
            return memento;
        }

    }
}
