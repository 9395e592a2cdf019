using System.Net;
using System.Text;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using StackExchange.Redis;

namespace Panel.Tests;

/// <summary>
/// The Panel host in Development on the stand-ins, with a fresh PostgreSQL database (seeded on start) and Redis db index 1.
/// Job 25 needs the suppliers stand-in (stubs/Suppliers) on 127.0.0.1:5090.
/// </summary>
public class PanelFactory : WebApplicationFactory<Program>
{
    private const string Pg = "Host=127.0.0.1;Username=postgres;Password=postgres;";

    public PanelFactory()
    {
        // as UseStandIns sets it; Npgsql reads it once, at its first use here
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        using (var connection = new NpgsqlConnection(Pg + "Database=postgres"))
        {
            connection.Open();
            new NpgsqlCommand("DROP DATABASE IF EXISTS backend_panel_tests WITH (FORCE)", connection).ExecuteNonQuery();
        }
        using var redis = ConnectionMultiplexer.Connect("127.0.0.1:6379,allowAdmin=true");
        redis.GetServer("127.0.0.1", 6379).FlushDatabase(1);
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseEnvironment("Development");
        builder.UseSetting("UseStandIns", "true");
        builder.UseSetting("StandIns:PostgresConnectionString", Pg + "Database=backend_panel_tests");
        builder.UseSetting("AppConfig:redisConnectionString", "127.0.0.1:6379,defaultDatabase=1");
    }

    public HttpClient Client() => CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

    /// <summary>Posts the sign-in form as Account/Index does; the client keeps the cookie. Returns the redirect target.</summary>
    public static async Task<string> Login(HttpClient client, string username, string password, string captcha = null)
    {
        var form = new Dictionary<string, string> { ["Username"] = username, ["Password"] = password };
        if (captcha != null) form["CaptchaText"] = captcha;
        var response = await client.PostAsync("/Account/Login", new FormUrlEncodedContent(form));
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        return response.Headers.Location!.OriginalString;
    }

    public async Task<HttpClient> SignIn(string username = "admin", string password = "admin123")
    {
        var client = Client();
        Assert.Equal("/", await Login(client, username, password));
        return client;
    }

    /// <summary>A JSON body, as PostJson in DataBindingServerSide.min.js sends it.</summary>
    public static async Task<JToken> Post(HttpClient client, string url, object body = null)
    {
        var response = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(body ?? new { }), Encoding.UTF8, "application/json"));
        return await Read(response);
    }

    public static async Task<JToken> Get(HttpClient client, string url) => await Read(await client.GetAsync(url));

    /// <summary>A DataTables read: the form DataBind posts (RequestColumns, Filters as JSON); returns the rows.</summary>
    public static async Task<JArray> Grid(HttpClient client, string url, string[] columns, object filters = null)
    {
        var form = new List<KeyValuePair<string, string>>
        {
            new("Draw", "1"), new("Start", "0"), new("Length", "100"), new("search.value", ""), new("SearchWith", ""),
            new("Filters", JsonConvert.SerializeObject(filters ?? new { }))
        };
        form.AddRange(columns.Select((c, i) => new KeyValuePair<string, string>($"RequestColumns[{i}]", c)));
        var result = await Read(await client.PostAsync(url, new FormUrlEncodedContent(form)));
        Ok(result);
        return (JArray)result["Value"]!["data"];
    }

    private static async Task<JToken> Read(HttpResponseMessage response)
    {
        var text = await response.Content.ReadAsStringAsync();
        Assert.True(response.StatusCode == HttpStatusCode.OK, $"{response.RequestMessage!.RequestUri}: {(int)response.StatusCode} {text}");
        return JToken.Parse(text);
    }

    /// <summary>Asserts a SysResult reports success and returns its Value.</summary>
    public static JToken Ok(JToken result)
    {
        Assert.True((bool)result["IsSuccess"], result.ToString());
        return result["Value"];
    }

    public static void Refused(JToken result)
    {
        Assert.False((bool)result["IsSuccess"], result.ToString());
    }
}

[CollectionDefinition("panel")]
public class PanelCollection : ICollectionFixture<PanelFactory> { }
