/*
 * Base for tree node mementos whose Restore applies a saved state and returns another memento.
 */
namespace NodeMementos {
using DevComponents.AdvTree;
using Common.UndoRedo;
    abstract class NodeMemento : IMemento<Node>
    {
        public abstract IMemento<Node> Restore(Node node);
    }
}
