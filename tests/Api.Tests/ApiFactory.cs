using System.Net.Http.Headers;
using System.Text;
using Application.DTOs.Api.Flights.System.Authentication;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Newtonsoft.Json;
using Npgsql;
using StackExchange.Redis;

namespace Api.Tests;

[CollectionDefinition("Api")]
public class ApiCollection : ICollectionFixture<ApiFactory>
{
}

/// <summary>
/// One Api host for the "Api" collection in Development on the stand-ins, with its own PostgreSQL database and Redis db index (2 unless overridden).
/// The suppliers stand-in (stubs/Suppliers) must run on port 80 of 127.0.0.1.
/// Database and Redis db start empty on each run; the host's seed fills them.
/// </summary>
public class ApiFactory : WebApplicationFactory<Program>
{
    public const string Username = "democlient";
    public const string Password = "admin123";
    // Overridable so that two runs at once (e.g. while developing) don't share a database.
    private static readonly string Database = Environment.GetEnvironmentVariable("API_TESTS_DATABASE") ?? "backend_api_tests";
    private static readonly int RedisDatabase = int.Parse(Environment.GetEnvironmentVariable("API_TESTS_REDIS_DB") ?? "2");
    public static readonly string ConnectionString = $"Host=127.0.0.1;Database={Database};Username=postgres;Password=postgres";

    public ApiFactory()
    {
        // Npgsql reads this switch once, at its first use, which is here rather than in the host's UseStandIns.
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        using (var connection = new NpgsqlConnection("Host=127.0.0.1;Database=postgres;Username=postgres;Password=postgres"))
        {
            connection.Open();
            using var command = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{Database}\" WITH (FORCE)", connection);
            command.ExecuteNonQuery();
        }
        using var redis = ConnectionMultiplexer.Connect("127.0.0.1:6379,allowAdmin=true");
        redis.GetServers()[0].FlushDatabase(RedisDatabase);
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseEnvironment("Development");
        builder.UseSetting("UseStandIns", "true");
        builder.UseSetting("StandIns:PostgresConnectionString", ConnectionString);
        builder.UseSetting("AppConfig:redisConnectionString", $"127.0.0.1:6379,defaultDatabase={RedisDatabase}");
    }

    public async Task<AuthenticationResponseDTOModel> SignIn(string username = Username, string password = Password)
    {
        var (_, body) = await Post<AuthenticationResponseDTOModel>(CreateClient(), "/Authentication", new AuthenticationRequestDTOModel { Username = username, Password = password });
        return body;
    }

    /// <summary>An HttpClient carrying the demo client's bearer token.</summary>
    public async Task<HttpClient> SignedInClient()
    {
        var client = CreateClient();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", (await SignIn()).Token);
        return client;
    }

    /// <summary>Posts a body as JSON (Newtonsoft, as the host) and reads the answer as T.</summary>
    public static async Task<(HttpResponseMessage Response, T Body)> Post<T>(HttpClient client, string url, object request)
    {
        var response = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"));
        var text = await response.Content.ReadAsStringAsync();
        return (response, string.IsNullOrEmpty(text) ? default : JsonConvert.DeserializeObject<T>(text));
    }
}
