namespace Norletec
{
    using System.Collections.Generic;

    /// <summary>
    /// A value with the text shown for it.
    /// </summary>
    public class ValueDisplayPair<TValue, TDisplay>
    {
        /// <summary />
        public ValueDisplayPair(TValue value, TDisplay display)
        {
            Value = value;
            Display = display;
        }

        /// <summary />
        public TValue Value { get; private set; }

        /// <summary />
        public TDisplay Display { get; private set; }
    }

    /// <summary>
    /// List of values with the texts shown for them, in the order added.
    /// </summary>
    public class ValueDisplayList<TValue, TDisplay> : List<ValueDisplayPair<TValue, TDisplay>>
    {
        /// <summary />
        public void Add(TValue value, TDisplay display)
        {
            Add(new ValueDisplayPair<TValue, TDisplay>(value, display));
        }
    }
}
