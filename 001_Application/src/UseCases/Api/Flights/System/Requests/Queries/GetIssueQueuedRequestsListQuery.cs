/*
 * Parameterless MediatR query asking for all requests in Issuing status, with no filter data of
 * its own.
 */
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.Requests.Queries
{
    public class GetIssueQueuedRequestsListQuery : IRequest<List<RequestsModel>>
    {
    }
}
