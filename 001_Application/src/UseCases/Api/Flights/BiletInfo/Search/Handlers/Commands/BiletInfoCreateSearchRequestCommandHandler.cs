/*
 * Converts the system's generic flight search request into the request shape the BiletInfo
 * provider expects, without any I/O, and returns it as an already-completed task. Passenger counts
 * and the first leg's origin, destination and date map directly, and a second leg supplies the
 * return date. The client provider's stored API key becomes the request token, so that key must
 * already be present.
 */
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.UseCases.Api.Flights.BiletInfo.Search.Commands;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.BiletInfo.Search.Handlers.Commands
{
    public class BiletInfoCreateSearchRequestCommandHandler : IRequestHandler<BiletInfoCreateSearchRequestCommand, BiletInfoFlightSearchRequestDTOModel>
    {
        public Task<BiletInfoFlightSearchRequestDTOModel> Handle(BiletInfoCreateSearchRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Adult, Child, Infant and each used DepartureDate must have values, and at least one
            // leg must exist, or Value and indexing throw. Example: two legs give Return_CheckIn
            // from leg two and OneWay 0; one leg gives an empty Return_CheckIn and OneWay 1.
            return Task.FromResult(new BiletInfoFlightSearchRequestDTOModel
            {
                Adult = inputParams.FlightSearchRequest.Adult.Value,
                Child = inputParams.FlightSearchRequest.Child.Value,
                Infant = inputParams.FlightSearchRequest.Infant.Value,
                Type = "json",
                Source = inputParams.FlightSearchRequest.OriginDestinations[0].Origin,
                Target = inputParams.FlightSearchRequest.OriginDestinations[0].Destination,
                Currency = "USD",
                CheckIn = inputParams.FlightSearchRequest.OriginDestinations[0].DepartureDate.Value.ToDateShortFormatString(CalendarType.Gregorian, "-"),
                Return_CheckIn = inputParams.FlightSearchRequest.OriginDestinations.Count == 2 ? inputParams.FlightSearchRequest.OriginDestinations[1].DepartureDate.Value.ToDateShortFormatString(CalendarType.Gregorian, "-") : string.Empty,
                OneWay = inputParams.FlightSearchRequest.OriginDestinations.Count == 1 ? 1 : 0,
                Token = inputParams.ClientProvider.Provider.APIKey
            });
        }
    }
}
