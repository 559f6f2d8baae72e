/*
 * Serves a page, open only to a logged-in session, that lists the rows of the users table and lets
 * each row be deleted. Main first checks the session and redirects away when the flag is missing.
 * It then prints the navigation markup and opens a mysqli connection stored in the script's
 * locals. A POST carrying UserID deletes that row before the listing is queried, so the table
 * drawn afterwards already reflects the deletion. The query and fetch_row calls go through the
 * cached dynamic call sites declared below.
 */
#pragma warning disable 168, 219, 162
using System;
using System.Runtime.CompilerServices;
using Pchp.Core;
using Pchp.Core.Dynamic;
using Pchp.Core.Utilities;
namespace inzynieria_projekt
{
    /// <summary>Represents the source file and routines in it (including global code).</summary>
    [Pchp.Core.ScriptAttribute("użytkownicy.php", 637918494446227351L)]
    public abstract class użytkownicy_php
    {
        /// <summary>Main PHP script routine.</summary>
        /// <param name="ctx">Current runtime context.</param>
        /// <param name="locals">Local variables of the script.</param>
        /// <param name="this">Current <c>$this</c> pointer or <c>null</c> reference.</param>
        /// <param name="callerType">Late static type of class context.</param>
        /// <returns>Usually <c>1</c>.</returns>
        public static long Main(Pchp.Core.Context ctx, Pchp.Core.PhpArray locals, object @this, System.RuntimeTypeHandle callerType)
        {
            ctx.OnInclude<użytkownicy_php>();
            // The session has to be started here, or ctx.Session would not hold the stored
            // "zalogowany" key that the next check reads.
            Pchp.Library.Session.session_start(ctx, default(Pchp.Core.PhpArray));

            // A session without the "zalogowany" key gets only a redirect to panel.php. Returning
            // here means none of the markup or database work below runs.
            if (!Operators.offsetExists(ctx.Session, ("zalogowany")))
            {
                Pchp.Library.Web.header(ctx, ("Location: panel.php"), true, default(int));
                return 1L;
            }
            Operators.Echo(("<!DOCTYPE html>\n" +
                                "<html>\n<head>\n    <title>Użytkownicy</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n\n<style>\n\ndiv1 {\n  margin-left: 250px;\n}\n        body {\n            background-color: #dddddd;\n        }\n    </style>\n\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index_admin.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta_admin.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"użytkownicy.php\">Zarejestrowani użytkownicy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"wylogowanie.php\">Wyloguj się</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>\n    "), ctx);
            // Connection settings are kept as PHP locals ($servername and the rest) because the
            // mysqli constructor below reads them back from the locals array by name.
            locals.SetItemValue(new IntStringKey("servername"), ("localhost"));
            locals.SetItemValue(new IntStringKey("username"), ("root"));
            locals.SetItemValue(new IntStringKey("password"), (""));
            locals.SetItemValue(new IntStringKey("dbname"), ("inzynieria"));
            locals.SetItemValue(new IntStringKey("mysqli"), PhpValue.FromClass(new Peachpie.Library.MySql.MySqli.mysqli(ctx, ((PhpHashtable)(locals))["servername"].AsString(ctx), ((PhpHashtable)(locals))["username"].AsString(ctx), ((PhpHashtable)(locals))["password"].AsString(ctx), ((PhpHashtable)(locals))["dbname"].AsString(ctx), unchecked((int)(-1)), default(string), default(int))));

            // Deletion is triggered by the hidden UserID field that each row's form posts back to
            // this same page.
            if (Operators.offsetExists(ctx.Post, ("UserID")))
            {
                // The %d conversion turns the posted value into an integer, so UserID "7" yields
                // "DELETE FROM users WHERE UserID = 7". A sprintf result that is not a string is
                // stored as PHP false.
                locals.SetItemValue(new IntStringKey("sql"), (Pchp.Library.Strings.sprintf(ctx, ("DELETE FROM users WHERE UserID = %d"), ((PhpHashtable)(ctx.Post))["UserID"]) is string deleteSql ? (PhpValue)(deleteSql) : (PhpValue.False)));
                // $sql is passed as an indirect reference to the locals slot rather than as a
                // value. The query result is discarded.
                deleteQuerySite.Target(deleteQuerySite, ((PhpHashtable)(locals))["mysqli"], ctx, new Pchp.Core.Dynamic.CallerTypeParam(callerType), new Pchp.Core.IndirectLocal(locals, ("sql")));
                // The page's name is sent percent-encoded, as a Location header holds ASCII alone.
                Pchp.Library.Web.header(ctx, ("Location: u%C5%BCytkownicy.php"), true, default(int));
            }

            // The result set is stored as $result so the fetch loop can read it back from locals
            // on every pass.
            locals.SetItemValue(CommonPhpArrayKeys.result, selectQuerySite.Target(selectQuerySite, ((PhpHashtable)(locals))["mysqli"], ctx, new Pchp.Core.Dynamic.CallerTypeParam(callerType), ("SELECT login, email, UserID FROM users ")));
            // The third header cell is left blank because that column holds each row's delete
            // button.
            Operators.Echo(("<table><tr>\n  <th>Login</th>\n  <th>Email</th>\n  <th> </th>\n</tr>"), ctx);
            while (true)
            {
                // fetch_row yields a numerically indexed row whose columns follow the SELECT
                // order: login, email, UserID. The loop ends on the first falsy value, which marks
                // the end of the result.
                PhpValue row = fetchRowSite.Target(fetchRowSite, ((PhpHashtable)(locals))[CommonPhpArrayKeys.result], ctx, new Pchp.Core.Dynamic.CallerTypeParam(callerType));
                locals.SetItemValue(new IntStringKey("row"), row);
                if (!row.ToBoolean())
                {
                    break;
                }
                // The three %s slots take the row's three columns in order. The last one fills the
                // hidden UserID input, which feeds the delete branch above.
                Pchp.Library.Output.vprintf(ctx, ("<tr><td>%s</td><td>%s</td>\n        <td><form action=\"\" method=\"post\">\n        <input type=\"hidden\" name=\"UserID\" value=\"%s\">\n        <input type=\"submit\" name=\"s\" value=\"Usuń\">\n        </form></td>\n        </tr>"), HtmlEncodeRow(ctx, Pchp.Core.StrictConvert.ToArray(((PhpHashtable)(locals))["row"])));
            }
            Operators.Echo(("</table>"), ctx);

            return 1L;
        }

        /// <summary>
        /// The binder looks up the instance method by the name "query" and expects a void result,
        /// because the delete result is never used.
        /// </summary>
        private static readonly CallSite<Action<CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.IndirectLocal>> deleteQuerySite =
            CallSite<Action<CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.IndirectLocal>>.Create(BinderFactory.InstanceFunction("query", Helpers.EmptyRuntimeTypeHandle, typeof(void).TypeHandle));

        /// <summary>
        /// This is the same "query" lookup as the delete site, but bound with a PhpValue return so
        /// the result set can be kept.
        /// </summary>
        private static readonly CallSite<Func<CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, string, PhpValue>> selectQuerySite =
            CallSite<Func<CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, string, PhpValue>>.Create(BinderFactory.InstanceFunction("query", Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));

        /// <summary>
        /// Each value is converted to a string and HTML-encoded, so a login like "&lt;b&gt;" prints
        /// as "&amp;lt;b&amp;gt;" instead of being rendered as markup. A null row is returned as
        /// null.
        /// </summary>
        private static PhpArray HtmlEncodeRow(Context ctx, PhpArray row)
        {
            if (row == null)
            {
                return null;
            }
            // The copy keeps every original key, so the positional order that vprintf relies on is
            // unchanged.
            var encoded = new PhpArray(row.Count);
            foreach (var pair in row)
            {
                encoded.SetItemValue(pair.Key, (PhpValue)(System.Net.WebUtility.HtmlEncode(pair.Value.ToString(ctx))));
            }
            return encoded;
        }

        /// <summary>
        /// Each static call site is created once per type and then reused on every fetch_row call
        /// in the loop.
        /// </summary>
        private static readonly CallSite<Func<CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>> fetchRowSite =
            CallSite<Func<CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>>.Create(BinderFactory.InstanceFunction("fetch_row", Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));

        /// <summary>Main PHP script routine.</summary>
        /// <param name="ctx">Current runtime context.</param>
        /// <returns>PHP script return value.</returns>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, System.RuntimeTypeHandle callerType) => Main(ctx, locals, @this, callerType);
    }
}
