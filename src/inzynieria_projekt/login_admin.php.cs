/*
 * Handles the admin login form post and either signs the admin in or sends them back with an
 * error. It starts the session and redirects to panel.php unless both `login` and `haslo` were
 * posted. Otherwise it runs the included connection script against the shared `locals` table and
 * opens a MySQL connection from its `host`, `db_login`, `db_haslo` and `db_name` entries. It then
 * looks the credentials up in `admini`: a match marks the session as logged in and redirects to
 * index_admin.php, and no match stores an error message and redirects to panel.php. The static
 * call sites at the bottom resolve property reads and method calls on the connection and result at
 * run time.
 */
using System;
using Pchp.Core;
using Pchp.Core.Utilities;
using Pchp.Library;
namespace inzynieria_projekt
{
    [Script("login_admin.php", 637917870295212303L)]
    public abstract class login_admin_php
    {
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @static)
        {
            // Registers this script as included in the current request context.
            ctx.OnInclude<login_admin_php>();
            // The session must be open before `$_SESSION` is read or written below and before any
            // header is sent.
            Session.session_start(ctx, null);
            // Both fields are required; if either is absent the request is bounced before any
            // database work.
            if (!((Operators.offsetExists(ctx.Post, "login")) && (Operators.offsetExists(ctx.Post, "haslo"))))
            {
                Web.header(ctx, "Location: panel.php", true, 0);
                // Throwing ScriptDiedException ends the request here, so nothing after the
                // redirect header runs.
                throw new ScriptDiedException();
            }
            // Include-once semantics: the connection script runs only the first time it is
            // included in this request, and it shares this script's `locals`.
            if (ctx.CheckIncludeOnce<polacz_php>()) polacz_php.Run(ctx, locals, @this, @static);
            // `zmienne` is the same table as `locals`, so values written through
            // `locals.SetItemValue` are read back through `zmienne`.
            PhpHashtable zmienne = locals;
            // Error reporting is switched off around the constructor, so a failed connect prints
            // no warning; failure is detected through `connect_errno` afterwards.
            ctx.DisableErrorReporting();
            var polaczenie = new Peachpie.Library.MySql.MySqli.mysqli(ctx, zmienne["host"].AsString(ctx), zmienne["db_login"].AsString(ctx), zmienne["db_haslo"].AsString(ctx), zmienne["db_name"].AsString(ctx), -1, null, 0);
            ctx.EnableErrorReporting();
            locals.SetItemValue(new IntStringKey("polaczenie"), PhpValue.FromClass(polaczenie));
            // A non-zero `connect_errno` means the connection failed, and the error branch is
            // taken instead of the lookup.
            if (ConnectErrnoCheck.Target(ConnectErrnoCheck, zmienne["polaczenie"], ctx, new Pchp.Core.Dynamic.CallerTypeParam(@static)) != (PhpValue)0L)
            {
                // The blob is sized for its two parts, the "Error: " prefix and the value read
                // through ConnectErrnoMessage.
                PhpString.Blob komunikat = new PhpString.Blob(2);
                komunikat.Add("Error: ");
                komunikat.Add(ConnectErrnoMessage.Target(ConnectErrnoMessage, zmienne["polaczenie"], ctx, new Pchp.Core.Dynamic.CallerTypeParam(@static)), ctx);
                Operators.Echo(new PhpString(komunikat), ctx);
            }
            else
            {
                // DeepCopy gives the local its own value, so the rewrites below do not change the
                // posted array.
                locals.SetItemValue(new IntStringKey("login"), ((PhpHashtable)ctx.Post)["login"].GetValue().DeepCopy());
                locals.SetItemValue(new IntStringKey("haslo"), ((PhpHashtable)ctx.Post)["haslo"].GetValue().DeepCopy());
                // Both inputs are HTML-encoded with both quote styles before the query, so the
                // lookup compares encoded text; for example `<` is stored as `&lt;`.
                locals.SetItemValue(new IntStringKey("login"), (PhpValue)Strings.htmlentities(Pchp.Core.Convert.ToPhpString(zmienne["login"], ctx), Strings.QuoteStyle.BothQuotes, "UTF-8", true));
                locals.SetItemValue(new IntStringKey("haslo"), (PhpValue)Strings.htmlentities(Pchp.Core.Convert.ToPhpString(zmienne["haslo"], ctx), Strings.QuoteStyle.BothQuotes, "UTF-8", true));
                ctx.DisableErrorReporting();
                PhpValue polaczenieWartosc = zmienne["polaczenie"];
                // Each value is passed through mysqli_real_escape_string on this connection before
                // sprintf puts it inside the single-quoted `%s` placeholders.
                string zapytanie = Strings.sprintf(ctx, "SELECT * FROM admini WHERE login='%s' AND haslo='%s'", new PhpValue[] { (PhpValue)Peachpie.Library.MySql.MySqli.Functions.mysqli_real_escape_string((Peachpie.Library.MySql.MySqli.mysqli)Pchp.Core.Convert.AsObject(zmienne["polaczenie"]), Pchp.Core.Convert.ToPhpString(zmienne["login"], ctx)), (PhpValue)Peachpie.Library.MySql.MySqli.Functions.mysqli_real_escape_string((Peachpie.Library.MySql.MySqli.mysqli)Pchp.Core.Convert.AsObject(zmienne["polaczenie"]), Pchp.Core.Convert.ToPhpString(zmienne["haslo"], ctx)) });
                // If sprintf yields null, false is passed as the query argument; the query result
                // is false when it fails, with warnings suppressed.
                PhpValue rezultat = Query.Target(Query, polaczenieWartosc, ctx, new Pchp.Core.Dynamic.CallerTypeParam(@static), zapytanie != null ? (PhpValue)zapytanie : PhpValue.False);
                ctx.EnableErrorReporting();
                locals.SetItemValue(new IntStringKey("rezultat"), rezultat);
                // A false result skips both redirects, and the request falls through to closing
                // the connection.
                if (rezultat.ToBoolean())
                {
                    locals.SetItemValue(new IntStringKey("ilu_adminow"), NumRows.Target(NumRows, zmienne["rezultat"], ctx, new Pchp.Core.Dynamic.CallerTypeParam(@static)).GetValue().DeepCopy());
                    // Any positive row count counts as a successful login; only the first row is
                    // fetched below.
                    if (Comparison.Compare(zmienne["ilu_adminow"], 0L) > 0)
                    {
                        // The session id is regenerated and the old session is deleted before the
                        // logged-in flag is stored in it.
                        Session.session_regenerate_id(ctx, true);
                        ctx.Session.SetItemValue(new IntStringKey("zalogowany"), true);
                        locals.SetItemValue(new IntStringKey("wiersz"), FetchAssoc.Target(FetchAssoc, zmienne["rezultat"], ctx, new Pchp.Core.Dynamic.CallerTypeParam(@static)));
                        // The session's `login` and `haslo` come from the database row, not from
                        // the posted input.
                        ctx.Session.SetItemValue(new IntStringKey("login"), Operators.GetItemValue(zmienne["wiersz"], (PhpValue)"login", false).GetValue().DeepCopy());
                        ctx.Session.SetItemValue(new IntStringKey("haslo"), Operators.GetItemValue(zmienne["wiersz"], (PhpValue)"haslo", false).GetValue().DeepCopy());
                        // Clears any earlier failed-login message so it is not shown after a
                        // successful login.
                        ctx.Session.UnsetValue(new IntStringKey("blad"));
                        FreeResult.Target(FreeResult, zmienne["rezultat"], ctx, new Pchp.Core.Dynamic.CallerTypeParam(@static));
                        // No ScriptDiedException follows this redirect, so execution continues to
                        // close the connection.
                        Web.header(ctx, "Location: index_admin.php", true, 0);
                    }
                    else
                    {
                        // The message is stored as ready-made HTML markup for a later page to
                        // output.
                        ctx.Session.SetItemValue(new IntStringKey("blad"), (PhpValue)@"<span style=""color:red"">Nieprawidłowy login lub hasło!</span>");
                        Web.header(ctx, "Location: panel.php", true, 0);
                    }
                }
                // Runs after both the match and the no-match branches, and also when the query
                // failed.
                Close.Target(Close, zmienne["polaczenie"], ctx, new Pchp.Core.Dynamic.CallerTypeParam(@static));
            }
            // Returns 1 as the script's include result.
            return 1L;
        }
        /// <summary>
        /// Cached dynamic call site that reads the `connect_errno` property of whatever value it is
        /// given.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>> ConnectErrnoCheck = System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.GetField("connect_errno", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle, Pchp.CodeAnalysis.Semantics.AccessMask.Read));
        private static readonly System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>> ConnectErrnoMessage = System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.GetField("connect_errno", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle, Pchp.CodeAnalysis.Semantics.AccessMask.Read));
        /// <summary>
        /// Call site that invokes `query` with one argument on the connection value.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue, PhpValue>> Query = System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("query", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));
        /// <summary>
        /// Reads `num_rows` from the query result.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>> NumRows = System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.GetField("num_rows", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle, Pchp.CodeAnalysis.Semantics.AccessMask.Read));
        private static readonly System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>> FetchAssoc = System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam, PhpValue>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("fetch_assoc", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));
        /// <summary>
        /// FreeResult and Close are void method call sites; their results are discarded.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.CallSite<Action<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam>> FreeResult = System.Runtime.CompilerServices.CallSite<Action<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("free_result", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(void).TypeHandle));
        private static readonly System.Runtime.CompilerServices.CallSite<Action<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam>> Close = System.Runtime.CompilerServices.CallSite<Action<System.Runtime.CompilerServices.CallSite, PhpValue, Context, Pchp.Core.Dynamic.CallerTypeParam>>.Create(Pchp.Core.Dynamic.BinderFactory.InstanceFunction("close", Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(void).TypeHandle));
        /// <summary>
        /// Wraps Main's numeric result as a PhpValue for callers that need a value.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @static) => (PhpValue)Main(ctx, locals, @this, @static);
    }
}
