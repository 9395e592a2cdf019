/*
 * Fetches one booking request by its ReservationID together with the related data it needs. The
 * query eagerly loads the flight proposal with its price changes, its groups with details and
 * baggages, and its provider with provider type, plus the passengers and the client with its
 * currency.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Application.UseCases.Api.Flights.System.Requests.Handlers.Queries;

public class GetRequestQueryHandler : IRequestHandler<GetRequestQuery, RequestsModel>
{
    private IRepository<RequestsModel> _requestsRepository;

    public GetRequestQueryHandler(IRepository<RequestsModel> requestsRepository)
    {
        _requestsRepository = requestsRepository;
    }

    public async Task<RequestsModel> Handle(GetRequestQuery request, CancellationToken cancellationToken)
    {
        var res = await _requestsRepository.Where(c => c.ReservationID == request.ReservationID)
            .Include(c => c.RequestFlightProposal).ThenInclude(c => c.RequestFlightProposalPriceChanges)
            .Include(c => c.RequestFlightProposal).ThenInclude(c => c.RequestFlightProposalGroups).ThenInclude(c => c.RequestFlightProposalGroupDetails).ThenInclude(c => c.RequestFlightProposalGroupDetailBaggages)
            .Include(c => c.RequestFlightProposal).ThenInclude(c => c.Provider).ThenInclude(c => c.ProviderType)
            .Include(c => c.RequestPassengers)
            .Include(c => c.Client).ThenInclude(c => c.Currency)
            .SingleOrDefaultAsync();

        // A missing reservation raises InvalidRequestException with an empty message instead of
        // returning null, and more than one match makes SingleOrDefaultAsync throw.
        if (res == null)
            throw new InvalidRequestException("");

        return res;
    }
}
