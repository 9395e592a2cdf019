/*
 * Converts the system flight search request into the Leopard request shape. Each
 * origin-destination leg becomes one flight step, in input order, with its departure date
 * formatted as yyyy-MM-dd. Passenger counts go into the adult, child and infant fields, and
 * CabinClass is fixed at 100. TripType is the number of legs, so two legs give two steps and a
 * TripType of 2.
 */
using Application.DTOs.Api.Flights.Leopard.FlightSearch;
using Application.UseCases.Api.Flights.Leopard.Search.Commands;
using Application.Objects.Shared;
using MediatR;
using Microsoft.Extensions.Options;
using Application.DTOs.Api.Flights.System.Search.Request;

namespace Application.UseCases.Api.Flights.Leopard.Search.Handlers.Commands;

public class LeopardCreateSearchRequestCommandHandler
    : IRequestHandler<LeopardCreateSearchRequestCommand, LeopardFlightSearchRequestDTOModel>
{
    private readonly IOptions<AppConfig> _appConfig;

    public LeopardCreateSearchRequestCommandHandler(IOptions<AppConfig> appConfig)
    {
        _appConfig = appConfig;
    }

    public Task<LeopardFlightSearchRequestDTOModel> Handle(LeopardCreateSearchRequestCommand inputParams,
        CancellationToken cancellationToken)
    {
        // The first leg is read on its own, so OriginDestinations must hold at least one entry or
        // First throws. Every DepartureDate must have a value, because Value on an empty nullable
        // throws InvalidOperationException.
        var FlightSteps = new List<LeopardFlightStepDTOModel> {
            new LeopardFlightStepDTOModel() {
                OriginCode = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().Origin,
                DestinationCode = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().Destination,
                DepartureDate = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().DepartureDate.Value.ToString("yyyy-MM-dd"),
            }
        };

        // Every further leg adds a step, so the steps match the count TripType reports.
        foreach (var originDestination in inputParams.flightSearchRequestDTOModel.OriginDestinations.Skip(1))
        {
            FlightSteps.Add(new LeopardFlightStepDTOModel()
            {
                OriginCode = originDestination.Origin,
                DestinationCode = originDestination.Destination,
                DepartureDate = originDestination.DepartureDate.Value.ToString("yyyy-MM-dd")
            });
        }

        return Task.FromResult(new LeopardFlightSearchRequestDTOModel()
        {
            FlightSteps = FlightSteps,
            SearchedPassenger = new LeopardSearchedPassengerDTOModel()
            {
                Adt = inputParams.flightSearchRequestDTOModel.Adult.Value,
                Chd = inputParams.flightSearchRequestDTOModel.Child.Value,
                Inf = inputParams.flightSearchRequestDTOModel.Infant.Value,
            },
            FlightPreferences = new LeopardFlightPreferencesDTOModel()
            {
                CabinClass = 100,
                TripType = inputParams.flightSearchRequestDTOModel.OriginDestinations.Count(),
            }
        });
    }
}
