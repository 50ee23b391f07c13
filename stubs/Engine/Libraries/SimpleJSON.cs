// Stands in for the SimpleJSON library (JSON.Parse and JSONNode), with only the members the app's scripts use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
    public static class JSON
    {
        // Lenient parser: unquoted tokens are strings, whitespace outside quotes is ignored, an empty
        // token adds nothing, literals (123, true, null) are kept as their text. Input without any
        // object or array gives a missing node.
        public static JSONNode Parse(string aJSON)
        {
            if (aJSON == null) aJSON = "";
            var stack = new Stack<JSONNode>();
            JSONNode ctx = null;
            var token = new StringBuilder();
            string tokenName = "";
            bool quoted = false;
            for (int i = 0; i < aJSON.Length; i++)
            {
                char c = aJSON[i];
                if (quoted && c != '"' && c != '\\') { token.Append(c); continue; }
                switch (c)
                {
                    case '{':
                    case '[':
                        var node = c == '{' ? JSONNode.NewObject() : JSONNode.NewArray();
                        if (ctx is not null) ctx.AddChild(tokenName.Trim(), node);
                        stack.Push(node);
                        ctx = node;
                        tokenName = "";
                        token.Clear();
                        break;
                    case '}':
                    case ']':
                        if (stack.Count == 0) throw new Exception("JSON Parse: Too many closing brackets");
                        stack.Pop();
                        if (token.Length > 0) ctx.AddChild(tokenName.Trim(), new JSONNode(token.ToString()));
                        tokenName = "";
                        token.Clear();
                        if (stack.Count > 0) ctx = stack.Peek();
                        break;
                    case ':':
                        tokenName = token.ToString();
                        token.Clear();
                        break;
                    case ',':
                        if (token.Length > 0 && ctx is not null) ctx.AddChild(tokenName.Trim(), new JSONNode(token.ToString()));
                        tokenName = "";
                        token.Clear();
                        break;
                    case '"':
                        quoted = !quoted;
                        break;
                    case '\\':
                        if (++i >= aJSON.Length) break;
                        char e = aJSON[i];
                        switch (e)
                        {
                            case 't': token.Append('\t'); break;
                            case 'r': token.Append('\r'); break;
                            case 'n': token.Append('\n'); break;
                            case 'b': token.Append('\b'); break;
                            case 'f': token.Append('\f'); break;
                            case 'u':
                                if (i + 4 < aJSON.Length && int.TryParse(aJSON.Substring(i + 1, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out int code))
                                {
                                    token.Append((char)code);
                                    i += 4;
                                }
                                else token.Append('u');
                                break;
                            default: token.Append(e); break;
                        }
                        break;
                    default:
                        if (!char.IsWhiteSpace(c)) token.Append(c);
                        break;
                }
            }
            if (quoted) throw new Exception("JSON Parse: Quotation marks seems to be messed up.");
            return ctx ?? JSONNode.Missing();
        }
    }

    // One class for every node kind: object, array, leaf (string text) and "missing" (a lookup that found nothing).
    public class JSONNode
    {
        private enum Kind { Leaf, Object, Array, Missing }

        private readonly Kind kind;
        private readonly string data;
        private readonly List<string> keys;
        private readonly Dictionary<string, JSONNode> dict;
        private readonly List<JSONNode> items;

        private JSONNode(Kind kind)
        {
            this.kind = kind;
            if (kind == Kind.Object) { keys = new List<string>(); dict = new Dictionary<string, JSONNode>(); }
            if (kind == Kind.Array) items = new List<JSONNode>();
        }

        internal JSONNode(string value) : this(Kind.Leaf) { data = value ?? ""; }

        internal static JSONNode NewObject() => new JSONNode(Kind.Object);
        internal static JSONNode NewArray() => new JSONNode(Kind.Array);
        internal static JSONNode Missing() => new JSONNode(Kind.Missing);

        // Array: appends. Object: adds or replaces under a non-empty key.
        internal void AddChild(string key, JSONNode child)
        {
            if (kind == Kind.Array) items.Add(child);
            else if (kind == Kind.Object && key != "")
            {
                if (!dict.ContainsKey(key)) keys.Add(key);
                dict[key] = child;
            }
        }

        /// <summary>
        /// This indexer can only read. A key that is not there gives a new missing node, and
        /// nothing can be assigned through it. SimpleJSON's indexers can also be set, and assigning
        /// to a missing key creates that key.
        /// </summary>
        public JSONNode this[string aKey]
        {
            get
            {
                if (kind == Kind.Object && aKey != null && dict.TryGetValue(aKey, out var n)) return n;
                return Missing();
            }
        }

        public JSONNode this[int aIndex]
        {
            get
            {
                if (kind == Kind.Array && aIndex >= 0 && aIndex < items.Count) return items[aIndex];
                if (kind == Kind.Object && aIndex >= 0 && aIndex < keys.Count) return dict[keys[aIndex]];
                return Missing();
            }
        }

        public int Count => kind == Kind.Array ? items.Count : kind == Kind.Object ? keys.Count : 0;

        public string Value => kind == Kind.Leaf ? data : "";

        public int AsInt => int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0;

        public float AsFloat => float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0f;

        public bool AsBool => bool.TryParse(Value, out bool v) ? v : !string.IsNullOrEmpty(Value);

        // JSON text with every leaf quoted; a missing node gives "".
        public override string ToString()
        {
            switch (kind)
            {
                case Kind.Leaf: return "\"" + Escape(data) + "\"";
                case Kind.Missing: return "";
                case Kind.Array:
                    var a = new StringBuilder("[");
                    for (int i = 0; i < items.Count; i++) a.Append(i > 0 ? "," : "").Append(items[i].ToString());
                    return a.Append(']').ToString();
                default:
                    var o = new StringBuilder("{");
                    for (int i = 0; i < keys.Count; i++)
                        o.Append(i > 0 ? "," : "").Append('"').Append(Escape(keys[i])).Append("\":").Append(dict[keys[i]].ToString());
                    return o.Append('}').ToString();
            }
        }

        private static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        // Reference equality, except that a missing node equals null.
        public static bool operator ==(JSONNode a, object b)
        {
            if (b is null) return a is null || a.kind == Kind.Missing;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(JSONNode a, object b) => !(a == b);

        public override bool Equals(object obj) => this == obj;

        public override int GetHashCode() => base.GetHashCode();

        public static implicit operator JSONNode(string s) => s == null ? null : new JSONNode(s);

        public static implicit operator string(JSONNode d) => d is null ? null : d.Value;
    }
}
