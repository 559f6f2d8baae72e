// Stands in for the Peachpie runtime's PHP library (package Peachpie.Library, namespace Pchp.Library),
// which no registry here serves: the PHP functions that the pages call.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using Pchp.Core;

namespace Pchp.Library
{
    /// <summary>$_SESSION, kept in memory between the requests of one browser by a session cookie.</summary>
    public static class Session
    {
        const string CookieName = "PHPSESSID";
        static readonly ConcurrentDictionary<string, PhpArray> sessions = new();

        public static bool session_start(Context ctx, PhpArray options = null)
        {
            if (!ctx.HttpContext.Request.Cookies.TryGetValue(CookieName, out var id) || !sessions.ContainsKey(id)) id = NewId(ctx);
            ctx.HttpContext.Items[CookieName] = id;
            ctx.Session = sessions.GetOrAdd(id, _ => new PhpArray());
            return true;
        }

        /// <summary>Moves the started session to a new id, and forgets the old id when asked.</summary>
        public static bool session_regenerate_id(Context ctx, bool delete_old_session = false)
        {
            if (delete_old_session) sessions.TryRemove((string)ctx.HttpContext.Items[CookieName], out _);
            var id = NewId(ctx);
            ctx.HttpContext.Items[CookieName] = id;
            sessions[id] = ctx.Session;
            return true;
        }

        static string NewId(Context ctx)
        {
            var id = Guid.NewGuid().ToString("N");
            ctx.HttpContext.Response.Cookies.Append(CookieName, id);
            return id;
        }

        public static void session_unset(Context ctx) => ctx.Session?.Clear();
    }

    public static class Web
    {
        /// <summary>Sends a raw header "Name: value"; a Location answers 302 unless a 201 or 3xx status is set.</summary>
        public static void header(Context ctx, string str, bool replace = true, long http_response_code = 0)
        {
            var response = ctx.HttpContext.Response;
            var colon = str.IndexOf(':');
            var name = str[..colon].Trim();
            var value = str[(colon + 1)..].Trim();
            if (replace) response.Headers[name] = value;
            else response.Headers.Append(name, value);
            if (http_response_code > 0) response.StatusCode = (int)http_response_code;
            else if (name.Equals("Location", StringComparison.OrdinalIgnoreCase) && response.StatusCode != 201 && response.StatusCode / 100 != 3) response.StatusCode = 302;
        }
    }

    public static class Strings
    {
        public enum QuoteStyle
        {
            /// <summary>ENT_QUOTES: both " and ' are encoded.</summary>
            BothQuotes = 3,
        }

        // The Latin-1 characters from U+00A0 on, in order, by their HTML 4.01 entity names.
        static readonly string[] Latin1Entities = ("nbsp iexcl cent pound curren yen brvbar sect uml copy ordf laquo not shy reg macr " +
            "deg plusmn sup2 sup3 acute micro para middot cedil sup1 ordm raquo frac14 frac12 frac34 iquest " +
            "Agrave Aacute Acirc Atilde Auml Aring AElig Ccedil Egrave Eacute Ecirc Euml Igrave Iacute Icirc Iuml " +
            "ETH Ntilde Ograve Oacute Ocirc Otilde Ouml times Oslash Ugrave Uacute Ucirc Uuml Yacute THORN szlig " +
            "agrave aacute acirc atilde auml aring aelig ccedil egrave eacute ecirc euml igrave iacute icirc iuml " +
            "eth ntilde ograve oacute ocirc otilde ouml divide oslash ugrave uacute ucirc uuml yacute thorn yuml").Split(' ');

        /// <summary>sprintf with the %s, %d and %% conversions.</summary>
        public static string sprintf(Context ctx, string format, params PhpValue[] args) => Format(ctx, format, args);

        internal static string Format(Context ctx, string format, IEnumerable<PhpValue> args)
        {
            using var next = args.GetEnumerator();
            return Regex.Replace(format, "%[%sd]", conversion =>
            {
                if (conversion.Value == "%%") return "%";
                if (!next.MoveNext()) throw new ArgumentException($"Too few arguments for \"{format}\"");
                return conversion.Value == "%d" ? next.Current.ToLong().ToString(CultureInfo.InvariantCulture) : next.Current.ToString(ctx);
            });
        }

        /// <summary>htmlspecialchars with PHP's defaults: &amp; &lt; &gt; " and ' are encoded.</summary>
        public static string htmlspecialchars(string str) => Encode(str, QuoteStyle.BothQuotes, true, false);

        /// <summary>htmlentities: as htmlspecialchars, and the Latin-1 characters by their entity names.</summary>
        public static string htmlentities(PhpString str, QuoteStyle quoteStyle, string charSet, bool doubleEncode) =>
            Encode(str.ToString(), quoteStyle, doubleEncode, true);

        static string Encode(string text, QuoteStyle quoteStyle, bool doubleEncode, bool allEntities)
        {
            var encoded = new StringBuilder(text.Length);
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                encoded.Append(c switch
                {
                    '&' when !doubleEncode && Regex.IsMatch(text[i..], @"^&(#\d+|#x[0-9a-fA-F]+|[a-zA-Z][a-zA-Z0-9]*);") => "&",
                    '&' => "&amp;",
                    '<' => "&lt;",
                    '>' => "&gt;",
                    '"' when (quoteStyle & (QuoteStyle)2) != 0 => "&quot;",
                    '\'' when (quoteStyle & (QuoteStyle)1) != 0 => "&#039;",
                    >= '\u00a0' and <= '\u00ff' when allEntities => "&" + Latin1Entities[c - 0xa0] + ";",
                    _ => c.ToString(),
                });
            }
            return encoded.ToString();
        }
    }

    public static class StringsCore
    {
        /// <summary>The length in bytes, as PHP counts a UTF-8 string.</summary>
        public static long strlen(PhpString value) => Encoding.UTF8.GetByteCount(value.ToString());
    }

    public static class StringsCtype
    {
        /// <summary>Whether the text is not empty and holds only ASCII letters and digits.</summary>
        public static bool ctype_alnum(string text) => !string.IsNullOrEmpty(text) && text.All(char.IsAsciiLetterOrDigit);
    }

    public static class Filter
    {
        const int FILTER_VALIDATE_EMAIL = 274;
        const int FILTER_SANITIZE_EMAIL = 517;

        static readonly Regex EmailAddress = new(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?\.)+[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?$");
        static readonly Regex NotInEmailAddress = new(@"[^A-Za-z0-9!#$%&'*+\-=?^_`{|}~@.\[\]]");

        public static PhpValue filter_var(Context ctx, PhpValue variable, long filter, PhpValue options)
        {
            var text = variable.ToString(ctx);
            return filter switch
            {
                FILTER_SANITIZE_EMAIL => NotInEmailAddress.Replace(text, ""),
                FILTER_VALIDATE_EMAIL => EmailAddress.IsMatch(text) ? text : PhpValue.False,
                _ => throw new NotSupportedException($"filter_var does not know the filter {filter}"),
            };
        }
    }

    public static class Output
    {
        /// <summary>Prints the format with its conversions taken from the array's values, and returns the length printed.</summary>
        public static long vprintf(Context ctx, string format, PhpArray args)
        {
            var text = Strings.Format(ctx, format, args.Select(entry => entry.Value));
            ctx.Echo(text);
            return Encoding.UTF8.GetByteCount(text);
        }
    }
}

namespace Pchp.Library.Spl
{
    /// <summary>PHP's Exception class.</summary>
    public class Exception : System.Exception
    {
        public Exception(string message = "", long code = 0, System.Exception previous = null) : base(message, previous) => HResult = (int)code;
    }
}
