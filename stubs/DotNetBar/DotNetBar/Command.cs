// Stand-in for DevComponents DotNetBar: Command and ICommandSource (the command model of items and check boxes).
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    /// <summary>An item or control that executes a Command, passing itself as the sender.</summary>
    public interface ICommandSource
    {
        object CommandParameter { get; set; }
    }

    /// <summary>What a Command pushes its Enabled and Text to.</summary>
    internal interface ICommandBound
    {
        void ApplyCommandEnabled(bool enabled);
        void ApplyCommandText(string text);
    }

    public class Command : Component
    {
        readonly List<ICommandBound> bound = new List<ICommandBound>();
        bool enabled = true, enabledSet;
        string text;

        public Command() { }
        public Command(IContainer container) : this() { if (container != null) container.Add(this); }

        public event EventHandler Executed;

        /// <summary>Pushed to every bound item or control, also to ones bound later.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; enabledSet = true; foreach (ICommandBound b in bound.ToArray()) b.ApplyCommandEnabled(value); }
        }

        public string Text
        {
            get { return text; }
            set { text = value; foreach (ICommandBound b in bound.ToArray()) b.ApplyCommandText(value); }
        }

        /// <summary>Raises Executed with a null sender; Enabled is not checked.</summary>
        public void Execute() { Execute(null); }

        /// <summary>Raises Executed with the source as sender; Enabled is not checked.</summary>
        public void Execute(ICommandSource source)
        {
            EventHandler h = Executed;
            if (h != null) h(source, EventArgs.Empty);
        }

        internal void Attach(ICommandBound b)
        {
            if (!bound.Contains(b)) bound.Add(b);
            if (enabledSet) b.ApplyCommandEnabled(enabled);
            if (text != null) b.ApplyCommandText(text);
        }

        internal void Detach(ICommandBound b) { bound.Remove(b); }
    }
}
