/*
 * Exercises the Api's sign-in endpoints against the shared "Api" host. It covers password sign-in,
 * access-key sign-in with its CORS preflight and expiry, refusal of a deactivated client and
 * refusal of a search with no token. Every test in the collection shares one database, so the test
 * that deactivates the demo client restores it in a finally block.
 */
using System.Net;
using Application.DTOs.Api.Flights.System.Authentication;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.Contracts.Persistence.Shared;
using Application.Extentions.Shared;
using Domain.Models.Partners;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Tests;

[Collection("Api")]
public class AuthenticationTests(ApiFactory factory)
{
    [Fact]
    public async Task Sign_in_by_password_gives_a_token_and_a_wrong_password_none()
    {
        // With no arguments, SignIn uses ApiFactory's demo username and password.
        var good = await factory.SignIn();
        Assert.True(good.Successful);
        Assert.False(string.IsNullOrEmpty(good.Token));

        var wrong = await factory.SignIn(password: "wrong-password");
        Assert.False(wrong.Successful);
        // A wrong password still yields a readable body, with Successful false, code FM401 and no
        // token.
        Assert.Equal("FM401", wrong.ErrorCode);
        Assert.Null(wrong.Token);
    }

    [Fact]
    public async Task Sign_in_by_access_key_as_the_Panel_page_makes_it_and_refuses_an_expired_one()
    {
        // The key is "1_" followed by a UTC Unix time two hours ahead, encrypted with the DES
        // helper. The expired case below differs only in that time.
        var key = $"1_{DateTime.UtcNow.AddHours(2).ToUnixDateTime()}".EncriptWithDESAlgoritm(false);
        var (_, good) = await ApiFactory.Post<AuthenticationResponseDTOModel>(factory.CreateClient(), "/AuthenticationWithAccessKey", new AuthenticationWithAccessKeyRequestDTOModel { AccessKey = key });
        Assert.True(good.Successful);
        Assert.False(string.IsNullOrEmpty(good.Token));

        // The Panel's flight search page makes this call from the browser, on another origin.
        var preflight = new HttpRequestMessage(HttpMethod.Options, "/AuthenticationWithAccessKey");
        // An OPTIONS request with Origin and Access-Control-Request-Method is a CORS preflight.
        // The browser sends the POST only if the answer carries Access-Control-Allow-Origin.
        preflight.Headers.Add("Origin", "http://127.0.0.1:5070");
        preflight.Headers.Add("Access-Control-Request-Method", "POST");
        Assert.True((await factory.CreateClient().SendAsync(preflight)).Headers.Contains("Access-Control-Allow-Origin"));

        // One minute in the past is enough for the host to refuse the key with HTTP 401.
        var expired = $"1_{DateTime.UtcNow.AddMinutes(-1).ToUnixDateTime()}".EncriptWithDESAlgoritm(false);
        var (response, _) = await ApiFactory.Post<object>(factory.CreateClient(), "/AuthenticationWithAccessKey", new AuthenticationWithAccessKeyRequestDTOModel { AccessKey = expired });
        Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
    }

    [Fact]
    public async Task A_deactivated_client_gets_no_token_by_password_or_access_key()
    {
        await SetDemoClientActive(false);
        try
        {
            var byPassword = await factory.SignIn();
            // Comparing a tuple checks all three fields in one assertion.
            Assert.Equal((false, "FM401", null), (byPassword.Successful, byPassword.ErrorCode, byPassword.Token));

            var key = $"1_{DateTime.UtcNow.AddHours(2).ToUnixDateTime()}".EncriptWithDESAlgoritm(false);
            var (response, _) = await ApiFactory.Post<object>(factory.CreateClient(), "/AuthenticationWithAccessKey", new AuthenticationWithAccessKeyRequestDTOModel { AccessKey = key });
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }
        finally
        {
            // The demo client is reactivated even when an assertion fails, so later tests in the
            // shared host can still sign in.
            await SetDemoClientActive(true);
        }
    }

    [Fact]
    public async Task A_call_without_a_token_is_refused()
    {
        // CreateClient carries no Authorization header, so this search request goes out with no
        // bearer token.
        var (response, _) = await ApiFactory.Post<object>(factory.CreateClient(), "/FlightSearch", new FlightSearchRequestDTOModel { Adult = 1 });
        Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
    }

    private async Task SetDemoClientActive(bool isActive)
    {
        using var scope = factory.Services.CreateScope();
        var clients = scope.ServiceProvider.GetRequiredService<IRepository<ClientsModel>>();
        // Find(1) relies on the demo client having id 1. The change is saved through the
        // repository; the client cache is not reloaded here.
        var client = (await clients.Find(1))!;
        client.IsActive = isActive;
        clients.Update(client);
        await clients.SaveChangesAsync();
    }
}
