/*
 * Answers the parameterless GetIssueQueuedRequestsListQuery by returning every booking request
 * whose status is Issuing, read straight from the requests repository.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.UseCases.Api.Flights.System.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.Requests.Handlers.Queries
{
    internal class GetIssueQueuedRequestsListQueryHandler : IRequestHandler<GetIssueQueuedRequestsListQuery, List<RequestsModel>>
    {
        private readonly IRepository<RequestsModel> _requestsRepository;

        public GetIssueQueuedRequestsListQueryHandler(IRepository<RequestsModel> requestsRepository)
        {
            _requestsRepository = requestsRepository;
        }

        public async Task<List<RequestsModel>> Handle(GetIssueQueuedRequestsListQuery request, CancellationToken cancellationToken)
        {
            // The enum is cast to int to match the numeric RequestStatusTypeId, and the two
            // trailing selectors hand the Client and RequestFlightProposal relations to the
            // repository along with the filter.
            return await _requestsRepository.GetWhereAsync(c => c.RequestStatusTypeId == (int)RequestStatusTypes.Issuing, c=>c.Client, c=>c.RequestFlightProposal);
        }
    }
}
