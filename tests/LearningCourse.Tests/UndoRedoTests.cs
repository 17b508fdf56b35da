/*
 * Tests drive an UndoRedoHistory over a three-page course tree, record mementos around each tree
 * edit, and check the tree shape and the CanUndo/CanRedo flags after undo, redo and clear. xUnit
 * builds a new instance for each test, so every test starts from its own tree and history.
 */
using DevComponents.AdvTree;
using LearningCourse.Common.UndoRedo;
using NodeHistory;
using NodeUndo;
using Xunit;

namespace LearningCourse.Tests
{
    /// <summary>The course tree's history with the program's node mementos (pages without files).</summary>
    public class UndoRedoTests
    {
        readonly Node course = new Node();
        readonly Node a = new Node(), b = new Node(), c = new Node();
        readonly UndoRedoHistory<Node> history;

        public UndoRedoTests()
        {
            course.Nodes.Add(a);
            course.Nodes.Add(b);
            course.Nodes.Add(c);
            // The pages are added before the history is built, so each test starts with a, b and c
            // at indexes 0, 1 and 2.
            history = new UndoRedoHistory<Node>(course);
        }

        /// <summary>A move as btnBack_Click makes it: removal and insertion in one compound step.</summary>
        [Fact]
        public void CompoundStepUndoesAndRedoesAsOne()
        {
            history.BeginCompoundDo();
            history.Do(new NodeRemovalMemento(b));
            a.Nodes.Insert(a.Nodes.Count, b);
            // The insertion is recorded after the insert, the opposite order from the removal.
            history.Do(new InsertedNodeMemento(b));
            history.EndCompoundDo();

            history.Undo();
            Assert.Same(course, b.Parent);
            Assert.Equal(1, b.Index);
            Assert.Equal(0, a.Nodes.Count);
            Assert.False(history.CanUndo);

            history.Redo();
            Assert.Same(a, b.Parent);
            Assert.Equal(new[] { a, c }, new[] { course.Nodes[0], course.Nodes[1] });
            Assert.False(history.CanRedo);

            history.Undo();
            Assert.Same(course, b.Parent);
            Assert.Equal(1, b.Index);
        }

        /// <summary>A cut as cmdCut_Page_Executed makes it, then undo, redo and undo again.</summary>
        [Fact]
        public void RedoTakesBackTheUndo()
        {
            history.Do(new NodeRemovalMemento(b));
            // As in the compound test, the memento comes before the edit, while b still holds
            // index 1.
            b.Remove();

            history.Undo();
            Assert.Same(b, course.Nodes[1]);
            Assert.True(history.CanRedo);

            history.Redo();
            Assert.Null(b.Parent);
            Assert.Equal(2, course.Nodes.Count);

            history.Undo();
            Assert.Same(b, course.Nodes[1]);
        }

        [Fact]
        public void NewStepClearsRedo_ClearEmptiesBoth()
        {
            history.Do(new NodeRemovalMemento(c));
            c.Remove();
            history.Undo();
            Node d = new Node();
            course.Nodes.Insert(0, d);
            // A new step after an undo is expected to discard the pending redo of c's removal.
            history.Do(new InsertedNodeMemento(d));
            Assert.False(history.CanRedo);

            history.Undo();
            Assert.Null(d.Parent);
            Assert.True(history.CanRedo);
            // Only the redo side holds a step here, d's insertion, so this shows Clear emptying
            // it.
            history.Clear();
            Assert.False(history.CanUndo);
            Assert.False(history.CanRedo);
        }
    }
}
