/*
 * Nested helper types for CacheUtilities: a node handler that pushes an integer constant, a
 * comparer that orders key/value pairs by value with a key tiebreak, a handler/callback pair, a
 * hashable method key, and small field-only holders and delegates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

internal sealed partial class CacheUtilities
{
    /// <summary>
    /// Ignores the node's contents and pushes a fresh IntValue holding 8 through Push.
    /// </summary>
    private void ProcessNode(ValueNode node)
    {
        IntValue constant = new IntValue();
        constant.SetValue(8);
        Push(constant);
    }

    /// <summary>
    /// Orders pairs by the supplied comparison on Value; when values tie, the larger Key comes
    /// first. Example: equal values with x.Key 1 and y.Key 2 give 2.CompareTo(1) = 1, so x sorts
    /// after y.
    /// </summary>
    private sealed class PairComparer<T0> : System.Collections.Generic.IComparer<System.Collections.Generic.KeyValuePair<int, T0>>
    {
        private readonly System.Comparison<T0> comparison;

        public int Compare(System.Collections.Generic.KeyValuePair<int, T0> x, System.Collections.Generic.KeyValuePair<int, T0> y)
        {
            int num = this.comparison(x.Value, y.Value);
            int result;
            if (num == 0)
            {
                result = y.Key.CompareTo(x.Key);
            }
            else
            {
                result = num;
            }
            return result;
        }

        public PairComparer(System.Comparison<T0> comparison)
        {
            this.comparison = comparison;
        }
    }

    private sealed class BindingPair
    {
        public CommandHandler Handler;

        public CacheUtilities.BlockCallback Invoker;

        public BindingPair(CommandHandler handler, CacheUtilities.BlockCallback invoker)
        {
            this.Handler = handler;
            this.Invoker = invoker;
        }
    }

    private partial struct MethodKey : IEquatable<CacheUtilities.MethodKey>
    {
        private MethodBase method;

        private bool flag;

        /// <summary>
        /// Equality and hashing both go through GetMethod() and faa() rather than the fields
        /// directly. Two keys match only when both results are equal, and the hash XORs their hash
        /// codes so that equal keys hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return GetMethod().GetHashCode() ^ faa().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj is CacheUtilities.MethodKey)
            {
                return Equals((CacheUtilities.MethodKey)obj);
            }
            return false;
        }

        public bool Equals(CacheUtilities.MethodKey other)
        {
            if (GetMethod() != other.GetMethod())
            {
                return false;
            }
            return faa() == other.faa();
        }
    }

    private struct ToggleState
    {
        public bool Enabled;
    }

    private sealed class Slot
    {
        private uint id;

        private object value;
    }

    private delegate object ObjectInvoker(object target, object[] args);

    private delegate void BlockCallback(ValueNode node);

    private sealed class TypeEntry
    {
        private string name;

        private System.Type type;
    }
}
