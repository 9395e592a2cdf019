/*
 * Runs one flight search against every provider that the client is linked to and allowed to use.
 * The provider calls run concurrently, and their results are merged into a single response. When
 * that response has proposals, it is priced once per fare rule type, timed, stored as a search
 * with its history, and then filtered by output and airline options. The final response step
 * always runs. A single stopwatch is shared across these steps, so it measures time from the start
 * of the call.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Application.UseCases.Api.Flights.System.FlightSearch.Queries;
using Application.UseCases.Api.Flights.System.Requests.Queries;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;
using System.Diagnostics;

namespace Application.Services.Api.Flight.System;

public class FlightSearchService : IFlightSearchService, IScoped
{
    private readonly IMediator _mediator;
    private readonly IClientsMemoryCache _clientsMemoryCache;
    private readonly IEnumerable<IFlightProviderSearchService> _flightProviderServices;

    public FlightSearchService(
        IMediator mediator,
        IClientsMemoryCache clientsMemoryCache,
        IEnumerable<IFlightProviderSearchService> flightProviderServices)
    {
        _mediator = mediator;
        _clientsMemoryCache = clientsMemoryCache;
        _flightProviderServices = flightProviderServices;
    }

    public async Task<FlightSearchResponseDTOModel> Handle(FlightSearchRequestDTOModel request, int clinetId)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();

        // The client, including its ClientProviders, is read from the memory cache rather than
        // through the mediator.
        ClientsDTOModel client = await _clientsMemoryCache.Find(clinetId);
       
        request = await _mediator.Send(new ValidateAndInitialFlightSearchRequestCommand { request = request,client=client });

        var executableProviders = await _mediator.Send(new ExecutableProvidersForClientSearchQuery {Client = client,Request = request});

        // ToDictionary throws on a duplicate key. This dictionary needs distinct ProviderIds, and
        // the one below needs one registered service per ProviderType.
        var executableProvidersDict = executableProviders.ToDictionary(c => c.ProviderId, c => c);

        var providerServicesDict = _flightProviderServices.ToDictionary(s => s.ProviderType, s => s);

        var tasks = new List<Task<(FlightSearchResponseDTOModel, int)>>();

        // A client provider is skipped unless it appears among the executable providers and a
        // search service is registered for its provider type.
        foreach (var clientProvider in client.ClientProviders)
        {
            if (executableProvidersDict.TryGetValue(clientProvider.ProviderId, out var p) &&
                providerServicesDict.TryGetValue(p.ProviderType, out var providerService))
            {              

                // When IsCityModeSupported is true, one task is started with the request as given.
                // Otherwise the query splits the request into several requests, and each gets its
                // own task. For example, if the query returns 3 requests, that provider gets 3
                // tasks.
                if (p.ProviderType.IsCityModeSupported())
                {
                    tasks.Add(HandleProviderAsync(providerService, clientProvider, request));
                }
                else
                {
                    // This query is awaited inside the loop, while tasks already added for earlier
                    // providers keep running in the background.
                    var flightSearchRequests = await _mediator.Send(new GetFlightSearchRequestsForCityModeQuery { flightSearchRequest = request });

                    foreach (var flightSearchRequest in flightSearchRequests)
                    {
                        tasks.Add(HandleProviderAsync(providerService, clientProvider, flightSearchRequest));
                    }
                }
            }
        }

        // Results come back in the order the tasks were added. If any provider task throws, the
        // await rethrows and the whole search fails.
        var completedResults = await Task.WhenAll(tasks);

        var flightSearchResponses = completedResults.ToList();

        // The main response starts empty, and each provider's response is appended to it in task
        // order.
        var response = await _mediator.Send(new FlightSearchResponseCreatorCommand());

        foreach (var providerResult in flightSearchResponses)
        {
            response = await _mediator.Send(new AppendFlightSearchResponseToMainResponseCommand { mainFlightSearchResponse = response, providerFlightSearchResponse = providerResult.Item1 });
        }

        // Without proposals, the pricing, storage, history and output rule steps are skipped, and
        // only the final response step runs.
        if (response.FlightProposals is not null)
        {
            // One calculation pass runs for each FlightFareRuleType value, in declaration order,
            // and each pass takes the previous pass's output.
            foreach (FlightFareRuleType flightFareRuleTypes in Enum.GetValues(typeof(FlightFareRuleType)))
            {
                response = await _mediator.Send(new FlightSearchCalculationCommand { Client = client, Response = response,FlightFareRuleType = flightFareRuleTypes });
            }

            response = await _mediator.Send(new FinalizeFlightSearchCalculationCommand { Response = response});

            // ExecTime covers the time up to the end of the price calculation. Start after Stop
            // resumes without a reset, so the time appended to _et includes this. For example, 800
            // ms here plus 50 ms to store gives "|850".
            stopwatch.Stop();
            response.ExecTime =(int) stopwatch.ElapsedMilliseconds;
            stopwatch.Start();

            FlightSearchesModel flightSearch = await _mediator.Send(new CreateFlightSearchCommand { client = client, response = response,request=request });

            stopwatch.Stop();
            response._et += "|" + stopwatch.ElapsedMilliseconds.ToString();

            // The history is created from the stored search, so this step must follow
            // CreateFlightSearchCommand.
            await _mediator.Send(new CreateFlightSearchHistoriesCommand { FlightSearch = flightSearch });

          

            // These rules run after the search is stored, so the stored search holds the response
            // from before output rules and airline options were applied.
            response = await _mediator.Send(new ApplyFlightSearchOutputRulesCommand { Client = client, Response = response});

            response =await _mediator.Send(new ApplyFlightSearchAirlineOptionCommand { flightSearchRequest = request, flightSearchResponse = response});
        }

        response = await _mediator.Send(new FinalizeFlightSearchResponseCommand { flightSearchRequest = request, flightSearchResponse = response});

        return response;
    }

    /// <summary>
    /// Pairs a provider's response with the ProviderId of the client provider that produced it.
    /// </summary>
    private async Task<(FlightSearchResponseDTOModel Response, int ProviderId)> HandleProviderAsync(IFlightProviderSearchService providerService, ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel searchRequest)
    {
        var response = await providerService.Handle(clientProvider, searchRequest);
        return (response, clientProvider.ProviderId);
    }
}
