/*
 * Serves the public shops page as one fixed block of HTML and keeps no state of its own. It does
 * not start a session, so anyone can view it, and it shows the same content to every visitor. The
 * navigation bar links to the public pages and to the login, registration and admin panel pages.
 * The page has three images, a short description and a list of branch locations.
 */
using System;
using Pchp.Core;
using Pchp.Core.Utilities;
using Pchp.Library;
namespace inzynieria_projekt
{
    [Script("naszesklepy.php", 637917860196173350L)]
    public abstract class naszesklepy_php
    {
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @static)
        {
            // Registers this script as included in the current request context.
            ctx.OnInclude<naszesklepy_php>();
            // All markup is a single verbatim string with doubled quotes, so any change to the
            // page is a text edit here; because no header is sent, the order of output has no
            // constraints.
            Operators.Echo((PhpValue)@"<!DOCTYPE html>
<html>
<head>
    <title>Strona główna</title>
    <link rel=""stylesheet"" href=""https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css"" integrity=""sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z"" crossorigin=""anonymous"">
<style>
div1 {
  margin-left: 200px;
}
body{
  background-color: #dddddd;
}
h2
{
    margin-left: 40px;
}

p {
text-align: center;
font-size: 20px;
}

p1 {
text-align: center;
}
</style>
</head>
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
                            <a class=""nav-link text-dark"" asp-area="""" href=""logowanie.php"">Zaloguj się</a>
                        </li>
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
<center><h1 class=""display-4"">Nasze placówki</h1></center>

<div1 class=""row"">
  <div1 class=""column"">
    <img src=""grafiki/strefa.jpg"" width=""350"" height=""250"">
    </div1>
  <div1 class=""column"">
    <img src=""grafiki/ksiazki.jpg"" width=""350"" height=""250"">
  </div1>
  <div1 class=""column"">
    <img src=""grafiki/ksiegarnia.jpg"" width=""350"" height=""250"">
  </div1>
  </div1>
  <br></br>
  <p><i>Odwiedź jedną z naszych księgarni. Gwarantujemy, że znajdziesz w naszej ofercie coś dla siebie! Ponadto każda z naszych placówek ma również strefę relaksu, gdzie możesz odpocząć ze swoją ulubioną książką.</i></p>
  <h2>Zapraszamy do:</h2>
  <ul>
  <li>ul. Przykładowa 1 Warszawa</li>
  <li>ul. Przykładowa 2 Kraków</li>
  <li>ul. Przykładowa 3 Rzeszów</li>
  <li>ul. Przykładowa 4 Jasło</li>
  <li>ul. Przykładowa 5 Poznań</li>
  <li>ul. Przykładowa 6 Nysa</li>
  <li>ul. Przykładowa 7 Gdynia</li>
</ul>
<br></br>
<br></br>
<br></br>
<br></br>
<footer class=""border-top footer text-muted"">
        <div class=""container"">
            Jan Przykładowy 00000 Inżynieria oprogramowania
        </div>
    </footer>

    </section>
</body>
</html>", ctx);
            // Returns 1 as the script's include result, as PHP does for an include with no
            // explicit return.
            return 1L;
        }
        /// <summary>
        /// Wraps Main's numeric result as a PhpValue for callers that need a value.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @static) => (PhpValue)Main(ctx, locals, @this, @static);
    }
}
