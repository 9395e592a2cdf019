/*
 * Helper contract that builds active-route origin-destination pairs for flight search rules from a
 * given list of pairs.
 */
using Application.DTOs.Shared.Flights;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Utilities.Panel
{
    public interface ICreateActiveRoutesOriginDestinationForFlightSearchRule
    {
        public Task<List<FlightRouteOriginDestinationDTOModel>> Create(List<FlightRouteOriginDestinationDTOModel> OriginDestenationCodes);
    }
}
