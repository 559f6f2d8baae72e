using Xunit;

namespace Bookstore.Tests;

public class AdminTests : SiteTest
{
    [Fact]
    public async Task Delete_button_of_the_book_list_deletes_that_book()
    {
        await SignInAsAdministrator();
        await Get("fantastyka_admin.php");

        var (path, page) = await Post("fantastyka_admin.php", ("KsiazkaID", "1"), ("s", "Usuń"));

        Assert.Equal("/fantastyka_admin.php", path);
        Assert.Equal(0L, Query("SELECT COUNT(*) FROM ksiazki WHERE KsiazkaID = 1"));
        Assert.DoesNotContain("Zły król", page);
        Assert.Contains("Hobbit czyli tam i z powrotem", page);
    }

    [Fact]
    public async Task Book_deleted_by_title_is_confirmed_once()
    {
        await SignInAsAdministrator();
        await Get("fantastyka_usun.php");

        var (path, _) = await Post("fantastyka_usun.php", ("tytul", "Hobbit czyli tam i z powrotem"));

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
}
