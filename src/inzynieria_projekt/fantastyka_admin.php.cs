/*
 * Shows the book list to a logged-in admin and lets them delete books. It starts the session and
 * redirects to panel.php when the zalogowany entry is absent. Otherwise it echoes the admin
 * header, opens a mysqli connection and handles a posted delete before listing anything. Each
 * listed book gets a table row with escaped title and author, plus a form that posts its KsiazkaID
 * back to this same page. A delete is therefore a round trip: the form posts, the DELETE runs, a
 * redirect header is set, and the table is drawn from data read after the delete. EscapeRow
 * escapes every column of a fetched row before vprintf formats it.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using Pchp.Core;
using Pchp.Core.Dynamic;
using Pchp.Core.Utilities;
using Pchp.Core.Reflection;

namespace inzynieria_projekt
{
    #region fantastyka_admin.php

    [Script("fantastyka_admin.php", 637918506703749598L)]
    public abstract class fantastyka_admin_php
    {
        /// <summary>
        /// query is bound with a void return, so the DELETE's outcome is discarded.
        /// </summary>
        private static readonly CallSite<Action<CallSite, PhpValue, Context, CallerTypeParam, IndirectLocal>> deleteQuerySite = CallSite<Action<CallSite, PhpValue, Context, CallerTypeParam, IndirectLocal>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("query", Helpers.EmptyRuntimeTypeHandle, typeof(void).TypeHandle));
        /// <summary>
        /// This query site takes the SQL as a plain string argument rather than a reference to a
        /// local.
        /// </summary>
        private static readonly CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, string, PhpValue>> selectQuerySite = CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, string, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("query", Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));
        /// <summary>
        /// fetch_row yields a numerically indexed row, so the columns arrive in SELECT order:
        /// tytul, autor, KsiazkaID.
        /// </summary>
        private static readonly CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, PhpValue>> fetchRowSite = CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("fetch_row", Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));

        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self)
        {
            ctx.OnInclude<fantastyka_admin_php>();
            // The session must be started before ctx.Session is read and before any output,
            // because starting it can send header data.
            Pchp.Library.Session.session_start(ctx, null);
            // Only checks that zalogowany is present in the session; its value is not inspected.
            if (!Operators.offsetExists(ctx.Session, "zalogowany"))
            {
                // The Location header is set and Main returns before any HTML is echoed, so the
                // header can still be sent.
                Pchp.Library.Web.header(ctx, "Location: panel.php", true, 0);
                return 1L;
            }

            Operators.Echo("<!DOCTYPE html>\n<html>\n<head>\n    <title>Oferta</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n\n<style>\nbody{\n  background-color: #dddddd;\n}\n\n</style>\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index_admin.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta_admin.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"użytkownicy.php\">Zarejestrowani użytkownicy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"wylogowanie.php\">Wyloguj się</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>\n    ", ctx);
            locals.SetItemValue(new IntStringKey("servername"), (PhpValue)("localhost"));
            locals.SetItemValue(new IntStringKey("username"), (PhpValue)("root"));
            locals.SetItemValue(new IntStringKey("password"), (PhpValue)(""));
            locals.SetItemValue(new IntStringKey("dbname"), (PhpValue)("inzynieria"));
            locals.SetItemValue(new IntStringKey("mysqli"), PhpValue.FromClass(new Peachpie.Library.MySql.MySqli.mysqli(ctx, ((PhpHashtable)locals)["servername"].AsString(ctx), ((PhpHashtable)locals)["username"].AsString(ctx), ((PhpHashtable)locals)["password"].AsString(ctx), ((PhpHashtable)locals)["dbname"].AsString(ctx), -1, null, 0)));
            // A posted KsiazkaID means a delete button from one of the rows below was pressed.
            if (Operators.offsetExists(ctx.Post, "KsiazkaID"))
            {
                // %d formats the posted value as an integer, so the SQL text always holds a
                // number. For example, "7" gives "DELETE FROM ksiazki WHERE KsiazkaID = 7", and a
                // non-numeric value gives 0.
                string deleteSql = Pchp.Library.Strings.sprintf(ctx, "DELETE FROM ksiazki WHERE KsiazkaID = %d", new PhpValue[]{((PhpHashtable)ctx.Post)["KsiazkaID"]});
                // A null from sprintf is stored as false instead of a string.
                locals.SetItemValue(new IntStringKey("sql"), deleteSql != null ? (PhpValue)deleteSql : PhpValue.False);
                deleteQuerySite.Target(deleteQuerySite, ((PhpHashtable)locals)["mysqli"], ctx, new CallerTypeParam(self), new IndirectLocal(locals, "sql"));

                // Only a header is set here; execution continues, and the table below is still
                // rendered in this response.
                Pchp.Library.Web.header(ctx, "Location: fantastyka_admin.php", true, 0);
            }
            // The SELECT runs after any delete above, so a removed book no longer appears in this
            // listing.
            locals.SetItemValue(new IntStringKey("result"), selectQuerySite.Target(selectQuerySite, ((PhpHashtable)locals)["mysqli"], ctx, new CallerTypeParam(self), ("SELECT tytul, autor, KsiazkaID FROM ksiazki ")));
            // The two blank header cells line up with the form column and a trailing empty column.
            Operators.Echo("<table><tr>\n  <th>Tytuł</th>\n  <th>Autor</th>\n  \n  <th> </th>\n  <th> </th>\n</tr>", ctx);
            while (true)
            {
                PhpValue row = fetchRowSite.Target(fetchRowSite, ((PhpHashtable)locals)["result"], ctx, new CallerTypeParam(self));
                locals.SetItemValue(new IntStringKey("row"), row);
                // fetch_row returns a falsy value once the rows are exhausted, which ends the
                // loop.
                if (!row.ToBoolean())
                    break;

                // vprintf fills the three %s slots in order: title, author, then KsiazkaID in the
                // hidden input the delete form posts. For example, the row ["A & B", "X", "3"]
                // prints "A &amp; B", "X" and value="3".
                Pchp.Library.Output.vprintf(ctx, "<tr><td>%s</td><td>%s</td>\n        <td><form action=\"\" method=\"post\">\n        <input type=\"hidden\" name=\"KsiazkaID\" value=\"%s\">\n        <input type=\"submit\" name=\"s\" value=\"Usuń\">\n        </form></td>\n        </tr>", EscapeRow(ctx, StrictConvert.ToArray(((PhpHashtable)locals)["row"])));
            }
            Operators.Echo("</table>", ctx);
            // The link to fantastyka_dodaj.php follows the closed table.
            Operators.Echo(" <a class=\"btn btn-outline-primary my-2 my-sm-0\" href=\"fantastyka_dodaj.php\">Dodaj książkę do oferty!</a>\n  </div>\n\n</div>", ctx);
            return 1L;
        }
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self) => (PhpValue)Main(ctx, locals, @this, self);

        /// <summary>
        /// Returns a new array of row's values, each passed through htmlspecialchars. Order is
        /// kept, keys are renumbered from 0, and row itself is left unchanged; an empty row gives
        /// an empty array.
        /// </summary>
        private static PhpArray EscapeRow(Context ctx, PhpArray row)
        {
            // The array is pre-sized to row.Count, because exactly one escaped value is added per
            // entry.
            var escaped = new PhpArray(row.Count);
            foreach (var entry in row)
            {
                escaped.Add((PhpValue)Pchp.Library.Strings.htmlspecialchars(entry.Value.ToString(ctx)));
            }
            return escaped;
        }
    }

    #endregion
}
