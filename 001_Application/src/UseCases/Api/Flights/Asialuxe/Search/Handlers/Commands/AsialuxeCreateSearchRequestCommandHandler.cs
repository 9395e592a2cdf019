/*
 * Maps a system flight search request onto the provider's search request model synchronously and
 * returns it in a completed task, with no network call.
 */
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Request;
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using Application.UseCases.Api.Flights.Asialuxe.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Search.Handlers.Commands
{
    public class AsialuxeCreateSearchRequestCommandHandler : IRequestHandler<AsialuxeCreateSearchRequestCommand, AsialuxeFlightSearchRequestDTOModel>
    {
        public Task<AsialuxeFlightSearchRequestDTOModel> Handle(AsialuxeCreateSearchRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Passenger counts are read with .Value, so a null Adult, Child or Infant throws
            // InvalidOperationException, and so does a null DepartureDate on any leg. onlyCharter
            // is 1 only when the provider's Option1 is set and true; cabin and currency are fixed.
            // Each origin-destination leg becomes one direction, with its date written as
            // yyyy-MM-dd.
            AsialuxeFlightSearchRequestDTOModel searchRequest = new()
            {
                adult = inputParams.FlightSearchRequest.Adult.Value,
                child = inputParams.FlightSearchRequest.Child.Value,
                infant = inputParams.FlightSearchRequest.Infant.Value,
                onlyCharter = (inputParams.ClientProvider.Provider.Option1.HasValue && inputParams.ClientProvider.Provider.Option1.Value) ? 1 : 0,
                cabin = "Y",
                currency = "USD",  //! Always USD
                directions = inputParams.FlightSearchRequest.OriginDestinations.Select(c => new AsialuxeDirectionsDTOModel
                {
                    departure_code = c.Origin,
                    arrival_code = c.Destination,
                    date = c.DepartureDate!.Value.ToString("yyyy-MM-dd"),
                }).ToList()
            };

            return Task.FromResult(searchRequest);
        }
    }
}
