/*
 * Deletes rows from ksiazki whose tytul equals a posted value, for sessions that have the
 * zalogowany key. It runs the same session check and redirect to panel.php as the add page, then
 * runs polacz_php and opens a mysqli connection on every request. On a POST with tytul it builds
 * an escaped DELETE statement and runs it through deleteSite. A true result sets the
 * udaneusuniecie session flag and a Location header to pousunieciu.php. The form markup and the
 * print-and-remove handling of e_ session messages follow, with Usuń as the submit label.
 */
namespace inzynieria_projekt
{
    using System;
    using Pchp.Core;
    using Pchp.Core.Dynamic;

    /// <summary>
    /// Abstract and static only; the page is reached through Main or MainValue.
    /// </summary>
    [Pchp.Core.ScriptAttribute(@"fantastyka_usun.php", 637918430607355539L)]
    public abstract class fantastyka_usun_php
    {
        /// <summary>
        /// Runs the page for one request with locals as the PHP variable table shared with
        /// polacz_php, and returns 1 whether it redirects early or renders the form.
        /// </summary>
        public static long Main(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object @this, System.RuntimeTypeHandle callerType)
        {
            ctx.OnInclude<global::inzynieria_projekt.fantastyka_usun_php>(); // fantastyka_usun.php


            // The session must be started before ctx.Session is read for zalogowany,
            // udaneusuniecie and the e_ keys.
            global::Pchp.Library.Session.session_start(ctx, null);
            // Only whether the key exists is tested; without it a Location header to panel.php is
            // set and Main returns before connecting or writing markup.
            if (!global::Pchp.Core.Operators.offsetExists(ctx.Session, "zalogowany"))
            {
                global::Pchp.Library.Web.header(ctx, @"Location: panel.php", true, 0);
                return 1L;
            }
            // Unlike the add page, polacz_php runs and the connection is opened before the POST
            // check, so even a plain visit connects.
            if (ctx.CheckIncludeOnce<global::inzynieria_projekt.polacz_php>()) global::inzynieria_projekt.polacz_php.Run(ctx, locals, @this, callerType);
            locals.SetItemValue(new IntStringKey("polaczenie"), PhpValue.FromClass(new global::Peachpie.Library.MySql.MySqli.mysqli(ctx, ((global::Pchp.Core.PhpHashtable)locals)[new IntStringKey("host")].AsString(ctx), ((global::Pchp.Core.PhpHashtable)locals)[new IntStringKey("db_login")].AsString(ctx), ((global::Pchp.Core.PhpHashtable)locals)[new IntStringKey("db_haslo")].AsString(ctx), ((global::Pchp.Core.PhpHashtable)locals)[new IntStringKey("db_name")].AsString(ctx))));
            // Only a posted tytul triggers a delete; no length or emptiness check is applied to it
            // first.
            if (global::Pchp.Core.Operators.offsetExists(ctx.Post, "tytul"))
            {
                locals.SetItemValue(new IntStringKey("tytul"), ((global::Pchp.Core.PhpHashtable)ctx.Post)[new IntStringKey("tytul")].GetValue().DeepCopy());
                // Three pieces: the DELETE text, tytul escaped by real_escape_string on this
                // connection, and the closing quote. Every row whose tytul matches is removed, so
                // duplicate titles are all deleted by one submission.
                var query = new PhpString.Blob(3);
                query.Add(@"DELETE FROM ksiazki WHERE tytul='");
                query.Add(escapeSite.Target(escapeSite, ((global::Pchp.Core.PhpHashtable)locals)[new IntStringKey("polaczenie")], ctx, new CallerTypeParam(callerType), ((global::Pchp.Core.PhpHashtable)locals)[new IntStringKey("tytul")]), ctx);
                query.Add(@"'");
                // The finished statement is kept in locals under query and passed from there to
                // deleteSite.
                locals.SetItemValue(new global::Pchp.Core.IntStringKey("query"), (Pchp.Core.PhpValue)(new PhpString(query)));
                // deleteSite binds query with a bool result. With no else branch, a false result
                // neither throws nor sets a message, and the form is just shown again.
                if (deleteSite.Target(deleteSite, ((global::Pchp.Core.PhpHashtable)locals)[new IntStringKey("polaczenie")], ctx, new CallerTypeParam(callerType), ((global::Pchp.Core.PhpHashtable)locals)[new IntStringKey("query")]))
                {
                    ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("udaneusuniecie"), (global::Pchp.Core.PhpValue)(global::Pchp.Core.PhpValue.Create(true)));
                    // The header call does not end Main, so the form markup below is still written
                    // after the redirect header is set.
                    global::Pchp.Library.Web.header(ctx, @"Location: pousunieciu.php", true, 0);
                }
            }

            ctx.Echo(@"
<!DOCTYPE HTML>
<html lang=""pl"">
<link rel=""stylesheet"" href=""https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css"" integrity=""sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z"" crossorigin=""anonymous"">
<head>
<title>Dodaj płytę</title>
<meta charset=""utf-8"" />
<meta http-equiv=""X-UA-Compatible"" content=""IE=edge,chrome=1"" />
<title>Dodaj</title>
<style>
body{
  background-color: #dddddd;
}
.error
{
color:red;
margin-top: 10px;
margin-bottom: 10px;
}

</style>


</head>

<body>
<header>
        <nav class=""navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3"">
            <div class=""container"">
                <a class=""navbar-brand"" asp-area="""" href=""index_admin.php"">Księgarnia</a>
                <button class=""navbar-toggler"" type=""button"" data-toggle=""collapse"" data-target="".navbar-collapse"" aria-controls=""navbarSupportedContent""
                        aria-expanded=""false"" aria-label=""Toggle navigation"">
                    <span class=""navbar-toggler-icon""></span>
                </button>
                <div class=""navbar-collapse collapse d-sm-inline-flex justify-content-between"">
                    <ul class=""navbar-nav flex-grow-1"">
                        <li class=""nav-item"">
                            <a class=""nav-link text-dark"" asp-area="""" href=""oferta_admin.php"">Oferta</a>
                        </li>
                        <li class=""nav-item"">
                            <a class=""nav-link text-dark"" asp-area="""" href=""użytkownicy.php"">Zarejestrowani użytkownicy</a>
                        </li>

                    </ul>
                    <ul class=""nav justify-content-end"">
                        <li class=""nav-item"">
                            <a class=""nav-link text-dark"" asp-area="""" href=""wylogowanie.php"">Wyloguj się</a>
                        </li>
                    </ul>
                </div>
            </div>
        </nav>
    </header>

<form method=""post"">

<center>Tytuł: <br /> <input type=""text"" name=""tytul""/></center><br/>

");
            // These blocks only print and then remove e_ keys that are already in the session;
            // this script does not set them.
            if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_tytul"))
            {
                var titleError = new PhpString.Blob(3);
                titleError.Add(@"<div class=""error"">");
                titleError.Add(((global::Pchp.Core.PhpHashtable)ctx.Session)[new IntStringKey("e_tytul")], ctx);
                titleError.Add(@"</div>");
                ctx.Echo(new PhpString(titleError));
                ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_tytul"));
            }

            ctx.Echo(@"<center>Autor: <br /> <input type=""text"" name=""autor""/></center><br/>

");
            // Same print-and-remove rule for e_autor.
            if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_autor"))
            {
                var authorError = new PhpString.Blob(3);
                authorError.Add(@"<div class=""error"">");
                authorError.Add(((global::Pchp.Core.PhpHashtable)ctx.Session)[new IntStringKey("e_autor")], ctx);
                authorError.Add(@"</div>");
                ctx.Echo(new PhpString(authorError));
                ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_autor"));
            }

            ctx.Echo(@"
<center>Wydawnictwo: <br /> <input type=""text"" name=""wydawnictwo""/></center><br/>
");
            // Same print-and-remove rule for e_wydawnictwo.
            if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_wydawnictwo"))
            {
                var publisherError = new PhpString.Blob(3);
                publisherError.Add(@"<div class=""error"">");
                publisherError.Add(((global::Pchp.Core.PhpHashtable)ctx.Session)[new IntStringKey("e_wydawnictwo")], ctx);
                publisherError.Add(@"</div>");
                ctx.Echo(new PhpString(publisherError));
                ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_wydawnictwo"));
            }

            ctx.Echo(@"

<center><input type=""submit"" value=""Usuń""/></center>

</form>");

            return 1L;
        }
        /// <summary>
        /// Binds query on the value under polaczenie with a PhpValue argument and a bool result, so
        /// the call can be the delete condition directly.
        /// </summary>
        static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, PhpValue, bool>> deleteSite = global::System.Runtime.CompilerServices.CallSite<Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, PhpValue, bool>>.Create(global::Pchp.Core.Dynamic.BinderFactory.InstanceFunction(@"query", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(bool).TypeHandle));
        /// <summary>
        /// Binds real_escape_string, taking and returning a PhpValue, used once on tytul.
        /// </summary>
        static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, PhpValue, PhpValue>> escapeSite = global::System.Runtime.CompilerServices.CallSite<Func<global::System.Runtime.CompilerServices.CallSite, PhpValue, Context, CallerTypeParam, PhpValue, PhpValue>>.Create(global::Pchp.Core.Dynamic.BinderFactory.InstanceFunction(@"real_escape_string", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(PhpValue).TypeHandle));
        /// <summary>
        /// Wraps the long 1 that Main returns as a PhpValue.
        /// </summary>
        public static PhpValue MainValue(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object @this, System.RuntimeTypeHandle callerType) => ((PhpValue)Main(ctx, locals, @this, callerType));
    }
}
