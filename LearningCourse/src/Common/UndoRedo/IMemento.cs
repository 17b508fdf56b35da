namespace Common.UndoRedo
{
    /// <summary>
    /// One step that can be taken back. Restore takes it back on the target and returns the
    /// memento that does the step again.
    /// </summary>
    public interface IMemento<T>
    {
        IMemento<T> Restore(T target);
    }
}
