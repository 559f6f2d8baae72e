using Xunit;

namespace Bookstore.Tests;

public class SignInTests : SiteTest
{
    [Fact]
    public async Task Customer_signs_in_after_a_wrong_password()
    {
        var (path, page) = await Post("login.php", ("login", "user1"), ("haslo", "wrong"));
        Assert.Equal("/logowanie.php", path);
        Assert.Contains("nieprawidłowy login lub hasło", page);

        (path, page) = await Post("login.php", ("login", "user1"), ("haslo", "qwerty"));
        Assert.Equal("/index_zalogowany.php", path);
        Assert.Contains("Witaj user1!", page);

        (path, _) = await Get("logowanie.php");
        Assert.Equal("/index_zalogowany.php", path);
    }

    [Fact]
    public async Task Sign_out_empties_the_session()
    {
        await SignIn();

        var (path, page) = await Get("wylogowanie.php");
        Assert.Equal("/index.php", path);
        Assert.Contains("WITAMY W NASZEJ KSIĘGARNI", page);

        (path, _) = await Get("index_zalogowany.php");
        Assert.Equal("/logowanie.php", path);
    }
}
