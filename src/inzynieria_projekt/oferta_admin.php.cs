/*
 * Serves the genre-selection page to a session holding the "zalogowany" key and sends every other
 * visitor to panel.php. Main starts the session and checks for the key. Only when the key is
 * present does it write a fixed block of HTML whose navigation points at the admin pages and whose
 * first tile links to fantastyka_admin.php. The other five tiles call an inline function that
 * shows an alert. oferta_zalogowany.php checks the same key, so a session that passes one check
 * passes the other.
 */
using System;
using Pchp.Core;
using Pchp.Library;
using Pchp.Library.Spl;
using pchp = Pchp.Core.Dynamic;

namespace inzynieria_projekt
{
    #region oferta_admin

#pragma warning disable 219, 162

    /// <summary>
    /// Global code of root naming context.
    /// </summary>
    [Script("oferta_admin.php", 637918508868742814L)]
    public abstract class oferta_admin_php
    {
        /// <summary>
        /// The session check must run before any output: a Location header can only be added while
        /// nothing has been written to the response, so moving the Echo above it would stop the
        /// redirect from taking effect.
        /// </summary>
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self)
        {
            // Registers this script with ctx ahead of the session and output work.
            ctx.OnInclude<oferta_admin_php>();

            // <Root>
            Session.session_start(ctx);
            // The session must be started before this check, because ctx.Session is empty until
            // then. The check only looks at whether the key exists, not at its value, so any
            // stored value passes. When the key is missing the visitor is sent to the admin login
            // form.
            if (!Operators.offsetExists(ctx.Session, "zalogowany"))
            {
                // The true argument replaces any earlier Location header. With a response code of
                // 0 the status is left to the runtime, which in PHP turns a Location header into a
                // 302 redirect unless a redirect status is already set.
                Web.header(ctx, "Location: panel.php", true, 0);
                // Returns before the page body is echoed, so a visitor without the key receives
                // only the redirect. Returning ends just this script; if another script included
                // it, that caller carries on.
                return 1;
            }
            // Written only after the check has passed. The markup differs from oferta.php in its
            // navigation links and in the target of the first tile.
            Operators.Echo("<!DOCTYPE html>\n<html>\n<head>\n    <title>Oferta</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n\n<style>\n\ndiv1 {\n  margin-left: 250px;\n}\n        body {\n            background-color: #dddddd;\n        }\n    </style>\n\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index_admin.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta_admin.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"użytkownicy.php\">Zarejestrowani użytkownicy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"wylogowanie.php\">Wyloguj się</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>   \n\n\n\n\n<center><p class=\"display-4\">Wybierz gatunek:</p></center>\n\n<div1 class=\"row\">\n  <div1 class=\"column\">\n    <a href=\"fantastyka_admin.php\"><img src=\"grafiki/fantastyka.jpg\" width=\"300\" height=\"168\"></a>\n    </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/dladzieci.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/sport.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  </div1>\n  <div1 class=\"row\">\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/nauka.jpg\" width=\"300\" height=\"168\"></a>\n    </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/podroze.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  <div1 class=\"column\">\n    <a onclick=\"myFunction()\"><img src=\"grafiki/kryminaly.jpg\" width=\"300\" height=\"168\"></a>\n  </div1>\n  </div1>\n\n  <script>\n    function myFunction() {\n        alert(\"Dostępne wkrótce!\");\n    }\n    </script>\n\n<br></br>\n<br></br>\n<br></br>\n<br></br>\n<br></br>\n<br />\n<br></br>\n<br />\n<br></br>\n<br />\n<br />\n\n<footer class=\"border-top footer text-muted\">\n        <div class=\"container\">\n            Jan Nowak 00000 Inżynieria oprogramowania\n        </div>\n    </footer>", ctx);
            // Same success value as a plain PHP include.
            return 1;
            // </Root>
        }
        /// <summary>
        /// Wraps Main's long result in a PhpValue for callers that need one.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self) => Main(ctx, locals, @this, @self);
    }

#pragma warning restore 219, 162

    #endregion
}
