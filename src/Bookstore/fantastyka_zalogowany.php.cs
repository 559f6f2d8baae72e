/*
 * Serves a book listing page to signed-in visitors, reading the whole ksiazki table from MySQL
 * through mysqli. Visitors without the "zalogowany" session key get a Location header before any
 * body text is written. For everyone else, the fixed header is echoed first, then the connection
 * settings are written into the script's locals array and read back to open the connection. The
 * connection, query text, result and current row are all kept in locals under their PHP variable
 * names. The call-site fields at the bottom resolve connect_error, query, num_rows, fetch_assoc
 * and close at run time on whatever value is stored under "conn".
 */
using System;
using Pchp.Core;
using Pchp.Core.Dynamic;
using Pchp.Library;

namespace Bookstore
{
    #region fantastyka_zalogowany.php

    /// <summary>
    /// Runs the book list page from top to bottom when the script is requested. Main always returns
    /// 1, and MainValue wraps it so callers receive a PhpValue.
    /// </summary>
    [Pchp.Core.Script( /*FileName:*/"fantastyka_zalogowany.php", 637917783754631185L)]
    public abstract class fantastyka_zalogowany_php
    {
        /// <summary>
        /// Sends a browser that is not signed in to logowanie.php. Otherwise emits the page header,
        /// lists every row of the ksiazki table, then closes the connection.
        /// Database errors end the script after the header has already been written.
        /// </summary>
        public static long Main(Pchp.Core.Context ctx, Pchp.Core.PhpArray @locals, object @this, RuntimeTypeHandle @static)
        {
            // Registers this script as included in the context before any other work is done.
            ctx.OnInclude<fantastyka_zalogowany_php>();
            // The session has to be started before ctx.Session is read; otherwise the check below
            // would find no session data.
            Session.session_start(ctx);
            // Only the presence of the key is tested, not what it holds. When the key is absent,
            // the Location header is set and ScriptDiedException ends the request before any
            // markup is produced.
            if (!Operators.offsetExists(ctx.Session, "zalogowany")) { Web.header(ctx, "Location: logowanie.php", true, 0); throw new ScriptDiedException(); }
            // The header and navigation are written before the database is touched, so a failed
            // connection leaves this markup already in the output, followed by the error text.
            Operators.Echo("<!DOCTYPE html>\n<html>\n<head>\n    <title>Oferta</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n\n<style>\nbody{\n  background-color: #dddddd;\n}\n\n</style>\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index_zalogowany.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta_zalogowany.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas_zalogowany.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy_zalogowany.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"wylogowanie.php\">Wyloguj się</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>\n    ", @ctx);
            // The settings go through locals as PHP variables, so they behave as named script
            // variables rather than C# locals.
            locals.SetItemValue((IntStringKey)(new IntStringKey("servername")), (PhpValue)("localhost"));
            locals.SetItemValue((IntStringKey)(new IntStringKey("username")), (PhpValue)("root"));
            locals.SetItemValue((IntStringKey)(new IntStringKey("password")), (PhpValue)(""));
            locals.SetItemValue((IntStringKey)(new IntStringKey("dbname")), (PhpValue)("inzynieria"));
            // These aliases exist only to feed the mysqli constructor call below.
            PhpArray localsArray = (PhpArray)(@locals);
            IntStringKey connKey = (IntStringKey)(new IntStringKey("conn"));
            Context context = (Context)(@ctx);
            // Each setting is converted with AsString. The dbname value stays in value and is
            // converted inline as the constructor's fourth argument.
            PhpValue value = (PhpValue)(((PhpHashtable)(@locals))["servername"]);
            string servername = (string)(value.AsString(@ctx));
            value = (PhpValue)(((PhpHashtable)(@locals))["username"]);
            string username = (string)(value.AsString(@ctx));
            value = (PhpValue)(((PhpHashtable)(@locals))["password"]);
            string password = (string)(value.AsString(@ctx));
            value = (PhpValue)(((PhpHashtable)(@locals))["dbname"]);
            // The trailing arguments are passed as fixed values. The new object is wrapped with
            // PhpValue.FromClass and stored under "conn", which is where every later call site
            // looks for it.
            localsArray.SetItemValue((IntStringKey)(connKey), (PhpValue)((PhpValue.FromClass(new Peachpie.Library.MySql.MySqli.mysqli((Context)(context), (string)(servername), (string)(username), (string)(password), (string)(value.AsString(@ctx)), -1, (string)null, 0)))));
            // connect_error is read through the bool-typed site, so a non-empty error message
            // takes this branch.
            if ((connectErrorFlagSite.Target(connectErrorFlagSite, ((PhpHashtable)(@locals))["conn"], @ctx, new CallerTypeParam(@static))))
            {
                // The capacity of 2 matches the two pieces appended to the message.
                PhpString.Blob message = new PhpString.Blob(2);
                message.Add((string)("Connection failed: "));
                // The same property is read again through the value-typed site, so the message
                // text itself is appended rather than its truth value.
                PhpValue connectError = connectErrorSite.Target(connectErrorSite, ((PhpHashtable)(@locals))["conn"], @ctx, new CallerTypeParam(@static));
                message.Add((PhpValue)(connectError), (Context)@ctx);
                // Ends the request the way PHP die(message) does. For example, a refused
                // connection produces "Connection failed: " followed by the driver's message.
                throw new ScriptDiedException((PhpValue)(new PhpString((PhpString.Blob)(message))));
            }
            // The query text is kept in locals because the query call receives it by name through
            // IndirectLocal, not as a plain value.
            locals.SetItemValue((IntStringKey)(new IntStringKey("sql")), (PhpValue)("SELECT * FROM ksiazki"));
            // query is dispatched dynamically on the value stored under "conn", and its return
            // value is kept under the shared result key.
            locals.SetItemValue((IntStringKey)(CommonPhpArrayKeys.result), (PhpValue)(querySite.Target(querySite, ((PhpHashtable)(@locals))["conn"], @ctx, new CallerTypeParam(@static), new IndirectLocal((PhpArray)(@locals), (string)("sql")))));
            // num_rows is compared with 0 using PHP comparison rules. Only a count above zero
            // enters the loop.
            if ((Comparison.Compare((PhpValue)(numRowsSite.Target(numRowsSite, ((PhpHashtable)(@locals))[CommonPhpArrayKeys.result], @ctx, new CallerTypeParam(@static))), 0L) > 0))
            {
                // The loop has no counter: it stops when fetch_assoc returns a value that converts
                // to false, which mysqli gives after the last row.
                while ((true))
                {
                    locals.SetItemValue((IntStringKey)(new IntStringKey("row")), (PhpValue)(fetchAssocSite.Target(fetchAssocSite, ((PhpHashtable)(@locals))[CommonPhpArrayKeys.result], @ctx, new CallerTypeParam(@static))));
                    // The test reads the freshly stored row back from locals, so the same value
                    // drives both the exit check and the output.
                    if (!((PhpValue)(((PhpHashtable)(@locals))["row"])).ToBoolean()) { break; }
                    // The capacity of 8 matches the eight pieces appended for one row.
                    PhpString.Blob line = new PhpString.Blob(8);
                    // Every row links to the same kup.php target. Nothing identifying the row is
                    // added to the link.
                    line.Add((string)("<a name='submit' href='kup.php'>"));
                    line.Add((string)("Tytuł: "));
                    // Each column is converted to a string and passed through htmlspecialchars
                    // before it is appended. For example, a tytul of "A & B" is written as "Tytuł:
                    // A &amp; B".
                    line.Add((string)(Pchp.Library.Strings.htmlspecialchars(((PhpValue)(Operators.GetItemValue((PhpValue)(((PhpHashtable)(@locals))["row"]), (PhpValue)("tytul"), false))).ToString(@ctx))));
                    line.Add((string)(" || Autor:  "));
                    line.Add((string)(Pchp.Library.Strings.htmlspecialchars(((PhpValue)(Operators.GetItemValue((PhpValue)(((PhpHashtable)(@locals))["row"]), (PhpValue)("autor"), false))).ToString(@ctx))));
                    line.Add((string)(" || Wydawnictwo:  "));
                    line.Add((string)(Pchp.Library.Strings.htmlspecialchars(((PhpValue)(Operators.GetItemValue((PhpValue)(((PhpHashtable)(@locals))["row"]), (PhpValue)("wydawnictwo"), false))).ToString(@ctx))));
                    line.Add((string)("</a><br>"));
                    // One anchor followed by a br is echoed per row, in the order the result
                    // returns them.
                    Operators.Echo((PhpValue)(new PhpString((PhpString.Blob)(line))), @ctx);
                }
            }
            else
            {
                // This branch is taken when num_rows is zero, so an empty table prints only this
                // text.
                Operators.Echo((string)("0 results"), @ctx);
            }
            // The connection is closed only on this path; the connection-failure path has already
            // ended the script.
            closeSite.Target(closeSite, ((PhpHashtable)(@locals))["conn"], @ctx, new CallerTypeParam(@static));
            // Trailing markup is echoed after close, so it appears after the rows or after the "0
            // results" text.
            Operators.Echo((string)(" \n  </div>\n\n</div>"), @ctx);
            return (1);
        }

        /// <summary>
        /// Each call-site field is created once per class and caches how the member is resolved on
        /// later calls. This site converts connect_error to bool for the branch test.
        /// </summary>
        private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, bool>> connectErrorFlagSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, bool>>.Create(BinderFactory.GetField("connect_error", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(bool).TypeHandle, Pchp.CodeAnalysis.Semantics.AccessMask.Read));
        /// <summary>
        /// Reads the same connect_error property, but as a PhpValue so its text can go into the
        /// failure message.
        /// </summary>
        private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, PhpValue>> connectErrorSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, PhpValue>>.Create(BinderFactory.GetField("connect_error", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle, Pchp.CodeAnalysis.Semantics.AccessMask.Read));
        /// <summary>
        /// The extra IndirectLocal parameter lets query receive $sql by name from the locals array.
        /// </summary>
        private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, IndirectLocal, PhpValue>> querySite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, IndirectLocal, PhpValue>>.Create(BinderFactory.InstanceFunction("query", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));
        private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, PhpValue>> numRowsSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, PhpValue>>.Create(BinderFactory.GetField("num_rows", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle, Pchp.CodeAnalysis.Semantics.AccessMask.Read));
        /// <summary>
        /// Bound the same way as querySite but with no argument, returning the next row or a falsy
        /// value.
        /// </summary>
        private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, PhpValue>> fetchAssocSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, PhpValue>>.Create(BinderFactory.InstanceFunction("fetch_assoc", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));
        /// <summary>
        /// An Action is used because the result of close is never used.
        /// </summary>
        private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Action<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam>> closeSite = global::System.Runtime.CompilerServices.CallSite<global::System.Action<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam>>.Create(BinderFactory.InstanceFunction("close", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(void).TypeHandle));
        public static PhpValue MainValue(Pchp.Core.Context ctx, Pchp.Core.PhpArray @locals, object @this, RuntimeTypeHandle @static) => Main(ctx, @locals, @this, @static);
    }

    #endregion
}
