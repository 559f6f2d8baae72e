/*
 * Renders the user login page. It starts the session first, and a visitor whose session already
 * holds `zalogowany` equal to true is redirected to index_zalogowany.php and the request ends.
 * Anyone else gets a static page with a form that posts `login` and `haslo` to login.php. Any
 * `blad` message stored in the session is printed after the form.
 */
using System;
using Pchp.Core;
using Pchp.Core.Utilities;
using Pchp.Library;
namespace inzynieria_projekt
{
    [Script("logowanie.php", 637917865771282335L)]
    public abstract class logowanie_php
    {
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @static)
        {
            // Registers this script as included in the current request context.
            ctx.OnInclude<logowanie_php>();
            // The session is opened before it is read and before any output, because output would
            // block the redirect header.
            Session.session_start(ctx, null);
            // The key is checked first so a missing key is never read, and only a value equal to
            // true counts as logged in.
            if ((Operators.offsetExists(ctx.Session, "zalogowany")) && ((PhpHashtable)ctx.Session)["zalogowany"] == (PhpValue)true)
            {
                Web.header(ctx, "Location: index_zalogowany.php", true, 0);
                // Ends the request so the form is not rendered after the redirect.
                throw new ScriptDiedException();
            }
            // The input names `login` and `haslo` are the keys the posted-to script must read; the
            // form has no other fields.
            Operators.Echo((PhpValue)@"
<!DOCTYPE HTML>
<link rel=""stylesheet"" href=""https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css"" integrity=""sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z"" crossorigin=""anonymous"">
<html lang=""pl"">
<head>
<title>Logowanie</title>
<meta charset=""utf-8"" />
<meta http-equiv=""X-UA-Compatible"" content=""IE=edge,chrome=1"" />
</head>
<style>

body{
  background-color: #dddddd;
}
</style>
<body>

   <header>
        <nav class=""navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3"">
            <div class=""container"">
                <a class=""navbar-brand"" asp-area="""" href=""index.php"">Księgarnia</a>
                <button class=""navbar-toggler"" type=""button"" data-toggle=""collapse"" data-target="".navbar-collapse"" aria-controls=""navbarSupportedContent""
                        aria-expanded=""false"" aria-label=""Toggle navigation"">
                    <span class=""navbar-toggler-icon""></span>
                </button>
                <div class=""navbar-collapse collapse d-sm-inline-flex justify-content-between"">
                    <ul class=""navbar-nav flex-grow-1"">
                        <li class=""nav-item"">
                            <a class=""nav-link text-dark"" asp-area="""" href=""oferta.php"">Oferta</a>
                        </li>
                        <li class=""nav-item"">
                            <a class=""nav-link text-dark"" asp-area="""" href=""onas.php"">O nas</a>
                        </li>
                        <li class=""nav-item"">
                            <a class=""nav-link text-dark"" asp-area="""" href=""naszesklepy.php"">Nasze sklepy</a>
                        </li>

                    </ul>
                    <ul class=""nav justify-content-end"">
                        <li class=""nav-item"">
                            <a class=""nav-link text-dark"" asp-area="""" href=""rejestracja.php"">Rejestracja</a>
                        </li>
                        <li class=""nav-item"">
                            <a class=""nav-link text-dark"" asp-area="""" href=""panel.php"">Panek administracyjny</a>
                        </li>
                    </ul>
                </div>
            </div>
        </nav>
    </header>

<form  action=""login.php"" method=""post"">
<center><h1 class=""display-4"">Zaloguj się!</h1></center>
<br/><br/><br/>
<center>Login: <br/> <input type=""text"" name=""login""/></center> <br/>
<center>Hasło: <br/> <input type=""password"" name=""haslo""/></center> <br/><br/>
<center><input type=""submit"" value=""Zaloguj się""/></center>
<br/>
<center><a href=""rejestracja.php"">Nie masz konta? Zarejestruj się!</a></center>
</form>

", ctx);
            // `blad` is echoed without encoding, so markup stored there (such as the red span set
            // on a failed admin login) renders as HTML.
            if (Operators.offsetExists(ctx.Session, "blad"))
            {
                Operators.Echo(((PhpHashtable)ctx.Session)["blad"], ctx);
            }
            // The closing tags are emitted after the optional message, so the message appears
            // inside the body, below the form.
            Operators.Echo((PhpValue)@"
</body>
</html>", ctx);
            // Returns 1 as the script's include result.
            return 1L;
        }
        /// <summary>
        /// Wraps Main's numeric result as a PhpValue for callers that need a value.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @static) => (PhpValue)Main(ctx, locals, @this, @static);
    }
}
