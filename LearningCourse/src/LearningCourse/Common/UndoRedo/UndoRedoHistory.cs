namespace LearningCourse.Common.UndoRedo
{
    using System.Collections.Generic;
    using global::Common.UndoRedo;

    /// <summary>
    /// Undo and redo stacks of mementos for one subject. Undo restores the last step and keeps
    /// what Restore returns for redo, and the other way round. A new step clears redo. Steps done
    /// between BeginCompoundDo and EndCompoundDo are undone and redone as one.
    /// </summary>
    public class UndoRedoHistory<T>
    {
        private readonly T subject;
        private readonly Stack<IMemento<T>> undoStack = new Stack<IMemento<T>>();
        private readonly Stack<IMemento<T>> redoStack = new Stack<IMemento<T>>();
        private CompoundMemento compound;

        public UndoRedoHistory(T subject)
        {
            this.subject = subject;
        }

        public bool CanUndo
        {
            get { return undoStack.Count > 0; }
        }

        public bool CanRedo
        {
            get { return redoStack.Count > 0; }
        }

        public void Do(IMemento<T> memento)
        {
            if (compound != null)
                compound.Add(memento);
            else
                undoStack.Push(memento);
            redoStack.Clear();
        }

        public void BeginCompoundDo()
        {
            compound = new CompoundMemento();
        }

        /// <summary>An empty compound step leaves no entry.</summary>
        public void EndCompoundDo()
        {
            CompoundMemento done = compound;
            compound = null;
            if (done != null && done.Count > 0)
                undoStack.Push(done);
        }

        public void Undo()
        {
            redoStack.Push(undoStack.Pop().Restore(subject));
        }

        public void Redo()
        {
            undoStack.Push(redoStack.Pop().Restore(subject));
        }

        public void Clear()
        {
            undoStack.Clear();
            redoStack.Clear();
            compound = null;
        }

        /// <summary>
        /// Restores its steps last first; the returned mementos, in that order, form the inverse
        /// compound step.
        /// </summary>
        private class CompoundMemento : List<IMemento<T>>, IMemento<T>
        {
            public IMemento<T> Restore(T target)
            {
                CompoundMemento inverse = new CompoundMemento();
                for (int i = Count - 1; i >= 0; i--)
                    inverse.Add(this[i].Restore(target));
                return inverse;
            }
        }
    }
}
