/*
 * Tests of the administrator pages, each run by SiteTest against a database reloaded from the SQL
 * seed and a browser that keeps its cookies and follows redirects. A test signs in by posting
 * login and haslo to login_admin.php, then reads the path the browser ends on and the page text,
 * and checks the tables directly through Query. Before posting to a form page, a test first gets
 * that page, which makes it the Referer that Post sends, as a browser that opened the form would.
 */
using Xunit;

namespace Bookstore.Tests;

public class AdminTests : SiteTest
{
    [Fact]
    public async Task Administrator_signs_in_after_a_wrong_password()
    {
        var cookieBeforeSignIn = await FirstSessionCookie("panel.php");
        // Post follows the redirect, so a wrong password is expected to land back on panel.php
        // with the error message.
        var (path, page) = await Post("login_admin.php", ("login", "admin1"), ("haslo", "wrong"));
        Assert.Equal("/panel.php", path);
        Assert.Contains("Nieprawidłowy login lub hasło!", page);

        (path, page) = await Post("login_admin.php", ("login", "admin1"), ("haslo", "qwerty"));
        Assert.Equal("/index_admin.php", path);
        Assert.Contains("Witaj admin1!", page);
        // A second browser that sends only the old cookie is still redirected to panel.php, so the
        // signed-in session is not reachable through the id issued before sign-in.
        Assert.Equal("panel.php", await RedirectWithCookie(cookieBeforeSignIn, "index_admin.php"));

        (path, _) = await Get("panel.php");
        Assert.Equal("/index_admin.php", path);
    }

    [Fact]
    public async Task Administrator_pages_show_to_a_signed_in_administrator()
    {
        await SignInAsAdministrator();

        var (path, page) = await Get("oferta_admin.php");
        Assert.Equal("/oferta_admin.php", path);
        Assert.Contains("href=\"fantastyka_admin.php\"", page);
        (path, page) = await Get("index_admin.php");
        Assert.Equal("/index_admin.php", path);
        Assert.Contains("Zarządzaj stroną!", page);
    }

    [Fact]
    public async Task Administrator_pages_send_an_anonymous_browser_to_the_panel()
    {
        // Each page is fetched with no sign-in, and each is expected to redirect to panel.php.
        foreach (var name in new[] { "index_admin.php", "oferta_admin.php", "fantastyka_admin.php", "użytkownicy.php" })
        {
            var (path, _) = await Get(name);
            Assert.Equal("/panel.php", path);
        }
    }

    [Fact]
    public async Task Delete_button_of_the_book_list_deletes_that_book()
    {
        await SignInAsAdministrator();
        await Get("fantastyka_admin.php");

        // The s field carries the button's text and KsiazkaID picks the row, as the list's form
        // for book 1 posts them.
        var (path, page) = await Post("fantastyka_admin.php", ("KsiazkaID", "1"), ("s", "Usuń"));

        Assert.Equal("/fantastyka_admin.php", path);
        // COUNT(*) comes back from MySqlConnector as a boxed long, so the expected value is 0L; a
        // boxed int 0 would not equal it.
        Assert.Equal(0L, Query("SELECT COUNT(*) FROM ksiazki WHERE KsiazkaID = 1"));
        Assert.DoesNotContain("Zły król", page);
        Assert.Contains("Hobbit czyli tam i z powrotem", page);
    }

    [Fact]
    public async Task Book_deleted_by_title_is_confirmed_once()
    {
        // Posted with no sign-in, the deletion is expected to be refused: the browser ends on
        // panel.php and the seed's 3 books remain.
        var (path, _) = await Post("fantastyka_usun.php", ("tytul", "Hobbit czyli tam i z powrotem"));
        Assert.Equal("/panel.php", path);
        Assert.Equal(3L, Query("SELECT COUNT(*) FROM ksiazki"));

        await SignInAsAdministrator();
        await Get("fantastyka_usun.php");

        (path, _) = await Post("fantastyka_usun.php", ("tytul", "Hobbit czyli tam i z powrotem"));

        // A signed-in post deletes only the matching title, leaving 3 − 1 = 2 books.
        Assert.Equal("/pousunieciu.php", path);
        Assert.Equal(0L, Query("SELECT COUNT(*) FROM ksiazki WHERE tytul = 'Hobbit czyli tam i z powrotem'"));
        Assert.Equal(2L, Query("SELECT COUNT(*) FROM ksiazki"));
        (path, _) = await Get("pousunieciu.php");
        Assert.Equal("/fantastyka_usun.php", path);
    }

    [Fact]
    public async Task Delete_button_of_the_user_list_deletes_that_user()
    {
        await SignInAsAdministrator();
        await Get("użytkownicy.php");

        var (path, page) = await Post("użytkownicy.php", ("UserID", "2"), ("s", "Usuń"));

        Assert.Equal("/użytkownicy.php", path);
        Assert.Equal(0L, Query("SELECT COUNT(*) FROM users WHERE UserID = 2"));
        Assert.DoesNotContain("user2@mail.example", page);
        Assert.Contains("user1@mail.example", page);
    }

    [Fact]
    public async Task Book_added_is_confirmed_once()
    {
        // With no sign-in, the addition is expected to be refused, leaving the seed's 3 books.
        var (path, _) = await Post("fantastyka_dodaj.php", ("tytul", "Wiedźmin"), ("autor", "Andrzej Sapkowski"), ("wydawnictwo", "SuperNowa"));
        Assert.Equal("/panel.php", path);
        Assert.Equal(3L, Query("SELECT COUNT(*) FROM ksiazki"));

        await SignInAsAdministrator();
        await Get("fantastyka_dodaj.php");

        (path, _) = await Post("fantastyka_dodaj.php", ("tytul", "Wiedźmin"), ("autor", "Andrzej Sapkowski"), ("wydawnictwo", "SuperNowa"));

        Assert.Equal("/pododaniu.php", path);
        Assert.Equal(1L, Query("SELECT COUNT(*) FROM ksiazki WHERE tytul = 'Wiedźmin' AND autor = 'Andrzej Sapkowski' AND wydawnictwo = 'SuperNowa'"));
        (path, _) = await Get("pododaniu.php");
        Assert.Equal("/fantastyka_dodaj.php", path);
    }

    [Fact]
    public async Task Book_with_an_empty_field_is_not_added()
    {
        await SignInAsAdministrator();
        await Get("fantastyka_dodaj.php");

        // An empty autor is expected to keep the browser on the form, show the error div and add
        // nothing to the 3 books.
        var (path, page) = await Post("fantastyka_dodaj.php", ("tytul", "Wiedźmin"), ("autor", ""), ("wydawnictwo", "SuperNowa"));

        Assert.Equal("/fantastyka_dodaj.php", path);
        Assert.Contains("<div class=\"error\">Pole nie może być puste!</div>", page);
        Assert.Equal(3L, Query("SELECT COUNT(*) FROM ksiazki"));
    }
}
