/*
 * Tests of customer sign-in, sign-out and the pages that only a signed-in customer may see, each
 * against the reloaded database. A sign-in posts login and haslo to login.php. The browser follows
 * each redirect with its cookie jar, so every check reads the path it ends on and that page's
 * text.
 */
using Xunit;

namespace Bookstore.Tests;

public class SignInTests : SiteTest
{
    [Fact]
    public async Task Customer_signs_in_after_a_wrong_password()
    {
        var cookieBeforeSignIn = await FirstSessionCookie("logowanie.php");
        var (path, page) = await Post("login.php", ("login", "user1"), ("haslo", "wrong"));
        Assert.Equal("/logowanie.php", path);
        Assert.Contains("nieprawidłowy login lub hasło", page);

        (path, page) = await Post("login.php", ("login", "user1"), ("haslo", "qwerty"));
        Assert.Equal("/index_zalogowany.php", path);
        Assert.Contains("Witaj user1!", page);
        Assert.Equal("logowanie.php", await RedirectWithCookie(cookieBeforeSignIn, "index_zalogowany.php"));

        (path, _) = await Get("logowanie.php");
        Assert.Equal("/index_zalogowany.php", path);
    }

    [Fact]
    public async Task Sign_out_empties_the_session()
    {
        await SignIn();

        // Sign-out is expected to redirect to the home page, after which index_zalogowany.php
        // sends the same browser to sign in.
        var (path, page) = await Get("wylogowanie.php");
        Assert.Equal("/index.php", path);
        Assert.Contains("WITAMY W NASZEJ KSIĘGARNI", page);

        (path, _) = await Get("index_zalogowany.php");
        Assert.Equal("/logowanie.php", path);
    }

    [Fact]
    public async Task Customer_pages_show_to_a_signed_in_customer()
    {
        await SignIn();

        // Each pair is a page and a text expected on it; every page must also keep its own path
        // rather than redirect.
        foreach (var (name, content) in new[] { ("index_zalogowany.php", "WITAMY W NASZEJ KSIĘGARNI"), ("oferta_zalogowany.php", "href=\"fantastyka_zalogowany.php\""),
            ("onas_zalogowany.php", "<title>O nas</title>"), ("naszesklepy_zalogowany.php", "<title>Nasze sklepy</title>"),
            ("fantastyka_zalogowany.php", "Tytuł: Hobbit czyli tam i z powrotem"), ("kup.php", "Kup teraz!") })
        {
            var (path, page) = await Get(name);
            Assert.Equal("/" + name, path);
            Assert.Contains(content, page);
            // Every customer page is expected to carry the sign-out link.
            Assert.Contains("href=\"wylogowanie.php\"", page);
        }
    }

    [Fact]
    public async Task Customer_pages_send_an_anonymous_browser_to_sign_in()
    {
        // With no session, each of these pages is expected to redirect to logowanie.php.
        foreach (var name in new[] { "index_zalogowany.php", "oferta_zalogowany.php", "onas_zalogowany.php", "naszesklepy_zalogowany.php", "fantastyka_zalogowany.php", "kup.php" })
        {
            var (path, _) = await Get(name);
            Assert.Equal("/logowanie.php", path);
        }
    }
}
