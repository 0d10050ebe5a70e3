namespace BRITEVEX.GOTK.GUI.Utilities
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A bounded LIFO stack.
    /// </summary>
    /// <typeparam name="T">The type of item in the stack.</typeparam>
    internal sealed class BoundedStack<T> : IEnumerable<T>
    {
        #region Fields

        /// <summary>
        /// The maximum number of items that can be held in the stack.
        /// </summary>
        private readonly int m_limit;

        /// <summary>
        /// The underlying items in the stack.
        /// </summary>
        private IList<T> m_list;

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new bounded stack.
        /// </summary>
        /// <param name="limit">The limit on the number of items that can be held.</param>
        public BoundedStack(int limit)
        {
            m_limit = limit;
            m_list = new List<T>(m_limit);
        }

        /// <summary>
        /// Pushes an item onto the stack.
        /// </summary>
        /// <param name="item">The item to push onto the stack.</param>
        public void Push(T item)
        {
            // At the limit the oldest item at the bottom is dropped, so pushing never fails and
            // the stack keeps the most recent m_limit items.
            if (m_list.Count == m_limit)
            {
                m_list.RemoveAt(0);
            }

            m_list.Add(item);
        }

        /// <summary>
        /// Peeks at the head of the stack.
        /// </summary>
        /// <returns>
        /// The item at the head of the stack.
        /// </returns>
        public T Peek()
        {
            // The top is the last list element; on an empty stack the index is -1 and the list
            // access throws.
            return m_list[m_list.Count - 1];
        }

        /// <summary>
        /// Pops the item at the top of the stack.
        /// </summary>
        /// <returns>
        /// The item at the top of the stack.
        /// </returns>
        public T Pop()
        {
            // Pop on an empty stack throws through Peek.
            T result = Peek();
            m_list.RemoveAt(m_list.Count - 1);

            return result;
        }

        /// <summary>
        /// Clears the stack.
        /// </summary>
        public void Clear()
        {
            // A new list replaces the old one instead of emptying it, so an enumerator taken
            // before Clear keeps walking the old items.
            m_list = new List<T>(m_limit);
        }

        /// <summary>
        /// Gets an enumerator over the items of the stack, from top to bottom.
        /// </summary>
        /// <returns>
        /// An enumerator over the items of the stack.
        /// </returns>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            // Reverse yields top first, matching pop order.
            return m_list.Reverse().GetEnumerator();
        }

        /// <summary>
        /// Gets an enumerator over the items of the stack, from top to bottom.
        /// </summary>
        /// <returns>
        /// An enumerator over the items of the stack.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_list.Reverse().GetEnumerator();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the count of the number of items in the stack.
        /// </summary>
        public int Count
        {
            get
            {
                return m_list.Count;
            }
        }

        #endregion
    }
}
