/*
 * Renders the public "about us" page as a single fixed block of HTML, with no session, no headers
 * and no input, so the output is the same on every request. Main registers the script with the
 * context, writes the markup and returns 1. Besides the layout stylesheet, the markup loads a
 * second stylesheet that draws four social-media buttons, whose colours, padding and 80px width
 * come from the inline .fa rules. The img rule gives every image a 50% border radius, so the 400
 * by 400 picture is drawn as a circle. The navigation is the public one, with login, registration
 * and admin-panel links.
 */
using System;
using Pchp.Core;
using Pchp.Library;
using Pchp.Library.Spl;
using pchp = Pchp.Core.Dynamic;

namespace inzynieria_projekt
{
    #region onas

#pragma warning disable 219, 162

    /// <summary>
    /// Global code of root naming context.
    /// </summary>
    [Script("onas.php", 637917961628223346L)]
    public abstract class onas_php
    {
        /// <summary>
        /// Only ctx is used; locals, this and self belong to the shared entry-point signature and
        /// stay untouched. Nothing here sets a header, so the page still works when included after
        /// other output. The four social buttons link to "#", so clicking one stays on this page.
        /// </summary>
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self)
        {
            // Registers this script with ctx. It is the only step before the page is written in
            // one Echo.
            ctx.OnInclude<onas_php>();

            // <Root>
            Operators.Echo("<!DOCTYPE html>\n<html>\n<head>\n    <title>O nas</title>\n    <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n    <link rel=\"stylesheet\" href=\"https://cdnjs.cloudflare.com/ajax/libs/font-awesome/4.7.0/css/font-awesome.min.css\">\n<style>\n.fa {\n        padding: 20px;\n        font-size: 30px;\n        width: 80px;\n        text-align: center;\n        text-decoration: none;\n        margin: 5px 2px;\n    }\n\n        .fa:hover {\n            opacity: 0.7;\n        }\n\n    .fa-facebook {\n        background: #3B5998;\n        color: white;\n    }\n\n    .fa-twitter {\n        background: #55ACEE;\n        color: white;\n    }\n\n    .fa-google {\n        background: #dd4b39;\n        color: white;\n    }\n\n    .fa-instagram {\n        background: #125688;\n        color: white;\n    }\nbody{\n  background-color: #dddddd;\n}\nimg {\n  border-radius: 50%;\n}\n\np {\n\nfont-size: 20px;\n}\n\np1 {\ntext-align: center;\nfont-size: 20px;\n}\n</style>\n</head>\n<body>\n   <header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"logowanie.php\">Zaloguj się</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"rejestracja.php\">Rejestracja</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"panel.php\">Panek administracyjny</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>\n<center><h1 class=\"display-4\">Nasza firma</h1></center>\n\n<center><p1><i>Zajmujemy się sprzedażą książek od 2008 roku. Znajdziesz u nas zarówno bestsellery, klasyki, jak i mniej znane pozycje. Zapraszamy do rejestracji. W razie pytań zapraszamy do kontaktu.</i></p1></center>\n<br></br>\n<img src=\"grafiki/prezes.jpg\" align=\"left\" width=\"400\" height=\"400\"><br></br><br></br>\n<p>Księgarnia</p>\n<p>ul. Przykładowa 1 Miasto</p>\n\n<p>+48000000000</p>      \n<p>kontakt@ksiegarnia.example</p>\n<br></br>\n<br></br>\n<br></br>\n<br></br>\n\n\n<p style=\"font-size:20px;\">Obserwuj nas na naszych fanpageach i bądź zawsze na bieżąco z nowościami!</p>\n<a href=\"#\" class=\"fa fa-facebook\"></a>\n<a href=\"#\" class=\"fa fa-twitter\"></a>\n<a href=\"#\" class=\"fa fa-google\"></a>\n<a href=\"#\" class=\"fa fa-instagram\"></a>\n<br></br>\n<br></br>\n<br></br>\n\n<footer class=\"border-top footer text-muted\">\n        <div class=\"container\">\n            Jan Nowak 00000 Inżynieria oprogramowania\n        </div>\n    </footer>\n\n    </section>\n</body>\n</html>\n", ctx);
            // Returns 1, matching what a PHP include gives back when a script has no return of its
            // own, so a script that includes this page gets a truthy result.
            return 1;
            // </Root>
        }
        /// <summary>
        /// Thin boxing wrapper. Keep its parameter order the same as Main.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self) => Main(ctx, locals, @this, @self);
    }

#pragma warning restore 219, 162

    #endregion
}
