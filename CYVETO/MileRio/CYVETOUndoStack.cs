/*
 * Keeps a bounded history of snapshots of T for undo and redo. Each pushed value is copied into a
 * fresh object made by the factory delegate, so later edits to the caller's object do not change
 * stored entries. topIndex marks the current snapshot: Undo and Redo only move it, and the next
 * Push drops everything above it. Pushes in a row that carry the same non-null id overwrite the
 * top entry instead of adding one, so a run of edits to one field becomes a single step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace CYVETO.MileRio
{
    public class CYVETOUndoStack<T> : ISSWUndoStack<T>
    {
        public delegate T ObjectFactoryDelegate();
        private List<T> stack;
        /// <summary>
        /// -1 means empty; otherwise it is the index of the current snapshot.
        /// </summary>
        int topIndex = -1;
        /// <summary>
        /// Plain Push, Undo, Redo and Clear reset this to null, so the next keyed push always adds
        /// a new entry.
        /// </summary>
        string lastId = null;
        int capacity;
        bool pushEnabled = true;
        ObjectFactoryDelegate objectFactoryMethod;

        public CYVETOUndoStack(int capacity, ObjectFactoryDelegate objectFactoryMethod)
        {
            stack = new List<T>(capacity);
            this.capacity = capacity;
            this.objectFactoryMethod = objectFactoryMethod;
        }

        public void Clear()
        {
            lastId = null;
            stack.Clear();
            topIndex = -1;
        }

        public void Push(string id, T value)
        {
            if (pushEnabled)
            {
                // Example: Push("a",x) then Push("a",y) stores a copy of x and then overwrites it
                // with a copy of y; a later Push("b",z) adds a new entry.
                if ((lastId == null) || (id == null) || (lastId != id) || (stack.Count < 1))
                    Push(value);
                else
                    replaceTop(value);
                lastId = id;
            }
        }

        public bool PushEnabled
        {
            get { return pushEnabled; }
            set { pushEnabled = value; }
        }

        private void replaceTop(T value)
        {
            if (PushEnabled)
            {
                T stored_value = getValueCopy(value);
                stack[stack.Count - 1] = stored_value;
            }
        }

        public void Push(T value)
        {
            if (PushEnabled)
            {
                lastId = null;
                //Na zaver smaz obsah navic
                while (stack.Count - 1 > topIndex) stack.RemoveAt(stack.Count - 1);
                //Vyhaz nejstarsi mimo potrebu
                if ((stack.Count - 2 > capacity) && (capacity > 0)) stack.RemoveAt(0);
                //Uloz a Zvetsi
                T stored_value = getValueCopy(value);
                stack.Add(stored_value);
                topIndex = stack.Count - 1;
                // Asks WPF to re-evaluate CanExecute on commands, so undo and redo controls
                // refresh.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        private T getValueCopy(T value)
        {
            T stored_value = objectFactoryMethod();
            PropertiesCopier.Copy<T>(value, stored_value);
            return stored_value;
        }

        public bool CanUndo
        {
            // Index 0 is the baseline state, so at least two snapshots must exist before undo is
            // possible.
            get { return topIndex > 0; }
        }

        public T Undo()
        {
            if (!CanUndo) throw new System.Exception("Nelze Undo, zásobník je prázdný.");
            // Decrements first and then returns the now-current snapshot, which is the state
            // before the latest one.
            T _back = stack[topIndex = topIndex - 1];
            lastId = null;
            CommandManager.InvalidateRequerySuggested();
            return _back;
        }

        public bool CanRedo
        {
            get { return topIndex < stack.Count - 1; }
        }

        public T Redo()
        {
            if (!CanRedo) throw new System.Exception("Nelze Redo, když ukazatel zásobníku ukazuje na vrchol.");
            topIndex++;
            lastId = null;
            CommandManager.InvalidateRequerySuggested();
            return stack[topIndex];
        }
    }
}
