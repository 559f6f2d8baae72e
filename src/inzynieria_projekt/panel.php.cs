/*
 * Shows the admin login form, or sends a session already marked as logged in straight to
 * index_admin.php. Main starts the session and tests "zalogowany" for both presence and the value
 * true. Only when that test fails does it write the form, which posts the fields login and haslo
 * to login_admin.php. After the form it prints any message stored in the session under "blad",
 * then closes the document.
 */
using System;
using Pchp.Core;
using Pchp.Library;
using Pchp.Library.Spl;
using pchp = Pchp.Core.Dynamic;

namespace inzynieria_projekt
{
    #region panel

#pragma warning disable 219, 162

    /// <summary>
    /// Global code of root naming context.
    /// </summary>
    [Script("panel.php", 637917869343316767L)]
    public abstract class panel_php
    {
        /// <summary>
        /// The header and the exit come before any Echo, so the redirect can still be sent. The
        /// form and the optional message are written in separate steps so that the message lands
        /// inside the body, after the form.
        /// </summary>
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self)
        {
            // Registers this script with ctx before the session is started.
            ctx.OnInclude<panel_php>();

            // <Root>
            Session.session_start(ctx);
            // Both parts must hold: the key must exist and its value must compare equal to true.
            // offsetExists runs first, so the indexed read happens only when the key is there. A
            // session whose key holds some other value falls through to the form.
            if (Operators.offsetExists(ctx.Session, "zalogowany") && ((PhpHashtable)ctx.Session)[new IntStringKey("zalogowany")] == ((PhpValue)true))
            {
                // Sends the already-logged-in session to the admin start page.
                Web.header(ctx, "Location: index_admin.php", true, 0);
                // Ends the whole request, as PHP's exit would, rather than only returning from
                // this script. No form markup follows the redirect even when another script
                // included this page.
                throw new ScriptDiedException();
            }
            Operators.Echo("\n<!DOCTYPE HTML>\n<link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n<html lang=\"pl\">\n<head>\n\t<meta charset=\"utf-8\" />\n\t<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge,chrome=1\" />\n\t<title>Admin - logowanie</title>\n</head>\n<style>\n\nbody{\n  background-color: #dddddd;\n}\n</style>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"logowanie.php\">Zaloguj się</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"rejestracja.php\">Rejestracja</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>\n\t\n\t\n\t<form action=\"login_admin.php\" method=\"post\"> \n\t<center><h1 class=\"display-4\">Zaloguj się!</h1></center>\n<br/><br/><br/>\n<center>Login: <br/> <input type=\"text\" name=\"login\"/></center> <br/>\n<center>Hasło: <br/> <input type=\"password\" name=\"haslo\"/></center> <br/><br/>\n<center><input type=\"submit\" value=\"Zaloguj się\"/></center>\n<br/>\n\n</form>\n\t\n", ctx);
            // The message is only read here. This page does not remove it, so it stays in the
            // session for later requests.
            if (Operators.offsetExists(ctx.Session, "blad"))
            {
                // Written as text between the form and the closing tags.
                Operators.Echo(((PhpHashtable)ctx.Session)[new IntStringKey("blad")], ctx);
            }
            // Closes the body and html elements opened by the first Echo; it runs whether or not a
            // message was printed.
            Operators.Echo("\n</body>\n</html>", ctx);
            // Default include result of 1.
            return 1;
            // </Root>
        }
        /// <summary>
        /// Returns Main's result boxed as a PhpValue.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self) => Main(ctx, locals, @this, @self);
    }

#pragma warning restore 219, 162

    #endregion
}
