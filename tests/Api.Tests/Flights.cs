using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Api.BackgroundServices;
using Domain.Models.Partners;
using Infrastructure.HealthChecks;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Tests;

/// <summary>The client calls the tests repeat: search IKA-IST (one adult, one way unless told), reserve one adult, and limiting the demo client to some suppliers.</summary>
public static class Flights
{
    public static DateTime Day => DateTime.Today.AddDays(20);

    public static async Task<FlightSearchResponseDTOModel> Search(HttpClient http, string from = "IKA", string to = "IST", int adults = 1, int? children = null, DateTime? back = null) =>
        (await ApiFactory.Post<FlightSearchResponseDTOModel>(http, "/FlightSearch", new FlightSearchRequestDTOModel
        {
            Adult = adults,
            Child = children,
            OriginDestinations = [new OriginDestinationDTOModel { Origin = from, Destination = to, DepartureDate = Day },
                .. back == null ? [] : new[] { new OriginDestinationDTOModel { Origin = to, Destination = from, DepartureDate = back } }]
        })).Body;

    public static async Task<BookingResponseDTOModel> Reserve(HttpClient http, string flightProposalId, string firstName = "John") =>
        (await ApiFactory.Post<BookingResponseDTOModel>(http, "/Reserve", new BookingRequestDTOModel
        {
            FlightProposalID = flightProposalId,
            Email = "traveller@example.com",
            Mobile = "+905551112233",
            Passengers = [new PassengerDTOModel { Type = "ADL", Gender = "Male", FirstName = firstName, LastName = "Smith", DateOfBirth = new DateTime(1985, 5, 1), PlaceOfBirth = "GB", IdentityNumber = "0012345678", PassportNumber = "P1234567", PlaceOfIssue = "GB", PassportExpiryDate = DateTime.Today.AddYears(5) }]
        })).Body;

    /// <summary>Waits for the host's first run of the suppliers' key renewal, which the suppliers that sign in need.</summary>
    public static async Task KeysRenewed(ApiFactory factory)
    {
        var registry = factory.Services.GetRequiredService<BackgroundServicesHealthRegistry>();
        for (var i = 0; i < 100 && registry.GetOrCreate(nameof(UpdateProvidersApiKeyBackgroundService)).SuccessExecutionCount == 0; i++)
            await Task.Delay(200);
    }

    /// <summary>Leaves only the given providers linked to the demo client active (all when none given) and reloads the host's client cache.</summary>
    public static async Task UseOnly(ApiFactory factory, params int[] providerIds)
    {
        using var scope = factory.Services.CreateScope();
        var clientProviders = scope.ServiceProvider.GetRequiredService<IRepository<ClientProvidersModel>>();
        foreach (var clientProvider in await clientProviders.GetAllAsync())
        {
            clientProvider.IsActive = providerIds.Length == 0 || providerIds.Contains(clientProvider.ProviderId);
            clientProviders.Update(clientProvider);
        }
        await clientProviders.SaveChangesAsync();
        await scope.ServiceProvider.GetRequiredService<IClientsMemoryCache>().Update();
    }
}
