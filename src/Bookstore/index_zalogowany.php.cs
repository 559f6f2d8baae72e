/*
 * Renders the home page for signed-in visitors. It starts the session and redirects to
 * logowanie.php when "zalogowany" is missing. Otherwise it echoes a fixed header whose navigation
 * links to the _zalogowany pages, an escaped greeting built from the session login, and a static
 * body and footer. No database is touched, and the script returns 1 after writing the whole
 * document.
 */
using System;
using Pchp.Core;
using Pchp.Core.Dynamic;
using Pchp.Library;

namespace Bookstore
{
    #region index_zalogowany.php

    /// <summary>
    /// The attribute registers this class as index_zalogowany.php with the runtime.
    /// </summary>
    [Pchp.Core.Script( /*FileName:*/"index_zalogowany.php", 637917867609651230L)]
    public abstract class index_zalogowany_php
    {
        public static long Main(Pchp.Core.Context ctx, Pchp.Core.PhpArray @locals, object @this, RuntimeTypeHandle @static)
        {
            ctx.OnInclude<index_zalogowany_php>();
            // The session must be started before ctx.Session is queried below.
            Session.session_start(ctx);
            // Only the key's presence decides the redirect. ScriptDiedException stops the script
            // before any markup is written.
            if (!Operators.offsetExists(ctx.Session, "zalogowany")) { Web.header(ctx, "Location: logowanie.php", true, 0); throw new ScriptDiedException(); }
            // The navigation here matches the book listing page's header, so both pages show the
            // same links.
            Operators.Echo((string)("<!DOCTYPE html>\n<html>\n<head>\n    <title>Strona główna</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n<style>\nbody{\n  background-color: #dddddd;\n}\n\np {\ntext-align: center;\nfont-size: 30px;\n}\n\np1 {\ntext-align: center;\n}\n</style>\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index_zalogowany.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta_zalogowany.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas_zalogowany.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy_zalogowany.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"wylogowanie.php\">Wyloguj się</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n\n        "), @ctx);
            // The capacity of 3 matches the three pieces of the greeting.
            PhpString.Blob greeting = new PhpString.Blob(3);
            greeting.Add("Witaj ");
            // login is HTML-escaped before output; for example, "a&b" appears as "a&amp;b". Its
            // presence is not checked, since only "zalogowany" was tested.
            greeting.Add(Pchp.Library.Strings.htmlspecialchars(ctx.Session["login"].ToString(ctx)));
            greeting.Add("!");
            Operators.Echo(new PhpString(greeting), ctx);
            // The closing markup differs from the admin page only in the tagline paragraph.
            Operators.Echo((string)("    </header>\n<center><h1 class=\"display-4\">WITAMY W NASZEJ KSIĘGARNI</h1></center>\n<p class=\"aligncenter\">\n    <img src=\"grafiki/main.jpg\" width=\"1000\" height=\"600\" style=\"display: block; margin: auto\" />\n</p>\n<p><i>Oferujemy wiele książek. Zapraszamy do zapoznania się ze stroną.</i></p>\n<br></br>\n<br></br>\n<footer class=\"border-top footer text-muted\">\n        <div class=\"container\">\n            Jan Kowalski 12345 Inżynieria oprogramowania\n        </div>\n    </footer>\n\n    </section>\n</body>\n</html>"), @ctx);
            // Returns 1, matching PHP's result for an include that has no return statement.
            return (1);
        }
        /// <summary>
        /// Adapts Main's long result into a PhpValue.
        /// </summary>
        public static PhpValue MainValue(Pchp.Core.Context ctx, Pchp.Core.PhpArray @locals, object @this, RuntimeTypeHandle @static) => Main(ctx, @locals, @this, @static);
    }

    #endregion
}
