/*
 * Serves the genre-selection page to a session holding the "zalogowany" key and sends any other
 * visitor to logowanie.php. Main starts the session and runs the key check before writing
 * anything. It then echoes a fixed block of HTML whose navigation uses the _zalogowany pages, with
 * a logout link in place of the login and registration links. As on the other genre pages, only
 * the first of the six tiles navigates, here to fantastyka_zalogowany.php, and the rest show an
 * alert.
 */
using System;
using Pchp.Core;
using Pchp.Library;
using Pchp.Library.Spl;
using pchp = Pchp.Core.Dynamic;

namespace inzynieria_projekt
{
    #region oferta_zalogowany

#pragma warning disable 219, 162

    /// <summary>
    /// Global code of root naming context.
    /// </summary>
    [Script("oferta_zalogowany.php", 637918508365337992L)]
    public abstract class oferta_zalogowany_php
    {
        /// <summary>
        /// Order matters. session_start must run before ctx.Session is read, and the check with its
        /// header must come before the first Echo, since headers cannot be added once output has
        /// started.
        /// </summary>
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self)
        {
            // Registers this script with ctx before the session is touched.
            ctx.OnInclude<oferta_zalogowany_php>();

            // <Root>
            Session.session_start(ctx);
            // oferta_admin.php requires the same key. A visitor who fails the check goes to
            // logowanie.php here and to panel.php there.
            if (!Operators.offsetExists(ctx.Session, "zalogowany"))
            {
                // Sets a Location header pointing at the login page, replacing any earlier one; no
                // status code is forced.
                Web.header(ctx, "Location: logowanie.php", true, 0);
                // Stops before the body, so a visitor without the key gets a redirect and no page
                // markup.
                return 1;
            }
            // Reached only when the key exists.
            Operators.Echo("<!DOCTYPE html>\n<html>\n<head>\n    <title>Oferta</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n\n<style>\n\ndiv1 {\n  margin-left: 250px;\n}\n        body {\n            background-color: #dddddd;\n        }\n    </style>\n\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index_zalogowany.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta_zalogowany.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas_zalogowany.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy_zalogowany.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"wylogowanie.php\">Wyloguj się</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>   \n\n\n\n\n<center><p class=\"display-4\">Wybierz gatunek:</p></center>\n\n<div1 class=\"row\">\n  <div1 class=\"column\">\n    <a href=\"fantastyka_zalogowany.php\"><img src=\"grafiki/fantastyka.jpg\" width=\"300\" height=\"168\"></a>\n    </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/dladzieci.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/sport.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  </div1>\n  <div1 class=\"row\">\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/nauka.jpg\" width=\"300\" height=\"168\"></a>\n    </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/podroze.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/kryminaly.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  </div1>\n\n  <script>\n    function myFunction() {\n        alert(\"Dostępne wkrótce!\");\n    }\n    </script>\n\n<br></br>\n<br></br>\n<br></br>\n<br></br>\n<br></br>\n<br />\n<br></br>\n<br />\n<br></br>\n<br />\n<br />\n\n<footer class=\"border-top footer text-muted\">\n        <div class=\"container\">\n            Jan Nowak 00000 Inżynieria oprogramowania\n        </div>\n    </footer>", ctx);
            // Returns the default include result of 1.
            return 1;
            // </Root>
        }
        /// <summary>
        /// Boxes Main's result as a PhpValue; the behaviour is otherwise identical.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self) => Main(ctx, locals, @this, @self);
    }

#pragma warning restore 219, 162

    #endregion
}
