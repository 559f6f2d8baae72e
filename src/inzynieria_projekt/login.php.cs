/*
 * Handles a login form post: it starts the session, checks that both `login` and `haslo` were
 * posted, connects to MySQL and looks for a matching row in `users`. On a match it marks the
 * session as logged in, stores the row's login and redirects to index_zalogowany.php; otherwise it
 * stores an error message in the session and redirects back to loglogowanie.php. Script variables
 * live in the `locals` array by name, so the included polacz_php and the dynamic call sites all
 * read and write the same entries. The cached call sites declared as static fields carry each
 * property read and method call made on the connection and result objects.
 */
using System;
using System.Runtime.CompilerServices;
using Pchp.Core;
using Pchp.Core.Dynamic;
using Pchp.Core.Utilities;

namespace inzynieria_projekt
{
    /// <summary>
    /// Registers the class under the script path login.php so the runtime can resolve and include
    /// it by that name.
    /// </summary>
    [Script("login.php", 637918417775802054L)]
    public abstract class login_php
    {
        /// <summary>
        /// Reads `connect_errno` from the connection for the success test; a second identical site
        /// is used for the echo, so each use site caches its own binding.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.PhpValue>> connectErrnoSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.GetField("connect_errno", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(Pchp.Core.PhpValue).TypeHandle, (Pchp.CodeAnalysis.Semantics.AccessMask)(1)));
        private static readonly System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.PhpValue>> connectErrnoEchoSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.GetField("connect_errno", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(Pchp.Core.PhpValue).TypeHandle, (Pchp.CodeAnalysis.Semantics.AccessMask)(1)));
        /// <summary>
        /// The `IndirectLocal` argument passes the `sql` entry of `locals` by reference, so `query`
        /// sees whatever string is stored under that key at call time.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.IndirectLocal, Pchp.Core.PhpValue>> querySite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.IndirectLocal, Pchp.Core.PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("query", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(Pchp.Core.PhpValue).TypeHandle));
        /// <summary>
        /// Reads `num_rows` from the query result; the value is copied into `ilu_userow` and
        /// compared with zero to decide whether the credentials matched.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.PhpValue>> numRowsSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.GetField("num_rows", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(Pchp.Core.PhpValue).TypeHandle, (Pchp.CodeAnalysis.Semantics.AccessMask)(1)));
        /// <summary>
        /// Fetches only one row, so if several rows match, the session gets the login from the
        /// first one returned.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.PhpValue>> fetchAssocSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam, Pchp.Core.PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("fetch_assoc", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(Pchp.Core.PhpValue).TypeHandle));
        /// <summary>
        /// `free_result` returns nothing, so this site is an Action and no value is kept.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<System.Action<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam>> freeResultSite = System.Runtime.CompilerServices.CallSite<System.Action<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("free_result", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(void).TypeHandle));
        /// <summary>
        /// Closes the connection once the query branch finishes, including when no rows matched or
        /// the query failed.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<System.Action<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam>> closeSite = System.Runtime.CompilerServices.CallSite<System.Action<System.Runtime.CompilerServices.CallSite, Pchp.Core.PhpValue, Pchp.Core.Context, Pchp.Core.Dynamic.CallerTypeParam>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("close", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(void).TypeHandle));
        /// <summary>
        /// Entry point for the script body; `locals` holds the script's variables by name and is
        /// shared with included scripts, and the return value is the script's include result.
        /// </summary>
        public static long Run(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self)
        {
            // Records this script as included in the context before any other work runs.
            ctx.OnInclude<login_php>();
            // The session must be started before `ctx.Session` is read or written further down,
            // and before `session_regenerate_id`.
            Pchp.Library.Session.session_start(ctx);
            // Either field missing sends the client back to the form, e.g. a post with only
            // `login` set fails the second test and redirects without touching the database.
            if (((!Operators.offsetExists((ctx).Post, "login")) || (!Operators.offsetExists((ctx).Post, "haslo"))))
            {
                // Sends a Location header that replaces any earlier one, turning the response into
                // a redirect to the form page.
                Pchp.Library.Web.header(ctx, "Location: logowanie.php", true, (long)(0));
                // Ends the request here, as PHP exit would, so nothing below runs when a field is
                // missing.
                throw new Pchp.Core.ScriptDiedException();
            }

            // polacz_php runs at most once per context and writes into the same `locals`, which is
            // where `host`, `db_login`, `db_haslo` and `db_name` are read from for the connection.
            if (ctx.CheckIncludeOnce<polacz_php>()) polacz_php.Run(ctx, locals, @this, self);

            /* [login.php]: 10 [2]: $polaczenie = @new mysqli( $host, $db_login, $db_haslo, $db_name );
             */
            var connection = ((Func<Peachpie.Library.MySql.MySqli.mysqli>)(() => { ctx.DisableErrorReporting(); var r = new Peachpie.Library.MySql.MySqli.mysqli(ctx, (locals)["host"].AsString(ctx), (locals)["db_login"].AsString(ctx), (locals)["db_haslo"].AsString(ctx), (locals)["db_name"].AsString(ctx)); ctx.EnableErrorReporting(); return r; }))();
            // Error reporting is turned off only for the constructor call, so a failed connect
            // emits no warning and is instead detected through `connect_errno`.
            locals.SetItemValue(new IntStringKey("polaczenie"), PhpValue.FromClass(connection));

            // A nonzero error code skips the whole query branch, including the redirect and the
            // final `close`.
            if (connectErrnoSite.Target(connectErrnoSite, (locals)["polaczenie"], ctx, new CallerTypeParam(self)) != (PhpValue)(0L))
            {
                // Echoes the code right after the word, e.g. code 2002 prints "Error2002", and the
                // response carries no redirect.
                Operators.Echo("Error" + connectErrnoEchoSite.Target(connectErrnoEchoSite, (locals)["polaczenie"], ctx, new CallerTypeParam(self)).ToString(ctx), ctx);
            }
            else
            {
                /* [login.php]: 14 [2]: $login = $_POST['login'];
                 */
                locals.SetItemValue(new IntStringKey("login"), (ctx.Post)["login"].GetValue().DeepCopy());

                /* [login.php]: 15 [2]: $haslo = $_POST['haslo'];
                 */
                locals.SetItemValue(new IntStringKey("haslo"), (ctx.Post)["haslo"].GetValue().DeepCopy());

                // Escaping goes through the open connection so it follows that connection's
                // character set; the escaped text is placed inside single-quoted literals in the
                // query.
                string escapedLogin = connection.real_escape_string((locals)["login"].ToString(ctx)).ToString();
                // `haslo` is escaped the same way and compared as a plain string in the WHERE
                // clause.
                string escapedPassword = connection.real_escape_string((locals)["haslo"].ToString(ctx)).ToString();
                // Example: login `ab` and haslo `x` give SELECT * FROM users WHERE login='ab' AND
                // haslo='x'; the string is stored under `sql` so the query site can read it by
                // reference.
                locals.SetItemValue(new IntStringKey("sql"), PhpValue.Create("SELECT * FROM users WHERE login='" + escapedLogin + "' AND haslo='" + escapedPassword + "'"));

                /* [login.php]: 18 [2]: $wynik = @$polaczenie->query( $sql );
                 */
                locals.SetItemValue(new IntStringKey("wynik"), ((Func<PhpValue>)(() => { ctx.DisableErrorReporting(); var r = querySite.Target(querySite, (locals)["polaczenie"], ctx, new CallerTypeParam(self), new IndirectLocal(locals, new IntStringKey("sql"))); ctx.EnableErrorReporting(); return r; }))());

                /* [login.php]: 19 [2]: if ($wynik)
                 */

                /* <condition>: 19 [2]: $wynik
                 */
                if ((locals)["wynik"].ToBoolean())
                {
                    /* [login.php]: 21 [3]: $ilu_userow = $wynik->num_rows;
                     */
                    locals.SetItemValue(new IntStringKey("ilu_userow"), numRowsSite.Target(numRowsSite, (locals)["wynik"], ctx, new CallerTypeParam(self)).GetValue().DeepCopy());

                    /* [login.php]: 22 [3]: if ($ilu_userow > 0)
                     */

                    /* <condition>: 22 [3]: $ilu_userow > 0
                     */
                    if ((Comparison.Compare((locals)["ilu_userow"], (long)(0)) > 0))
                    {
                        // Passing true discards the old session data before `zalogowany` and
                        // `login` are written, so the logged-in state lives only under the new
                        // session id; `blad` is then cleared and the result freed before the
                        // redirect header is sent.
                        Pchp.Library.Session.session_regenerate_id(ctx, true);

                        /* [login.php]: 24 [4]: $_SESSION['zalogowany'] = true;
                         */
                        ctx.Session.SetItemValue(new IntStringKey("zalogowany"), (PhpValue)(true));

                        /* [login.php]: 25 [4]: $wiersz = $wynik->fetch_assoc();
                         */
                        locals.SetItemValue(new IntStringKey("wiersz"), fetchAssocSite.Target(fetchAssocSite, (locals)["wynik"], ctx, new CallerTypeParam(self)));

                        /* [login.php]: 26 [4]: $_SESSION['login'] = $wiersz['login'];
                         */
                        ctx.Session.SetItemValue(new IntStringKey("login"), Operators.GetItemValue((locals)["wiersz"], (PhpValue)("login"), false).GetValue().DeepCopy());

                        /* [login.php]: 28 [4]: unset($_SESSION['blad']);
                         */
                        ctx.Session.UnsetValue(new IntStringKey("blad"));

                        /* [login.php]: 29 [4]: $wynik->free_result();
                         */
                        freeResultSite.Target(freeResultSite, (locals)["wynik"], ctx, new CallerTypeParam(self));

                        /* [login.php]: 30 [4]: header('Location: index_zalogowany.php');
                         */
                        Pchp.Library.Web.header(ctx, "Location: index_zalogowany.php", true, (long)(0));
                    }
                    else
                    {
                        /* [login.php]: 33 [4]: $_SESSION['blad'] = '<span style="color:red">nieprawidłowy login lub hasło</span>';
                         */
                        ctx.Session.SetItemValue(new IntStringKey("blad"), (PhpValue)("<span style=\"color:red\">nieprawidłowy login lub hasło</span>"));

                        /* [login.php]: 34 [4]: header('Location: logowanie.php');
                         */
                        Pchp.Library.Web.header(ctx, "Location: logowanie.php", true, (long)(0));
                    }
                }

                /* [login.php]: 38 [2]: $polaczenie->close();
                 */
                closeSite.Target(closeSite, (locals)["polaczenie"], ctx, new CallerTypeParam(self));
            }

            // Returns 1, the value PHP gives an included script that has no explicit return.
            return (long)(1);
        }

        /// <summary>
        /// Same as `Run`, with the numeric result wrapped as a `PhpValue` for callers that expect
        /// one.
        /// </summary>
        public static PhpValue RunAsValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self) => Run(ctx, locals, @this, self);
    }
}
