/*
 * Contract that returns ticket info from a system-call retrieve request; unlike the client-facing
 * retrieve, it takes no client id.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightRetrieveAutoService
    {
        public Task<RetrieveTicketInfoDTOModel> Handle(SystemCallRetrieveRequestDTOModel request);
    }
}
