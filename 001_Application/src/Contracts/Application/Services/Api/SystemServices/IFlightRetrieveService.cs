/*
 * Client-facing PNR retrieve contract: takes the retrieve request and the calling client's id, and
 * returns the PNR response.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightRetrieveService
    {
        public Task<RetrievePNRResponseDTOModel> Handle(RetrievePNRRequestDTOModel request, int clientId);
    }
}
