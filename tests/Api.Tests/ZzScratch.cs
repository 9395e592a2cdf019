using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.MemoryCache.Shared;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Application.UseCases.Api.Flights.System.FlightSearch.Queries;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace Api.Tests;

[Collection("Api")]
public class ZzScratch(ApiFactory factory)
{
    [Fact]
    public async Task Scratch()
    {
        using var scope = factory.Services.CreateScope();
        var sp = scope.ServiceProvider;
        var log = new List<string>();
        var client = await sp.GetRequiredService<IClientsMemoryCache>().Find(1);
        log.Add(JsonConvert.SerializeObject(client, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
        log.Add(JsonConvert.SerializeObject(await sp.GetRequiredService<IAirportsMemoryCache>().Find("IKA")));
        var m = sp.GetRequiredService<IMediator>();
        var req = new FlightSearchRequestDTOModel { Adult = 1, OriginDestinations = [new OriginDestinationDTOModel { Origin = "IKA", Destination = "IST", DepartureDate = DateTime.Today.AddDays(20) }] };
        req = await m.Send(new ValidateAndInitialFlightSearchRequestCommand { request = req, client = client });
        log.Add(JsonConvert.SerializeObject(req));
        log.Add(JsonConvert.SerializeObject(await m.Send(new ExecutableProvidersForClientSearchQuery { Client = client, Request = req })));
        File.WriteAllLines("/tmp/apitests-scratch.txt", log);
    }
}
