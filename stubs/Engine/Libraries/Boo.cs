// Stands in for the Boo runtime (Boo.Lang generators, Boo.Lang.Runtime.RuntimeServices) that UnityScript-converted code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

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
        public static string op_Addition(string lhs, string rhs) => string.Concat(lhs, rhs);

        public static string op_Addition(string lhs, object rhs) => string.Concat(lhs, rhs);

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (ReferenceEquals(lhs, rhs)) return true;
            if (lhs == null || rhs == null) return false;
            if (IsNumber(lhs) && IsNumber(rhs))
                return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
            return lhs.Equals(rhs);
        }

        // Converts a value to the given type: as is, through a user-defined conversion, or through IConvertible.
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            foreach (var t in new[] { value.GetType(), toType })
                foreach (var m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == toType
                        && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
                        return m.Invoke(null, new[] { value });
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType))
                return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
            throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
        }

        private static bool IsNumber(object o) =>
            o is sbyte || o is byte || o is short || o is ushort || o is int || o is uint
            || o is long || o is ulong || o is float || o is double || o is decimal;
    }
}
