using System.Net;
using System.Text;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using StackExchange.Redis;

namespace Panel.Tests;

/// <summary>
/// The Panel host in Development on the stand-ins, with a fresh PostgreSQL database (seeded on start) and Redis db index 1.
/// Jobs 11 and 25 need the suppliers stand-in (stubs/Suppliers) on port 80 of 127.0.0.1. webServiceUrl points at a listener
/// here that records what the Panel sends to the Api web service.
/// </summary>
public class PanelFactory : WebApplicationFactory<Program>
{
    private const string Pg = "Host=127.0.0.1;Username=postgres;Password=postgres;";
    private readonly HttpListener _webService = new();
    public readonly List<string> WebServiceCalls = [];
    /// <summary>Awaited as a call comes in; what it returns is appended to the recorded call (what the DB holds at that moment).</summary>
    public Func<Task<string>> OnWebServiceCall = () => Task.FromResult("");

    /// <summary>Today as the seeded users (Gregorian, UTC) enter dates.</summary>
    public static string Today => DateTime.UtcNow.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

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

        var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        _webService.Prefixes.Add($"http://127.0.0.1:{port}/");
        _webService.Start();
        WebServiceUrl = $"http://127.0.0.1:{port}";
        _ = Task.Run(async () =>
        {
            while (_webService.IsListening)
            {
                var context = await _webService.GetContextAsync();
                var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync() + await OnWebServiceCall();
                lock (WebServiceCalls) WebServiceCalls.Add($"{context.Request.HttpMethod} {context.Request.Url!.AbsolutePath} {body}");
                await context.Response.OutputStream.WriteAsync("{}"u8.ToArray());
                context.Response.Close();
            }
        });
    }

    private string WebServiceUrl { get; }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (_webService.IsListening) _webService.Stop();
    }

    /// <summary>Runs work against the host's own container (stored documents, direct reads of what was saved).</summary>
    public async Task InScope(Func<IServiceProvider, Task> work)
    {
        using var scope = Services.CreateScope();
        await work(scope.ServiceProvider);
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseEnvironment("Development");
        builder.UseSetting("UseStandIns", "true");
        builder.UseSetting("StandIns:PostgresConnectionString", Pg + "Database=backend_panel_tests");
        builder.UseSetting("AppConfig:redisConnectionString", "127.0.0.1:6379,defaultDatabase=1");
        builder.UseSetting("AppConfig:webServiceUrl", WebServiceUrl);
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

    /// <summary>A DataTables read: the form DataBind posts (RequestColumns, Filters as JSON, the search box, a column's sort
    /// as an index into RequestColumns); returns the rows.</summary>
    public static async Task<JArray> Grid(HttpClient client, string url, string[] columns, object filters = null, string search = "", string searchWith = "", int? orderColumn = null, string orderDir = "asc")
    {
        var form = new List<KeyValuePair<string, string>>
        {
            new("Draw", "1"), new("Start", "0"), new("Length", "100"), new("search.value", search), new("SearchWith", searchWith),
            new("Filters", JsonConvert.SerializeObject(filters ?? new { }))
        };
        if (orderColumn != null) form.AddRange([new("order[0].column", orderColumn.ToString()), new("order[0].dir", orderDir)]);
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
