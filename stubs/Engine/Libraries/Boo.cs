// Stands in for the Boo runtime (Boo.Lang generators, Boo.Lang.Runtime.RuntimeServices) that UnityScript-converted code calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
    public abstract class GenericGenerator<T> : IEnumerable<T>
    {
        public abstract IEnumerator<T> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
    {
        protected T _current;
        protected int _state;

        public T Current => _current;

        object IEnumerator.Current => _current;

        public abstract bool MoveNext();

        public void Reset() => throw new NotSupportedException();

        public virtual void Dispose() { }

        protected bool Yield(int state, T value)
        {
            _state = state;
            _current = value;
            return true;
        }

        protected bool YieldDefault(int state)
        {
            _state = state;
            _current = default(T);
            return false;
        }
    }
}

namespace Boo.Lang.Runtime
{
    public class RuntimeServices
    {
        // The app compares strings only.
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);

        // A value passes as is when it already has the type (the app coerces Transforms to Transform).
        public static object Coerce(object value, Type toType) =>
            value == null || toType.IsInstanceOfType(value) ? value : throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
    }
}
