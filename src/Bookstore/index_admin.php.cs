/*
 * Renders the admin home page. It starts the session and sends a Location header to panel.php when
 * "zalogowany" is absent from the session. Otherwise it echoes a fixed header with admin
 * navigation, a greeting built from the session's login value, and a static body and footer. The
 * script touches no database and returns 1.
 */
using System;
using Pchp.Core;
using Pchp.Core.Dynamic;
using Pchp.Library;

namespace Bookstore
{
    #region index_admin.php

    /// <summary>
    /// The attribute ties this class to index_admin.php so the runtime can find the script by that
    /// file name.
    /// </summary>
    [Pchp.Core.Script( /*FileName:*/"index_admin.php", 637917884820061803L)]
    public abstract class index_admin_php
    {
        public static long Main(Pchp.Core.Context ctx, Pchp.Core.PhpArray @locals, object @this, RuntimeTypeHandle @static)
        {
            ctx.OnInclude<index_admin_php>();
            Session.session_start(ctx);
            // The check looks only at the key "zalogowany", the same key the user pages test.
            if (!Operators.offsetExists(ctx.Session, "zalogowany")) { Web.header(ctx, "Location: panel.php", true, 0); throw new ScriptDiedException(); }
            Operators.Echo((string)("<!DOCTYPE html>\n<html>\n<head>\n    <title>Strona główna</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n<style>\nbody{\n  background-color: #dddddd;\n}\n\np {\ntext-align: center;\nfont-size: 30px;\n}\n\np1 {\ntext-align: center;\n}\n</style>\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index_admin.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta_admin.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"użytkownicy.php\">Zarejestrowani użytkownicy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"wylogowanie.php\">Wyloguj się</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n\n        "), @ctx);
            // The capacity of 3 matches the three greeting pieces.
            PhpString.Blob greeting = new PhpString.Blob(3);
            greeting.Add("Witaj ");
            // login is read without a presence check of its own, and it is HTML-escaped before
            // output. For example, a login of "<b>" is written as "&lt;b&gt;".
            greeting.Add(Pchp.Library.Strings.htmlspecialchars(ctx.Session["login"].ToString(ctx)));
            greeting.Add("!");
            Operators.Echo(new PhpString(greeting), ctx);
            // Everything after the greeting is one fixed block of markup, closing the header and
            // the document.
            Operators.Echo((string)("    </header>\n<center><h1 class=\"display-4\">WITAMY W NASZEJ KSIĘGARNI</h1></center>\n<p class=\"aligncenter\">\n    <img src=\"grafiki/main.jpg\" width=\"1000\" height=\"600\" style=\"display: block; margin: auto\" />\n</p>\n<p><i>Zarządzaj stroną!</i></p>\n<br></br>\n<br></br>\n<footer class=\"border-top footer text-muted\">\n        <div class=\"container\">\n            Jan Kowalski 12345 Inżynieria oprogramowania\n        </div>\n    </footer>\n\n    </section>\n</body>\n</html>"), @ctx);
            // Returns 1, like a PHP include that has no explicit return.
            return (1);
        }
        /// <summary>
        /// Wraps the long result of Main in a PhpValue for callers that expect one.
        /// </summary>
        public static PhpValue MainValue(Pchp.Core.Context ctx, Pchp.Core.PhpArray @locals, object @this, RuntimeTypeHandle @static) => Main(ctx, @locals, @this, @static);
    }

    #endregion
}
