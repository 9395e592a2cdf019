/*
 * Turns a BiletInfo search response into a list of bookable options. For a two-leg search it pairs
 * every outbound flight with every return flight as a bundled round trip. For any other leg count
 * it wraps each returned flight as its own one-way option. The result is computed synchronously
 * and returned as a completed task.
 */
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.UseCases.Api.Flights.BiletInfo.Search.Queries;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.BiletInfo.Search.Handlers.Queries
{
    class GetBiletInfoAnalizedFlightSearchResponseQueryHandler : IRequestHandler<GetBiletInfoAnalizedFlightSearchResponseQuery, List<BiletInfoAnalizedFlightSearchResponseDTOModel>>
    {
        public Task<List<BiletInfoAnalizedFlightSearchResponseDTOModel>> Handle(GetBiletInfoAnalizedFlightSearchResponseQuery request, CancellationToken cancellationToken)
        {
            List<BiletInfoAnalizedFlightSearchResponseDTOModel> analizedFlights = new List<BiletInfoAnalizedFlightSearchResponseDTOModel>();
            // Outbound flights are marked Direction "0" and return flights "1". Example: 3
            // outbound and 2 return flights give 3 × 2 = 6 bundled entries, each listing the
            // outbound flight first; a flight with any other Direction value is dropped here.
            if (request.flightSearchRequest.OriginDestinations.Count == 2)
            {
                foreach (var wayFlight in request.BiletInfoFlightSearchResponse.Flights.Where(c => c.Direction == "0"))
                {
                    foreach (var returnFlight in request.BiletInfoFlightSearchResponse.Flights.Where(c => c.Direction == "1"))
                    {
                        analizedFlights.Add(new BiletInfoAnalizedFlightSearchResponseDTOModel()
                        {
                            DirectionType = (short)Enums.Shared.TripType.RoundTripBundled,
                            Flights = new List<BiletInfoFlightSearchResponseFlightsDTOModel> { wayFlight, returnFlight }
                        });
                    }
                }
            }
            else
            {
                // No Direction filter is applied here, so every flight in the response becomes a
                // separate one-way entry.
                foreach (var flight in request.BiletInfoFlightSearchResponse.Flights)
                {
                    analizedFlights.Add(new BiletInfoAnalizedFlightSearchResponseDTOModel()
                    {
                        DirectionType = (short)Enums.Shared.TripType.OneWay,
                        Flights = new List<BiletInfoFlightSearchResponseFlightsDTOModel> { flight }
                    });
                }
            }

            // An empty Flights list yields an empty result list.
            return Task.FromResult(analizedFlights);
        }
    }
}
