/*
 * Tests of what an anonymous visitor sees: the home page, the information pages, the book list,
 * the printed table definitions and the sign-up form. Each test starts from the reloaded seed of 3
 * books and 2 users, so counts read through Query are checked against those numbers. NewCustomer
 * builds a sign-up form that passes every rule, and each failing case changes only the fields it
 * tests.
 */
using Xunit;

namespace Bookstore.Tests;

public class VisitorTests : SiteTest
{
    [Fact]
    public async Task Home_page_has_the_visitor_menu_and_its_picture()
    {
        // The web bridge answers "/" with index.php without redirecting, so the path stays "/".
        var (path, page) = await Get("/");
        Assert.Equal("/", path);
        Assert.Contains("WITAMY W NASZEJ KSIĘGARNI", page);
        Assert.Contains("href=\"logowanie.php\"", page);
        Assert.Contains("href=\"rejestracja.php\"", page);

        // The picture is not a script, so the PHP middleware passes the request on, and the static
        // file is expected to be served as image/jpeg.
        var picture = await Browser.GetAsync("grafiki/main.jpg");
        Assert.Equal("image/jpeg", picture.Content.Headers.ContentType?.MediaType);
    }

    [Fact]
    public async Task Information_pages_link_to_the_other_pages()
    {
        foreach (var (name, title) in new[] { ("oferta.php", "<title>Oferta</title>"), ("onas.php", "<title>O nas</title>"), ("naszesklepy.php", "<title>Strona główna</title>") })
        {
            var (path, page) = await Get(name);
            Assert.Equal("/" + name, path);
            Assert.Contains(title, page);
            foreach (var link in new[] { "index.php", "oferta.php", "onas.php", "naszesklepy.php", "logowanie.php", "rejestracja.php", "panel.php" })
            {
                Assert.Contains($"href=\"{link}\"", page);
            }
        }
    }

    [Fact]
    public async Task Book_list_links_each_book_to_the_buy_form_and_says_when_there_is_none()
    {
        var (_, page) = await Get("fantastyka.php");
        // The exact markup of one entry, including the two spaces after each label's colon.
        Assert.Contains("<a name='submit' href='kup.php'>Tytuł: Hobbit czyli tam i z powrotem || Autor:  J.R.R. Tolkien || Wydawnictwo:  Iskry</a><br>", page);
        // Splitting on the link gives one more piece than there are links: 3 books give 4 pieces,
        // so 4 − 1 = 3.
        Assert.Equal(3, page.Split("href='kup.php'").Length - 1);

        // With the table emptied, the list is expected to print its no-rows text.
        Query("DELETE FROM ksiazki");
        (_, page) = await Get("fantastyka.php");
        Assert.Contains("0 results", page);
    }

    [Fact]
    public async Task Table_definitions_are_printed()
    {
        foreach (var (name, table) in new[] { ("baza_uzyt.php", "Users"), ("baza_ksiazki.php", "Ksiazki"), ("baza_admin.php", "Admini") })
        {
            var (_, page) = await Get(name);
            // Each page is expected to begin with the table's CREATE statement and also to contain
            // an INSERT for the same table.
            Assert.StartsWith($"Create table {table} (", page);
            Assert.Contains($"INSERT INTO {table} (", page);
        }
    }

    /// <summary>A sign-up form that passes every rule, with the given fields changed.</summary>
    static (string, string)[] NewCustomer(params (string Name, string Value)[] changes)
    {
        var fields = new Dictionary<string, string>
        {
            ["imie"] = "Jan", ["nazwisko"] = "Nowak", ["nr"] = "600700800", ["adres"] = "Polna 5, Miasto 00-002", ["nick"] = "jannowak",
            ["email"] = "jan@mail.example", ["haslo1"] = "tajne1", ["haslo2"] = "tajne1", ["regulamin"] = "on",
        };
        // Each change replaces the default of that field, so a test can break one rule at a time.
        foreach (var (name, value) in changes) fields[name] = value;
        return fields.Select(field => (field.Key, field.Value)).ToArray();
    }

    [Fact]
    public async Task Sign_up_adds_the_customer_and_thanks_once()
    {
        var (path, page) = await Post("rejestracja.php", NewCustomer());

        Assert.Equal("/register.php", path);
        Assert.Contains("Dziekujemy za rejestracje", page);
        // The row is matched on several fields at once, so it must hold the posted login, haslo,
        // email and nr together.
        Assert.Equal(1L, Query("SELECT COUNT(*) FROM users WHERE login = 'jannowak' AND haslo = 'tajne1' AND email = 'jan@mail.example' AND nr = 600700800"));
        (path, _) = await Get("register.php");
        Assert.Equal("/logowanie.php", path);
    }

    [Fact]
    public async Task Sign_up_shows_the_message_of_each_field_that_breaks_its_rule()
    {
        var (path, page) = await Get("rejestracja.php");
        // A plain visit to the form is expected to show no error div.
        Assert.DoesNotContain("<div class=\"error\">", page);

        (path, page) = await Post("rejestracja.php", ("imie", "Al"), ("nazwisko", "Ko"), ("nr", "12345"), ("adres", "Polna"),
            ("nick", "jan"), ("email", "jan.mail.example"), ("haslo1", "abc"), ("haslo2", "abc"));

        Assert.Equal("/rejestracja.php", path);
        // The post broke every rule, and the regulamin field was left out, so all eight messages
        // are expected together.
        foreach (var message in new[] { "Imię musi mieć od 3 do 20 znaków!", "Nazwisko musi mieć od 3 do 20 znaków!", "Numer musi mieć 9 cyfer!",
            "Wpisz prawidłowy adres!", "Login musi mieć od 4 do 20 znaków!", "Podaj poprawny e-mail!", "Hasło musi posiadać od 5 do 15 znaków!", "Zaakceptuj regulamin!" })
        {
            Assert.Contains($"<div class=\"error\">{message}</div>", page);
        }

        (_, page) = await Post("rejestracja.php", NewCustomer(("nick", "jan_nowak"), ("email", "jan nowak@mail.example"), ("haslo2", "tajne2")));
        // An underscore in nick, a space in the email and a haslo2 that differs are each expected
        // to give their own message.
        Assert.Contains("Login może posiadać tylko litery i cyfry (bez polskich znaków)", page);
        Assert.Contains("Podaj poprawny e-mail!", page);
        Assert.Contains("Podane hasła nie są identyczne!", page);
        // None of the failed posts may add a row, so the seed's 2 users remain.
        Assert.Equal(2L, Query("SELECT COUNT(*) FROM users"));
    }

    [Fact]
    public async Task Sign_up_refuses_an_email_and_a_login_already_taken()
    {
        var (_, page) = await Post("rejestracja.php", NewCustomer(("nick", "user2"), ("email", "user1@mail.example")));

        Assert.Contains("Istnieje już konto z takim e-mailem!", page);
        Assert.Contains("Istnieje już konto z takim loginem!", page);
        Assert.Equal(2L, Query("SELECT COUNT(*) FROM users"));
    }
}
