/*
 * Starts a minimal API server on a free loopback port and sends requests to it through the
 * IHttpRestClient built by ConfigureInfrastructureServices. The endpoints echo the body, method
 * and Authorization header, return a gzip body, fail with status 500, or answer after 3 seconds.
 * These let the tests check JSON parsing, response headers, decompression, the error callback and
 * the timeout. The last test points two supplier book clients at a port with no listener and
 * checks their failures and the log actions they record.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Application.Contracts.Application.Logger.Api;
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Request;
using Application.DTOs.Api.Flights.Charter.Reserve.FlightBook;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Infrastructure;
using Infrastructure.WebServices.Api.FlightServices.Asialuxe;
using Infrastructure.WebServices.Api.FlightServices.Charter;
using Application.Contracts.Infrastructure.Shared;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Infrastructure.Tests;

public class HttpRestClientTests : IAsyncLifetime
{
    /// <summary>
    /// Serves as both the request body and the response; the server fills in Method and Token.
    /// </summary>
    public class Echo
    {
        public string Name { get; set; }
        public int Count { get; set; }
        public string Method { get; set; }
        public string Token { get; set; }
    }

    /// <summary>
    /// Records only the action type of each Write, so the tests can assert the order and number of
    /// logged actions.
    /// </summary>
    private class RequestLog : IProviderRequestLogger
    {
        public List<LogActionType> Actions { get; } = [];
        public void Write<T>(ApiRequest request, ApiResponse<T> response, LogActionType actionType, string reservationID, int clientId, int providerId) => Actions.Add(actionType);
    }

    private WebApplication _app;
    private string _baseUrl;
    private IHttpRestClient _client;

    public async Task InitializeAsync()
    {
        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the operating system pick a free port; the address actually bound is read
        // back after start.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        _app = builder.Build();
        _app.MapMethods("/echo", ["GET", "POST"], async (HttpContext ctx) =>
        {
            var body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
            // A GET has no body, so a fresh Echo is used instead of deserializing an empty string,
            // which would yield null.
            var echo = string.IsNullOrEmpty(body) ? new Echo() : Newtonsoft.Json.JsonConvert.DeserializeObject<Echo>(body);
            echo.Method = ctx.Request.Method;
            echo.Token = ctx.Request.Headers.Authorization;
            ctx.Response.Headers["X-Trace"] = "t1";
            await ctx.Response.WriteAsync(Newtonsoft.Json.JsonConvert.SerializeObject(echo));
        });
        _app.MapGet("/gzip", async (HttpContext ctx) =>
        {
            ctx.Response.Headers.ContentEncoding = "gzip";
            // leaveOpen keeps the response body open when the gzip stream is disposed at the end
            // of the handler. Disposing the gzip stream is what flushes the compressed bytes.
            await using var gzip = new GZipStream(ctx.Response.Body, CompressionLevel.Fastest, leaveOpen: true);
            await gzip.WriteAsync(Encoding.UTF8.GetBytes("{\"Name\":\"zipped\",\"Count\":7}"));
        });
        _app.MapGet("/fail", () => Results.Json(new Echo { Name = "bad" }, statusCode: 500));
        // Waits 3 seconds, well past the 300 ms timeout the timeout test sets.
        _app.MapGet("/slow", async () => { await Task.Delay(3000); return "{}"; });
        await _app.StartAsync();
        _baseUrl = _app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();

        // An empty configuration is enough to resolve the HTTP client from the infrastructure
        // registrations.
        var services = new ServiceCollection().ConfigureInfrastructureServices(new ConfigurationBuilder().Build());
        _client = services.BuildServiceProvider().GetRequiredService<IHttpRestClient>();
    }

    public async Task DisposeAsync() => await _app.DisposeAsync();

    /// <summary>
    /// Every request carries a bearer token and a JSON content type header. Timeout stays 0 unless
    /// a test passes one.
    /// </summary>
    private ApiRequest Request(string path, object data = null, double timeout = 0) => new()
    {
        ApiType = ApiType.REST,
        Url = _baseUrl + path,
        Data = data,
        HttpRequestDataType = HttpRequestDataType.Json,
        Timeout = timeout,
        Headers = [new("Authorization", "Bearer k1"), new("Content-Type", "application/json; charset=utf-8")]
    };

    [Fact]
    public async Task Send_PostsJsonBodyAndHeaders_AndReadsStatusBodyAndHeaders()
    {
        var errors = 0;
        // The handler counts its calls; a 200 answer must not invoke it.
        var post = await _client.Send<Echo>(Request("/echo", new Echo { Name = "a", Count = 2 }), _ => errors++);
        // Without data, the request is expected to go out as a GET, as asserted below.
        var get = await _client.Send<Echo>(Request("/echo"), _ => errors++);

        Assert.Equal(HttpStatusCode.OK, post.StatusCode);
        Assert.Equal(("a", 2, "POST", "Bearer k1"), (post.Response.Name, post.Response.Count, post.Response.Method, post.Response.Token));
        Assert.Contains(post.ResponseHeaders, h => h.Key == "X-Trace" && h.Value == "t1");
        Assert.Contains("\"Name\":\"a\"", post.Content);
        Assert.Equal(_baseUrl + "/echo", post.RequestUrl);
        Assert.Equal("GET", get.Response.Method);
        Assert.Equal(0, errors);
    }

    [Fact]
    public async Task Send_ReadsGzipBody()
    {
        var response = await _client.Send<Echo>(Request("/gzip"));

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal(("zipped", 7), (response.Response.Name, response.Response.Count));
    }

    [Fact]
    public async Task Send_CallsErrorHandler_OnErrorStatusAndTimeout()
    {
        ApiResponse<Echo> failed = null, timedOut = null;
        var fail = await _client.Send<Echo>(Request("/fail"), r => failed = r);
        var slow = await _client.Send<Echo>(Request("/slow", timeout: 300), r => timedOut = r);

        // The error handler receives the same response object that Send returns.
        Assert.Same(fail, failed);
        Assert.Equal(HttpStatusCode.InternalServerError, fail.StatusCode);
        Assert.Equal("bad", fail.Response.Name);
        Assert.Same(slow, timedOut);
        // On timeout there is no status code (the default, 0) and no parsed body. The call must
        // return well before the server's 3 second reply.
        Assert.Equal(default, slow.StatusCode);
        Assert.Null(slow.Response);
        Assert.True(slow.ElapsedMilliseconds < 2500);
    }

    [Fact]
    public async Task SupplierBookClients_ReturnLoggedFailure_WhenSupplierIsDown()
    {
        // Binds port 0 to get a free port and stops at once, so nothing is listening there when
        // the clients connect.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var log = new RequestLog();
        var clientProvider = new ClientProvidersDTOModel { Provider = new ProvidersDTOModel { URL = $"http://127.0.0.1:{port}", APIKey = "k1" } };

        var charter = await new CharterFlightBookRestClient(_client, log).SendRequest("r1", new CharterFlightBookRequestDTOModel(), clientProvider);
        var asialuxe = await new AsialuxeBookRestClient(_client, log).SendRequest("r2", new AsialuxeBookFlightRequestDTOModel(), clientProvider);

        Assert.False(charter.IsSuccess);
        Assert.False(asialuxe.IsSuccess);
        // One entry per client in call order: the charter client logs Book and the other logs
        // Request.
        Assert.Equal([LogActionType.Book, LogActionType.Request], log.Actions);
    }
}
