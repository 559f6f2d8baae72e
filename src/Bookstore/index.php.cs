/*
 * Writes the visitors' home page as one fixed block of HTML, with no input, session or branching.
 * Main records the script as included in the request context, appends the whole page to the
 * context's output and returns 1. MainValue makes the same call and hands back the result as a
 * PhpValue. The menu links to oferta.php, onas.php, naszesklepy.php, logowanie.php,
 * rejestracja.php and panel.php, and the brand link leads back to index.php.
 */
using System;
using Pchp.Core;

namespace Bookstore
{
    #region index.php

    /// <summary>
    /// Home page for visitors: the layout of the signed-in home page, with the visitor menu and no
    /// greeting.
    /// </summary>
    [Pchp.Core.Script( /*FileName:*/"index.php", 639327690000000000L)]
    public abstract class index_php
    {
        /// <summary>
        /// Writes the page. It needs no session, so anyone can open it.
        /// </summary>
        public static long Main(Pchp.Core.Context ctx, Pchp.Core.PhpArray @locals, object @this, RuntimeTypeHandle @static)
        {
            // Adds index_php to the context's set of included scripts. After this,
            // CheckIncludeOnce<index_php> returns false for the rest of the request, so an
            // include_once of this page would not run it again.
            ctx.OnInclude<index_php>();
            // The page is a single literal, so nothing in it is escaped or filled in at run time.
            // Echo turns it into text with PhpValue.ToString, which leaves a string unchanged, and
            // appends it to the context's output buffer. The stylesheet link carries an integrity
            // hash, so a browser drops the stylesheet if the downloaded file does not match that
            // hash.
            Operators.Echo((string)("<!DOCTYPE html>\n<html>\n<head>\n    <title>Strona główna</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n<style>\nbody{\n  background-color: #dddddd;\n}\n\np {\ntext-align: center;\nfont-size: 30px;\n}\n\np1 {\ntext-align: center;\n}\n</style>\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"logowanie.php\">Zaloguj się</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"rejestracja.php\">Rejestracja</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"panel.php\">Panek administracyjny</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n\n            </header>\n<center><h1 class=\"display-4\">WITAMY W NASZEJ KSIĘGARNI</h1></center>\n<p class=\"aligncenter\">\n    <img src=\"grafiki/main.jpg\" width=\"1000\" height=\"600\" style=\"display: block; margin: auto\" />\n</p>\n<p><i>Oferujemy wiele książek. Zapraszamy do zapoznania się ze stroną.</i></p>\n<br></br>\n<br></br>\n<footer class=\"border-top footer text-muted\">\n        <div class=\"container\">\n            Jan Kowalski 12345 Inżynieria oprogramowania\n        </div>\n    </footer>\n\n    </section>\n</body>\n</html>"), @ctx);
            // Returns 1, the value a PHP include yields when the script has no return of its own.
            return (1);
        }
        /// <summary>
        /// Runs Main and turns its long result into a PhpValue through the implicit long
        /// conversion.
        /// </summary>
        public static PhpValue MainValue(Pchp.Core.Context ctx, Pchp.Core.PhpArray @locals, object @this, RuntimeTypeHandle @static) => Main(ctx, @locals, @this, @static);
    }

    #endregion
}
