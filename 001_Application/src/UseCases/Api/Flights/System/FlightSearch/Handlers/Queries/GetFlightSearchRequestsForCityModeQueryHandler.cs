/*
 * Expands a search whose first leg names a city into one request for each origin and destination
 * airport pair. A city code becomes the codes of the cached airports carrying it, and a side that
 * is not a city stays one code. Each pair gets a cloned request with the city flags cleared, the
 * pair on its first leg and the pair reversed on any later leg that returns along the first leg. A
 * request with neither side a city is returned alone and unchanged.
 */
using Application.Contracts.Application.MemoryCache.Shared;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.Extentions.Shared;
using Application.UseCases.Api.Flights.System.FlightSearch.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Queries
{
    public class GetFlightSearchRequestsForCityModeQueryHandler : IRequestHandler<GetFlightSearchRequestsForCityModeQuery, List<FlightSearchRequestDTOModel>>
    {
        private readonly IAirportsMemoryCache _airportsMemoryCache;

        public GetFlightSearchRequestsForCityModeQueryHandler(IAirportsMemoryCache airportsMemoryCache)
        {
            _airportsMemoryCache = airportsMemoryCache;
        }
        public async Task<List<FlightSearchRequestDTOModel>> Handle(GetFlightSearchRequestsForCityModeQuery inputParams, CancellationToken cancellationToken)
        {
            // The flags are read with .Value, so both must be set on the first leg.
            if (!inputParams.flightSearchRequest.OriginDestinations.First().OriginIsCity.Value && !inputParams.flightSearchRequest.OriginDestinations.First().DestinationIsCity.Value)
            {
                return new List<FlightSearchRequestDTOModel>() { inputParams.flightSearchRequest };
            }

            List<string> orgins = new List<string>();
            List<string> destenations = new List<string>();
            var airports = await _airportsMemoryCache.GetAll();

            if (inputParams.flightSearchRequest.OriginDestinations.First().OriginIsCity.Value)
            {
                // For example, city X with airports A1 and A2 against a single destination B1
                // yields two requests, A1→B1 and A2→B1.
                orgins = airports.Where(c => c.CityCode == inputParams.flightSearchRequest.OriginDestinations.First().Origin).Select(c => c.AirportCode).ToList();
                if (!orgins.Any())
                {
                    // A city with no airports in the cache is kept as its own code, so the side is
                    // never empty.
                    orgins.Add(inputParams.flightSearchRequest.OriginDestinations.First().Origin);
                }
            }
            else
            {
                orgins.Add(inputParams.flightSearchRequest.OriginDestinations.First().Origin);
            }

            if (inputParams.flightSearchRequest.OriginDestinations.First().DestinationIsCity.Value)
            {
                destenations = airports.Where(c => c.CityCode == inputParams.flightSearchRequest.OriginDestinations.First().Destination).Select(c => c.AirportCode).ToList();
                if (!destenations.Any())
                {
                    destenations.Add(inputParams.flightSearchRequest.OriginDestinations.First().Destination);
                }
            }
            else
            {
                destenations.Add(inputParams.flightSearchRequest.OriginDestinations.First().Destination);
            }


            List<FlightSearchRequestDTOModel> result = new();

            foreach (var origin in orgins)
            {
                foreach (var destination in destenations)
                {
                    // Later legs are compared with the input request's first leg, because the
                    // clone's first leg has already been rewritten by then.
                    var cloneRequest = inputParams.flightSearchRequest.Clone();
                    int index = 1;
                    foreach (var originDestination in cloneRequest.OriginDestinations)
                    {
                        // City flags are cleared on every leg, including legs whose route is kept.
                        originDestination.OriginIsCity = false;
                        originDestination.DestinationIsCity = false;
                        // Only the first leg takes the pair in order; a later leg that returns along
                        // the first leg is reversed, and any other leg keeps its own route.
                        if (index == 1)
                        {
                            originDestination.Origin = origin;
                            originDestination.Destination = destination;
                        }
                        else if (originDestination.Origin == inputParams.flightSearchRequest.OriginDestinations.First().Destination
                            && originDestination.Destination == inputParams.flightSearchRequest.OriginDestinations.First().Origin)
                        {
                            // For example, a round trip X→Y, Y→X with pair A1, B1 becomes A1→B1,
                            // B1→A1.
                            originDestination.Origin = destination;
                            originDestination.Destination = origin;
                        }

                        index++;
                    }
                    result.Add(cloneRequest);
                }
            }

            return result;
        }
    }
}
