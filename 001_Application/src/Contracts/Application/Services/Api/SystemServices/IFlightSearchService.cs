/*
 * Client-facing search contract; the second argument, clinetId, carries the id of the calling
 * client.
 */
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightSearchService
    {
        public Task<FlightSearchResponseDTOModel> Handle(FlightSearchRequestDTOModel request, int clinetId);
    }
}
