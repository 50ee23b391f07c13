// Stands in for the UnityScript runtime (UnityScript.Lang: Array, UnityBuiltins, UnityRuntimeServices) that converted code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
    // UnityScript's dynamic array of objects.
    public class Array
    {
        private readonly List<object> items = new List<object>();

        public Array() { }

        public Array(params object[] items)
        {
            if (items != null) this.items.AddRange(items);
        }

        public int Count => items.Count;

        public int length => items.Count;

        public object this[int index]
        {
            get => items[index];
            set => items[index] = value;
        }

        public void Push(object value) => items.Add(value);

        // Removes and returns the last element (null when empty).
        public object Pop()
        {
            if (items.Count == 0) return null;
            object last = items[items.Count - 1];
            items.RemoveAt(items.Count - 1);
            return last;
        }

        public void Clear() => items.Clear();

        public void RemoveAt(int index) => items.RemoveAt(index);

        public override string ToString()
        {
            var parts = new string[items.Count];
            for (int i = 0; i < items.Count; i++) parts[i] = items[i]?.ToString() ?? "";
            return string.Join(",", parts);
        }
    }

    public static class UnityBuiltins
    {
        public static int parseInt(string value) => int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
    }

    public static class UnityRuntimeServices
    {
        // Enumerates a snapshot of any IEnumerable, so the loop body may change the collection (e.g. destroy children).
        public static IEnumerator GetEnumerator(object obj)
        {
            var list = new List<object>();
            if (obj is IEnumerable e)
                foreach (object o in e) list.Add(o);
            return list.GetEnumerator();
        }

        public static void Update(IEnumerator e, object newValue) { }
    }
}
