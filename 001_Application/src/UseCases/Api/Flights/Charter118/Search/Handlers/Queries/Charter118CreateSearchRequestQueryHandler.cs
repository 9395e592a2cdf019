/*
 * Builds the Charter118 search body from the generic flight search request, with no I/O. Passenger
 * counts and the first leg's route and date map directly, and a second leg, if present, supplies
 * the return date.
 */
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Request;
using Application.UseCases.Api.Flights.Charter118.Search.Queries;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Charter118.Search.Handlers.Queries
{
    public class Charter118CreateSearchRequestQueryHandler : IRequestHandler<Charter118CreateSearchRequestQuery, Charter118FlightSearchRequestDTOModel>
    {
        /// <summary>
        /// At least one leg and values for the passenger counts and used dates are required, or
        /// indexing or Value throws. Example: legs departing on 5 March and 12 March give date
        /// "2024-03-05"-style values for both, while a single leg leaves retDate empty.
        /// </summary>
        public Task<Charter118FlightSearchRequestDTOModel> Handle(Charter118CreateSearchRequestQuery inputParams, CancellationToken cancellationToken) =>
             Task.FromResult(new Charter118FlightSearchRequestDTOModel
             {
                 adult = inputParams.flightSearchRequestDTOModel.Adult.Value,
                 child = inputParams.flightSearchRequestDTOModel.Child.Value,
                 infant = inputParams.flightSearchRequestDTOModel.Infant.Value,
                 date = inputParams.flightSearchRequestDTOModel.OriginDestinations[0].DepartureDate.Value.ToString("yyyy-MM-dd"),
                 retDate = inputParams.flightSearchRequestDTOModel.OriginDestinations.Count == 2 ? inputParams.flightSearchRequestDTOModel.OriginDestinations[1].DepartureDate.Value.ToString("yyyy-MM-dd") : string.Empty,
                 departure = inputParams.flightSearchRequestDTOModel.OriginDestinations[0].Origin,
                 arrival = inputParams.flightSearchRequestDTOModel.OriginDestinations[0].Destination,
             });
    }
}
