// Stands in for the Peachpie runtime (package Peachpie.Runtime, namespace Pchp.Core), which no registry
// here serves: PHP values, arrays and strings with PHP's conversions and loose comparison, and the
// context of one request.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;

namespace Pchp.Core
{
    /// <summary>A PHP value: null, bool, int, string, array or object.</summary>
    public readonly struct PhpValue
    {
        public static readonly PhpValue Null = default, True = new(true), False = new(false);

        PhpValue(object value) => Value = value;

        /// <summary>null, bool, long, string, PhpArray or an object.</summary>
        internal object Value { get; }

        public bool IsNull => Value == null;
        public PhpArray Array => Value as PhpArray;
        public object Object => Value is bool or long or string or PhpArray ? null : Value;

        public static PhpValue Create(string value) => new(value);
        public static PhpValue Create(bool value) => new(value);
        public static PhpValue FromClass(object instance) => new(instance);

        /// <summary>Wraps what a .NET member returned.</summary>
        public static PhpValue FromClr(object value) => value switch
        {
            PhpValue phpValue => phpValue,
            PhpString text => new(text.ToString()),
            _ => new(value),
        };

        public PhpValue GetValue() => this;
        public PhpValue DeepCopy() => Value is PhpArray array ? new(array.DeepCopy()) : this;

        public bool ToBoolean() => Value switch
        {
            null => false,
            bool b => b,
            long l => l != 0,
            string s => s != "" && s != "0",
            PhpArray a => a.Count != 0,
            _ => true,
        };

        public long ToLong() => Value switch
        {
            long l => l,
            string s => Convert.StringToLong(s),
            _ => ToBoolean() ? 1 : 0,
        };

        public string ToString(Context ctx) => Value switch
        {
            null => "",
            bool b => b ? "1" : "",
            long l => l.ToString(CultureInfo.InvariantCulture),
            PhpArray => "Array",
            _ => Value.ToString(),
        };

        public string AsString(Context ctx) => IsNull ? null : ToString(ctx);

        public static implicit operator PhpValue(bool value) => new(value);
        public static implicit operator PhpValue(long value) => new(value);
        public static implicit operator PhpValue(string value) => new(value);
        public static implicit operator PhpValue(PhpString value) => new(value.ToString());
        public static implicit operator PhpValue(PhpArray value) => new(value);

        public static bool operator ==(PhpValue x, PhpValue y) => Comparison.Compare(x, y) == 0;
        public static bool operator !=(PhpValue x, PhpValue y) => !(x == y);
        public override bool Equals(object obj) => obj is PhpValue other && this == other;
        public override int GetHashCode() => Value?.GetHashCode() ?? 0;
    }

    /// <summary>A key of a PHP array: an integer or a string.</summary>
    public readonly record struct IntStringKey(long Integer, string String)
    {
        public IntStringKey(long key) : this(key, null) { }
        public IntStringKey(string key) : this(0, key) { }

        public static implicit operator IntStringKey(string key) => new(key);
    }

    public static class CommonPhpArrayKeys
    {
        public static readonly IntStringKey result = new("result");
    }

    /// <summary>An ordered map of PHP array keys to values.</summary>
    public class PhpHashtable : IEnumerable<KeyValuePair<IntStringKey, PhpValue>>
    {
        readonly OrderedDictionary<IntStringKey, PhpValue> items;
        long nextIndex;

        public PhpHashtable(int capacity = 0) => items = new(capacity);

        public int Count => items.Count;

        /// <summary>The value under the key, null where there is none.</summary>
        public PhpValue this[IntStringKey key] => items.TryGetValue(key, out var value) ? value : PhpValue.Null;

        public void SetItemValue(IntStringKey key, PhpValue value)
        {
            items[key] = value;
            if (key.String == null && key.Integer >= nextIndex) nextIndex = key.Integer + 1;
        }

        /// <summary>Appends the value under the next integer key, as $array[] = value.</summary>
        public void Add(PhpValue value) => SetItemValue(new IntStringKey(nextIndex), value);

        public void UnsetValue(IntStringKey key) => items.Remove(key);

        public void Clear() => items.Clear();

        public IEnumerator<KeyValuePair<IntStringKey, PhpValue>> GetEnumerator() => items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PhpArray : PhpHashtable
    {
        public PhpArray() { }
        public PhpArray(int capacity) : base(capacity) { }

        /// <summary>A copy whose nested arrays are copies too, as PHP copies an array on assignment.</summary>
        public PhpArray DeepCopy()
        {
            var copy = new PhpArray(Count);
            foreach (var (key, value) in this) copy.SetItemValue(key, value.DeepCopy());
            return copy;
        }
    }

    /// <summary>A PHP string and the builder that concatenates one.</summary>
    public readonly struct PhpString
    {
        readonly string value;

        public PhpString(string value) => this.value = value;
        public PhpString(Blob blob) => value = blob.ToString();

        public static explicit operator PhpString(string value) => new(value);
        public override string ToString() => value ?? "";

        public sealed class Blob
        {
            readonly StringBuilder text = new();

            /// <summary>The count is how many pieces the compiled code will add; the builder grows as needed.</summary>
            public Blob(int pieces) { }

            public void Add(string value) => text.Append(value);
            public void Add(PhpValue value, Context ctx) => text.Append(value.ToString(ctx));
            public override string ToString() => text.ToString();
        }
    }

    /// <summary>A variable of the script's locals, passed by reference.</summary>
    public readonly struct IndirectLocal
    {
        readonly PhpArray locals;
        readonly IntStringKey name;

        public IndirectLocal(PhpArray locals, IntStringKey name)
        {
            this.locals = locals;
            this.name = name;
        }

        public PhpValue Value => locals[name];
    }

    /// <summary>Marks the class compiled from a script file, under the script's path.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ScriptAttribute : Attribute
    {
        public ScriptAttribute(string path, long lastWriteTime) => Path = path;

        public string Path { get; }
    }

    /// <summary>PHP's exit and die: ends the script, with a message to print or a status.</summary>
    public class ScriptDiedException : Exception
    {
        public ScriptDiedException() { }
        public ScriptDiedException(PhpValue status) => Status = status;

        public PhpValue Status { get; }
    }

    /// <summary>The state of one request: its input, the session, what the script printed and included.</summary>
    public class Context
    {
        readonly StringBuilder output = new();
        readonly HashSet<Type> included = new();

        public Context(HttpContext httpContext) => HttpContext = httpContext;

        public HttpContext HttpContext { get; }

        /// <summary>$_POST</summary>
        public PhpArray Post { get; } = new();

        /// <summary>$_SESSION, there once session_start has run.</summary>
        public PhpArray Session { get; internal set; }

        public string Output => output.ToString();

        /// <summary>The connections that the request opened, closed when it ends as PHP closes them.</summary>
        internal List<IDisposable> Resources { get; } = new();

        public void Echo(PhpValue value) => output.Append(value.ToString(this));

        public void OnInclude<TScript>() => included.Add(typeof(TScript));

        /// <summary>Whether include_once of the script would still run it in this request.</summary>
        public bool CheckIncludeOnce<TScript>() => !included.Contains(typeof(TScript));

        // The @ operator: this runtime prints no warnings, so there is nothing to silence.
        public void DisableErrorReporting() { }
        public void EnableErrorReporting() { }
    }

    public static class Operators
    {
        public static void Echo(PhpValue value, Context ctx) => ctx.Echo(value);

        /// <summary>isset($array[key]): the key is there and its value is not null.</summary>
        public static bool offsetExists(PhpArray array, IntStringKey key) => array != null && !array[key].IsNull;

        /// <summary>$value[index]; null where the value is no array.</summary>
        public static PhpValue GetItemValue(PhpValue value, PhpValue index, bool quiet) =>
            value.Array?[index.Value is long number ? new IntStringKey(number) : new IntStringKey(index.ToString(null))] ?? PhpValue.Null;
    }

    /// <summary>PHP 8's loose comparison.</summary>
    public static class Comparison
    {
        public static int Compare(PhpValue x, PhpValue y) => (x.Value, y.Value) switch
        {
            (null, string s) => Math.Sign(string.CompareOrdinal("", s)),
            (string s, null) => Math.Sign(string.CompareOrdinal(s, "")),
            (bool or null, _) or (_, bool or null) => x.ToBoolean().CompareTo(y.ToBoolean()),
            (long a, long b) => a.CompareTo(b),
            (long a, string b) => CompareNumberAndString(a, b),
            (string a, long b) => -CompareNumberAndString(b, a),
            (string a, string b) => Convert.IsNumeric(a, out var da) && Convert.IsNumeric(b, out var db) ? da.CompareTo(db) : Math.Sign(string.CompareOrdinal(a, b)),
            (PhpArray a, PhpArray b) => CompareArrays(a, b),
            (PhpArray, _) => 1,
            (_, PhpArray) => -1,
            _ => ReferenceEquals(x.Value, y.Value) ? 0 : 1,
        };

        static int CompareNumberAndString(long number, string text) => Convert.IsNumeric(text, out var value)
            ? ((double)number).CompareTo(value)
            : Math.Sign(string.CompareOrdinal(number.ToString(CultureInfo.InvariantCulture), text));

        static int CompareArrays(PhpArray a, PhpArray b)
        {
            if (a.Count != b.Count) return a.Count.CompareTo(b.Count);
            foreach (var (key, value) in a)
            {
                var other = b[key];
                if (other.IsNull && !value.IsNull) return 1;
                var order = Compare(value, other);
                if (order != 0) return order;
            }
            return 0;
        }
    }

    public static class Convert
    {
        static readonly Regex LeadingNumber = new(@"^\s*[+-]?(\d+(\.\d*)?|\.\d+)([eE][+-]?\d+)?");

        public static PhpString ToPhpString(PhpValue value, Context ctx) => new(value.ToString(ctx));
        public static object AsObject(PhpValue value) => value.Object;
        public static string ToString(long value) => value.ToString(CultureInfo.InvariantCulture);

        /// <summary>Whether the text is a PHP numeric string; the number that it starts with, else 0.</summary>
        internal static bool IsNumeric(string text, out double value)
        {
            var match = LeadingNumber.Match(text);
            value = match.Success ? double.Parse(match.Value, NumberStyles.Float, CultureInfo.InvariantCulture) : 0;
            return match.Success && string.IsNullOrWhiteSpace(text[match.Length..]);
        }

        /// <summary>(int)$text: the number that the text starts with, else 0.</summary>
        internal static long StringToLong(string text)
        {
            IsNumeric(text, out var value);
            return (long)value;
        }
    }

    public static class StrictConvert
    {
        public static PhpArray ToArray(PhpValue value) => value.Array;
    }
}

namespace Pchp.Core.Utilities
{
    public static class Helpers
    {
        public static readonly RuntimeTypeHandle EmptyRuntimeTypeHandle = default;
    }
}

namespace Pchp.CodeAnalysis.Semantics
{
    /// <summary>How a call site uses the member that it names.</summary>
    public enum AccessMask
    {
        Read = 1,
    }
}
