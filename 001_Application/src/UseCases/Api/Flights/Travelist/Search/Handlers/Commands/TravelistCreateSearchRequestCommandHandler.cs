/*
 * Maps the system flight search request into the provider's search request DTO. It copies the
 * passenger counts and builds one direction for each origin-destination pair.
 */
using Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;
using Application.DTOs.Api.Flights.Travelist.Shared;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Search.Commands;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Api.Flights.Travelist.Search.Handlers.Commands;

public class TravelistCreateSearchRequestCommandHandler : IRequestHandler<TravelistCreateSearchRequestCommand, TravelistFlightSearchRequestDTOModel>
{
    private readonly IOptions<AppConfig> _appConfig;

    public TravelistCreateSearchRequestCommandHandler(IOptions<AppConfig> appConfig)
    {
        _appConfig = appConfig;
    }

    public Task<TravelistFlightSearchRequestDTOModel> Handle(TravelistCreateSearchRequestCommand inputParams, CancellationToken cancellationToken)
    {
        return Task.FromResult
        (
            new TravelistFlightSearchRequestDTOModel
            {
                adult_qnt = inputParams.FlightSearchRequest.Adult.Value, 
                child_qnt = inputParams.FlightSearchRequest.Child.Value,
                infant_qnt = inputParams.FlightSearchRequest.Infant.Value,
                @class = "E",
                currency = "USD",
                directions = inputParams.FlightSearchRequest.OriginDestinations.Select(c => new TravelistDirectionDTOModel() 
                {
                    departure_code = c.Origin,
                    arrival_code = c.Destination,
                    date = c.DepartureDate.Value.ToString("yyyy-MM-dd")
                }).ToList()
            }
        );;
    }
}
