using Xunit;

namespace Bookstore.Tests;

public class VisitorTests : SiteTest
{
    [Fact]
    public async Task Home_page_has_the_visitor_menu_and_its_picture()
    {
        var (path, page) = await Get("/");
        Assert.Equal("/", path);
        Assert.Contains("WITAMY W NASZEJ KSIĘGARNI", page);
        Assert.Contains("href=\"logowanie.php\"", page);
        Assert.Contains("href=\"rejestracja.php\"", page);

        var picture = await Browser.GetAsync("grafiki/main.jpg");
        Assert.Equal("image/jpeg", picture.Content.Headers.ContentType?.MediaType);
    }
}
