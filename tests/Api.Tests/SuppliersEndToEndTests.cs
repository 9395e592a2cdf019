using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Domain.Enums;
using Domain.Models.Partners;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Tests;

/// <summary>Search, reserve, issue and retrieve through one supplier's client code against stubs/Suppliers.</summary>
[Collection("Api")]
public class SuppliersEndToEndTests
{
    private readonly ApiFactory _factory;

    public SuppliersEndToEndTests(ApiFactory factory) => _factory = factory;

    [Theory]
    [InlineData(ProviderType.Airtour)]
    [InlineData(ProviderType.AirviaTech)]
    [InlineData(ProviderType.Asialuxe)]
    [InlineData(ProviderType.BiletInfo)]
    [InlineData(ProviderType.Charter)]
    [InlineData(ProviderType.Charter118)]
    [InlineData(ProviderType.Leopard)]
    [InlineData(ProviderType.Paximum)]
    [InlineData(ProviderType.Sepehr)]
    [InlineData(ProviderType.Travelist)]
    [InlineData(ProviderType.Turna)]
    public async Task Books_and_tickets_through_one_supplier(ProviderType supplier)
    {
        await UseOnly(supplier);
        try
        {
            var http = await _factory.SignedInClient();
            var (_, search) = await ApiFactory.Post<FlightSearchResponseDTOModel>(http, "/FlightSearch", new FlightSearchRequestDTOModel
            {
                Adult = 1,
                OriginDestinations = [new OriginDestinationDTOModel { Origin = "IKA", Destination = "IST", DepartureDate = DateTime.Today.AddDays(20) }]
            });
            Assert.True(search.Successful, search.ErrorMessage);
            var offer = Assert.Single(search.FlightProposals, p => p.FlightGroups[0].FlightDetails[0].FlightNumber.EndsWith("879"));

            var (_, reserve) = await ApiFactory.Post<BookingResponseDTOModel>(http, "/Reserve", new BookingRequestDTOModel
            {
                FlightProposalID = offer.Id,
                Email = "traveller@example.com",
                Mobile = "+905551112233",
                Passengers = [new PassengerDTOModel { Type = "ADL", Gender = "Male", FirstName = "John", LastName = "Smith", DateOfBirth = new DateTime(1985, 5, 1), PlaceOfBirth = "GB", PassportNumber = "P1234567", PlaceOfIssue = "GB", PassportExpiryDate = DateTime.Today.AddYears(5) }]
            });
            Assert.True(reserve.Successful, reserve.ErrorCode + " " + reserve.ErrorMessage);

            var (_, issue) = await ApiFactory.Post<IssueTicketResponseDTOModel>(http, "/IssueTicket", new IssueTicketRequestDTOModel { ReservationID = reserve.ReservationID, FlightProposalID = offer.Id });
            Assert.True(issue.Successful, issue.ErrorCode + " " + issue.ErrorMessage);
            Assert.False(string.IsNullOrEmpty(issue.Reference), Newtonsoft.Json.JsonConvert.SerializeObject(issue));

            using (var scope = _factory.Services.CreateScope())
                await scope.ServiceProvider.GetRequiredService<IVerifyRequestsService>().Handle();

            var (_, retrieve) = await ApiFactory.Post<RetrievePNRResponseDTOModel>(http, "/RetrievePNR", new RetrievePNRRequestDTOModel { ReservationID = reserve.ReservationID, FlightProposalID = offer.Id });
            Assert.True(retrieve.Successful, retrieve.ErrorCode + " " + retrieve.ErrorMessage);
            System.IO.File.AppendAllText("/tmp/suptests-dump.log", supplier + "\n" + Newtonsoft.Json.JsonConvert.SerializeObject(issue) + "\n" + Newtonsoft.Json.JsonConvert.SerializeObject(retrieve) + "\n");
            Assert.Equal(issue.Reference, retrieve.Reference);
            var ticket = Assert.Single(retrieve.Tickets);
            Assert.Equal("SMITH", ticket.PaxFamily.ToUpper());
            Assert.False(string.IsNullOrEmpty(ticket.TicketNumber));
        }
        finally
        {
            await UseOnly(null);
        }
    }

    /// <summary>Leaves only the given supplier's client provider active (all when null) and reloads the host's client cache.</summary>
    private async Task UseOnly(ProviderType? supplier)
    {
        using var scope = _factory.Services.CreateScope();
        var providers = await scope.ServiceProvider.GetRequiredService<IRepository<ProvidersModel>>().GetAllAsync();
        var clientProviders = scope.ServiceProvider.GetRequiredService<IRepository<ClientProvidersModel>>();
        foreach (var clientProvider in await clientProviders.GetAllAsync())
        {
            clientProvider.IsActive = supplier == null || providers.Single(p => p.Id == clientProvider.ProviderId).ProviderTypeId == (int)supplier;
            clientProviders.Update(clientProvider);
        }
        await clientProviders.SaveChangesAsync();
        await scope.ServiceProvider.GetRequiredService<IClientsMemoryCache>().Update();
    }
}
