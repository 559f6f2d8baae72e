using Microsoft.AspNetCore.Mvc.Testing;
using MySqlConnector;
using Xunit;

// The tests share one database, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bookstore.Tests;

/// <summary>
/// A browser that keeps its cookies and follows redirects, on the program as Program.cs joins it, with
/// the database loaded afresh from db/inzynieria.sql before each test.
/// </summary>
public abstract class SiteTest
{
    const string Database = "Server=localhost;User ID=root;Database=inzynieria;Pooling=false";
    static readonly WebApplicationFactory<Program> Site = new();

    protected readonly HttpClient Browser = Site.CreateClient();
    Uri page;

    protected SiteTest() => Query(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../db/inzynieria.sql")));

    /// <summary>The path that the browser ends on, and the page there.</summary>
    protected Task<(string Path, string Page)> Get(string path) => Read(Browser.GetAsync(path));

    /// <summary>Posts a form as a browser does from the page that it is on, which it names as the Referer.</summary>
    protected Task<(string Path, string Page)> Post(string path, params (string Name, string Value)[] fields)
    {
        var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = new FormUrlEncodedContent(fields.Select(field => KeyValuePair.Create(field.Name, field.Value))) };
        request.Headers.Referrer = page;
        return Read(Browser.SendAsync(request));
    }

    protected Task SignIn() => Post("login.php", ("login", "user1"), ("haslo", "qwerty"));

    protected Task SignInAsAdministrator() => Post("login_admin.php", ("login", "admin1"), ("haslo", "qwerty"));

    /// <summary>The session cookie that the browser is given on its first visit to the path.</summary>
    protected async Task<string> FirstSessionCookie(string path) => (await Browser.GetAsync(path)).Headers.GetValues("Set-Cookie").Single().Split(';')[0];

    /// <summary>Where another browser that sends only this cookie is sent from the path, or null when it is let in.</summary>
    protected static async Task<string> RedirectWithCookie(string cookie, string path)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, path);
        request.Headers.Add("Cookie", cookie);
        var response = await Site.CreateClient(new() { AllowAutoRedirect = false, HandleCookies = false }).SendAsync(request);
        return response.Headers.Location?.OriginalString;
    }

    /// <summary>The first column of the first row that the query gives.</summary>
    protected static object Query(string sql)
    {
        using var connection = new MySqlConnection(Database);
        connection.Open();
        return new MySqlCommand(sql, connection).ExecuteScalar();
    }

    async Task<(string Path, string Page)> Read(Task<HttpResponseMessage> request)
    {
        var response = await request;
        Assert.Equal(System.Net.HttpStatusCode.OK, response.StatusCode);
        page = response.RequestMessage!.RequestUri!;
        return (Uri.UnescapeDataString(page.AbsolutePath), await response.Content.ReadAsStringAsync());
    }
}
