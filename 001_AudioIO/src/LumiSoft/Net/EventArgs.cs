/*
 * Carries one typed event value, set once by the constructor and read through Value.
 */
using System;

namespace LumiSoft.Net
{
    public class EventArgs<T> : EventArgs
    {
        private T m_pValue = default(T);

        public EventArgs(T value)
        {
            m_pValue = value;
        }

        public T Value
        {
            get { return m_pValue; }
        }
    }
}
