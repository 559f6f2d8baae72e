/*
 * Serves the same "about us" content as onas.php to a session that holds the "zalogowany" key and
 * redirects any other visitor to logowanie.php. Main starts the session, checks the key before
 * writing anything, and on success echoes one fixed block of HTML. Only the navigation differs.
 * Its links lead to the _zalogowany pages, and the right-hand menu offers a logout link in place
 * of login, registration and admin panel. The inline styles turn the 400 by 400 image into a
 * circle through the 50% border radius and colour the four social buttons.
 */
using System;
using Pchp.Core;
using Pchp.Library;
using Pchp.Library.Spl;
using pchp = Pchp.Core.Dynamic;

namespace inzynieria_projekt
{
    #region onas_zalogowany

#pragma warning disable 219, 162

    /// <summary>
    /// Global code of root naming context.
    /// </summary>
    [Script("onas_zalogowany.php", 637918434261847072L)]
    public abstract class onas_zalogowany_php
    {
        /// <summary>
        /// Control has two exits, both returning 1: the redirect branch, which writes no markup,
        /// and the normal branch, which writes the page. The check must precede the Echo because
        /// the Location header can no longer be sent once output has begun.
        /// </summary>
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self)
        {
            // Registers this script with ctx before the session is started.
            ctx.OnInclude<onas_zalogowany_php>();

            // <Root>
            Session.session_start(ctx);
            // Only the key's presence is tested, exactly as in oferta_zalogowany.php, so both
            // pages admit the same sessions.
            if (!Operators.offsetExists(ctx.Session, "zalogowany"))
            {
                // Points the browser to the login page, replacing any earlier Location header;
                // code 0 leaves the status choice to the runtime.
                Web.header(ctx, "Location: logowanie.php", true, 0);
                // Ends the script before the page body, so nothing but the redirect reaches the
                // visitor.
                return 1;
            }
            // Written only for a session that passed the check.
            Operators.Echo("<!DOCTYPE html>\n<html>\n<head>\n    <title>O nas</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n    <link rel=\"stylesheet\" href=\"https://cdnjs.cloudflare.com/ajax/libs/font-awesome/4.7.0/css/font-awesome.min.css\">\n<style>\n.fa {\n        padding: 20px;\n        font-size: 30px;\n        width: 80px;\n        text-align: center;\n        text-decoration: none;\n        margin: 5px 2px;\n    }\n\n        .fa:hover {\n            opacity: 0.7;\n        }\n\n    .fa-facebook {\n        background: #3B5998;\n        color: white;\n    }\n\n    .fa-twitter {\n        background: #55ACEE;\n        color: white;\n    }\n\n    .fa-google {\n        background: #dd4b39;\n        color: white;\n    }\n\n    .fa-instagram {\n        background: #125688;\n        color: white;\n    }\nbody{\n  background-color: #dddddd;\n}\nimg {\n  border-radius: 50%;\n}\n\np {\n\nfont-size: 20px;\n}\n\np1 {\ntext-align: center;\nfont-size: 20px;\n}\n    </style>\n\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index_zalogowany.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta_zalogowany.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas_zalogowany.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy_zalogowany.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"wylogowanie.php\">Wyloguj się</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>   \n    <center><h1 class=\"display-4\">Nasza firma</h1></center>\n\n<center><p1><i>Zajmujemy się sprzedażą książek od 2008 roku. Znajdziesz u nas zarówno bestsellery, klasyki, jak i mniej znane pozycje. Zapraszamy do rejestracji. W razie pytań zapraszamy do kontaktu.</i></p1></center>\n<br></br>\n<img src=\"grafiki/prezes.jpg\" align=\"left\" width=\"400\" height=\"400\"><br></br><br></br>\n<p>Księgarnia</p>\n<p>ul. Przykładowa 1 Miasto</p>\n\n<p>+48000000000</p>      \n<p>kontakt@ksiegarnia.example</p>\n<br></br>\n<br></br>\n<br></br>\n<br></br>\n\n\n<p style=\"font-size:20px;\">Obserwuj nas na naszych fanpageach i bądź zawsze na bieżąco z nowościami!</p>\n<a href=\"#\" class=\"fa fa-facebook\"></a>\n<a href=\"#\" class=\"fa fa-twitter\"></a>\n<a href=\"#\" class=\"fa fa-google\"></a>\n<a href=\"#\" class=\"fa fa-instagram\"></a>\n<br></br>\n<br></br>\n<br></br>\n\n<footer class=\"border-top footer text-muted\">\n        <div class=\"container\">\n            Jan Nowak 00000 Inżynieria oprogramowania\n        </div>\n    </footer>\n\n    </section>\n</body>\n</html>\n", ctx);
            // Returns the same 1 a plain PHP include would yield.
            return 1;
            // </Root>
        }
        /// <summary>
        /// Converts Main's long result to a PhpValue and otherwise adds nothing.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self) => Main(ctx, locals, @this, @self);
    }

#pragma warning restore 219, 162

    #endregion
}
