/*
 * Renders the public genre-selection page as one fixed block of HTML, with no session reads and no
 * input, so every request gets the same output. Main registers the script with the context, writes
 * the markup to the response and returns. The page shows six genre tiles in two rows of three.
 * Only the first tile is a real link, to fantastyka.php. The other five call an inline script
 * function that pops up an alert instead of navigating. MainValue exposes the same entry point
 * with a PhpValue result.
 */
using System;
using Pchp.Core;
using Pchp.Library;
using Pchp.Library.Spl;
using pchp = Pchp.Core.Dynamic;

namespace inzynieria_projekt
{
    #region oferta

#pragma warning disable 219, 162

    /// <summary>
    /// Global code of root naming context.
    /// </summary>
    [Script("oferta.php", 637917863986835005L)]
    public abstract class oferta_php
    {
        /// <summary>
        /// Runs the page top to bottom. The parameters carry the request context, the local
        /// variable table, the calling object and the calling class, but this body uses only ctx,
        /// since the page needs no variables. No header is set and no session is started, so output
        /// can begin at once.
        /// </summary>
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self)
        {
            // Registers this script with ctx before the page is written.
            ctx.OnInclude<oferta_php>();

            // <Root>
            Operators.Echo("<!DOCTYPE html>\n<html>\n<head>\n    <title>Oferta</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n\n<style>\n\ndiv1 {\n  margin-left: 250px;\n}\n        body {\n            background-color: #dddddd;\n        }\n    </style>\n\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"logowanie.php\">Zaloguj się</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"rejestracja.php\">Rejestracja</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"panel.php\">Panek administracyjny</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>   \n\n\n\n\n<center><p class=\"display-4\">Wybierz gatunek:</p></center>\n\n<div1 class=\"row\">\n  <div1 class=\"column\">\n    <a href=\"fantastyka.php\"><img src=\"grafiki/fantastyka.jpg\" width=\"300\" height=\"168\"></a>\n    </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/dladzieci.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/sport.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  </div1>\n  <div1 class=\"row\">\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/nauka.jpg\" width=\"300\" height=\"168\"></a>\n    </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/podroze.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/kryminaly.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  </div1>\n\n  <script>\n    function myFunction() {\n        alert(\"Dostępne wkrótce!\");\n    }\n    </script>\n\n<br></br>\n<br></br>\n<br></br>\n<br></br>\n<br></br>\n<br />\n<br></br>\n<br />\n<br></br>\n<br />\n<br />\n<footer class=\"border-top footer text-muted\">\n        <div class=\"container\">\n            Jan Nowak 00000 Inżynieria oprogramowania\n        </div>\n    </footer>", ctx);
            // Returns 1, the value a PHP include yields when the script has no explicit return, so
            // a caller that includes this page sees a normal success result.
            return 1;
            // </Root>
        }
        /// <summary>
        /// Forwards to Main and converts the long result to a PhpValue, so callers that expect a
        /// PHP value get the same 1.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self) => Main(ctx, locals, @this, @self);
    }

#pragma warning restore 219, 162

    #endregion
}
