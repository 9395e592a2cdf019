/*
 * Turns a generic flight search request and a client's provider account into a Sepehr
 * route-and-date search request, as a MediatR command handler. Legs are copied into
 * origin/destination options, and the provider's credentials and flag are attached; everything
 * runs synchronously.
 */
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Request;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Sepehr.Search.Commands;
using MediatR;
using Microsoft.Extensions.Options;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Sepehr.Search.Handlers.Commands;

public class SepehrCreateSearchRequestCommandHandler : IRequestHandler<SepehrCreateSearchRequestCommand, SepehrFlightSearchRequestDTOModel>
{
    private readonly IOptions<AppConfig> _appConfig;
    public SepehrCreateSearchRequestCommandHandler(IOptions<AppConfig> appConfig)
    {
        _appConfig = appConfig;
    }
    /// <summary>
    /// Builds the option list from the first leg, optionally adds the last leg, then wraps the
    /// finished DTO in a completed task.
    /// </summary>
    public Task<SepehrFlightSearchRequestDTOModel> Handle(SepehrCreateSearchRequestCommand inputParams, CancellationToken cancellationToken)
    {
        var sepehrSearchFlightOptions = new List<SepehrOriginDestinationOptionRequestDTOModel>
        {
            new SepehrOriginDestinationOptionRequestDTOModel
            {
                // First() throws when OriginDestinations is empty; each date is sent as a
                // "yyyy-MM-dd" string.
                OriginIataCode = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().Origin,
                DestinationIataCode = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().Destination,
                FlightDate = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().DepartureDate.Value.ToString("yyyy-MM-dd")
            }
        };
        // Only a count of exactly two adds a second option; one leg stays one-way, and three or
        // more legs send only the first.
        if (inputParams.flightSearchRequestDTOModel.OriginDestinations.Count() == 2)
        {
            sepehrSearchFlightOptions.Add(new SepehrOriginDestinationOptionRequestDTOModel
            {
                OriginIataCode = inputParams.flightSearchRequestDTOModel.OriginDestinations.Last().Origin,
                DestinationIataCode = inputParams.flightSearchRequestDTOModel.OriginDestinations.Last().Destination,
                FlightDate = inputParams.flightSearchRequestDTOModel.OriginDestinations.Last().DepartureDate.Value.ToString("yyyy-MM-dd")
            });
        }

        // Task.FromResult is used because no awaited work happens; a null Option1 becomes false.
        return Task.FromResult(new SepehrFlightSearchRequestDTOModel
        {
            UserName = inputParams.ClientProvider.Provider.Username,
            Password = inputParams.ClientProvider.Provider.Password,
            OriginDestinationOptionList = sepehrSearchFlightOptions,
            FetchSupplierWebserviceFlights = inputParams.ClientProvider.Provider.Option1 ?? false,
            Language = "EN",
        });
    }
}
