/*
 * Renders the public book listing. It echoes the page header and navigation, opens a mysqli
 * connection and selects every row of ksiazki. For each book it writes one link to kup.php showing
 * the escaped title, author and publisher, or writes "0 results" when nothing comes back. Script
 * variables live in the locals array, so servername, conn, sql, result and row are each stored
 * there by key and read back the same way. Members of the connection and result objects are
 * reached through the static call sites below, which bind by name at run time. A failed connection
 * ends the script before any query runs, and the connection is closed once the listing is done.
 */
using System;
using System.Reflection;
using System.IO;
using System.Runtime.CompilerServices;
using Pchp.Core;
using Pchp.Core.Dynamic;
using Pchp.Core.Utilities;
using Pchp.Core.Reflection;

namespace inzynieria_projekt
{
    #region fantastyka.php

    [Script("fantastyka.php", 637917691834883198L)]
    public abstract class fantastyka_php
    {
        /// <summary>
        /// Two sites read connect_error: this one converts it to bool for the failure test, and the
        /// next returns the raw value for the message. Each site is created once and shared by
        /// every run of Main.
        /// </summary>
        private static readonly CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, bool>> connectErrorFlagSite = CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, bool>>.Create(Pchp.Core.Dynamic.BinderFactory.GetField("connect_error", Helpers.EmptyRuntimeTypeHandle, typeof(bool).TypeHandle, Pchp.CodeAnalysis.Semantics.AccessMask.Read));
        private static readonly CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, PhpValue>> connectErrorSite = CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.GetField("connect_error", Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle, Pchp.CodeAnalysis.Semantics.AccessMask.Read));
        /// <summary>
        /// Binds query(...) with the SQL passed as an IndirectLocal, a reference to the sql entry
        /// in locals rather than a copied string.
        /// </summary>
        private static readonly CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, IndirectLocal, PhpValue>> querySite = CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, IndirectLocal, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("query", Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));
        /// <summary>
        /// num_rows is read once to pick between the listing loop and the "0 results" text.
        /// </summary>
        private static readonly CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, PhpValue>> numRowsSite = CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.GetField("num_rows", Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle, Pchp.CodeAnalysis.Semantics.AccessMask.Read));
        private static readonly CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, PhpValue>> fetchAssocSite = CallSite<Func<CallSite, PhpValue, Context, CallerTypeParam, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("fetch_assoc", Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));
        /// <summary>
        /// close() is bound with a void return type, so the call site yields nothing.
        /// </summary>
        private static readonly CallSite<Action<CallSite, PhpValue, Context, CallerTypeParam>> closeSite = CallSite<Action<CallSite, PhpValue, Context, CallerTypeParam>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("close", Helpers.EmptyRuntimeTypeHandle, typeof(void).TypeHandle));

        /// <summary>
        /// self is passed to every call site as the calling class context.
        /// </summary>
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self)
        {
            ctx.OnInclude<fantastyka_php>();
            // Static header markup is sent before the database work, so it is already output if
            // the connection later fails.
            Operators.Echo("<!DOCTYPE html>\n<html>\n<head>\n    <title>Oferta</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n\n<style>\nbody{\n  background-color: #dddddd;\n}\n\n</style>\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"logowanie.php\">Zaloguj się</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"rejestracja.php\">Rejestracja</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"panel.php\">Panek administracyjny</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>\n    ", ctx);
            locals.SetItemValue(new IntStringKey("servername"), (PhpValue)("localhost"));
            locals.SetItemValue(new IntStringKey("username"), (PhpValue)("root"));
            locals.SetItemValue(new IntStringKey("password"), (PhpValue)(""));
            locals.SetItemValue(new IntStringKey("dbname"), (PhpValue)("inzynieria"));
            // The constructor connects at once; failure is reported through connect_error, which
            // is why the very next step tests it instead of catching an exception.
            locals.SetItemValue(new IntStringKey("conn"), PhpValue.FromClass(new Peachpie.Library.MySql.MySqli.mysqli(ctx, ((PhpHashtable)locals)["servername"].AsString(ctx), ((PhpHashtable)locals)["username"].AsString(ctx), ((PhpHashtable)locals)["password"].AsString(ctx), ((PhpHashtable)locals)["dbname"].AsString(ctx), -1, null, 0)));
            // A truthy connect_error means the connection failed, and this branch is taken.
            if (connectErrorFlagSite.Target(connectErrorFlagSite, ((PhpHashtable)locals)["conn"], ctx, new CallerTypeParam(self)))
            {
                // The blob holds the two pieces added below: the fixed prefix and the error text.
                var messageBlob = new PhpString.Blob(2);
                messageBlob.Add("Connection failed: ");
                messageBlob.Add(connectErrorSite.Target(connectErrorSite, ((PhpHashtable)locals)["conn"], ctx, new CallerTypeParam(self)), ctx);
                var message = new PhpString(messageBlob);
                // ScriptDiedException is the runtime's form of PHP die(): it ends the page with
                // this message, so no query, listing or close follows.
                throw new ScriptDiedException((PhpValue)message);
            }
            locals.SetItemValue(new IntStringKey("sql"), (PhpValue)("SELECT * FROM ksiazki"));
            // result holds the result object returned by query; num_rows and fetch_assoc are then
            // read from that stored value.
            locals.SetItemValue(new IntStringKey("result"), querySite.Target(querySite, ((PhpHashtable)locals)["conn"], ctx, new CallerTypeParam(self), new IndirectLocal(locals, "sql")));
            // Loose comparison of num_rows with 0. For example, three stored books give 3 > 0 and
            // enter the loop, while an empty table prints "0 results".
            if (Comparison.Compare(numRowsSite.Target(numRowsSite, ((PhpHashtable)locals)["result"], ctx, new CallerTypeParam(self)), 0L) > 0)
            {
                while (true)
                {
                    // fetch_assoc returns the next row as an array keyed by column name, or a
                    // falsy value once every row has been read.
                    PhpValue row = fetchAssocSite.Target(fetchAssocSite, ((PhpHashtable)locals)["result"], ctx, new CallerTypeParam(self));
                    // The row is stored into locals before the test, so after the loop the row
                    // variable holds the final falsy value.
                    locals.SetItemValue(new IntStringKey("row"), row);
                    if (!row.ToBoolean())
                        break;

                    // Capacity 8 matches the eight pieces appended below.
                    var lineBlob = new PhpString.Blob(8);
                    lineBlob.Add("<a name='submit' href='kup.php'>");
                    lineBlob.Add("Tytuł: ");
                    // Each column is turned into a string and passed through htmlspecialchars, so
                    // markup in the data shows as text. For example, a title "A & B" is written as
                    // "A &amp; B".
                    lineBlob.Add(Pchp.Library.Strings.htmlspecialchars(Operators.GetItemValue(((PhpHashtable)locals)["row"], (PhpValue)("tytul"), false).ToString(ctx)));
                    lineBlob.Add(" || Autor:  ");
                    lineBlob.Add(Pchp.Library.Strings.htmlspecialchars(Operators.GetItemValue(((PhpHashtable)locals)["row"], (PhpValue)("autor"), false).ToString(ctx)));
                    lineBlob.Add(" || Wydawnictwo:  ");
                    lineBlob.Add(Pchp.Library.Strings.htmlspecialchars(Operators.GetItemValue(((PhpHashtable)locals)["row"], (PhpValue)("wydawnictwo"), false).ToString(ctx)));
                    lineBlob.Add("</a><br>");
                    var line = new PhpString(lineBlob);
                    Operators.Echo(line, ctx);
                }
            }
            else
            {
                // Reached when num_rows is not greater than 0.
                Operators.Echo("0 results", ctx);
            }
            // Closes the connection only after every row has been fetched; the result object is
            // not used past this point.
            closeSite.Target(closeSite, ((PhpHashtable)locals)["conn"], ctx, new CallerTypeParam(self));
            // The trailing markup is echoed after the connection closes, whichever branch ran.
            Operators.Echo(" \n  </div>\n\n</div>", ctx);
            return 1L;
        }
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self) => (PhpValue)Main(ctx, locals, @this, self);
    }

    #endregion
}
