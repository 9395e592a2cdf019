/*
 * Decides which create, update or delete action an extra-services change on a booking needs, and
 * returns it with the booking's client id. It loads the booking's flight proposal together with
 * the parent request's client and status. It rejects a missing proposal or a request that is not
 * Issued with a business-logic exception. It then compares the incoming extra-services amount
 * against the stored one.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.RequestExtraServices.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestExtraServices.Handlers.Queries;

internal class GetRequestExtraServicesCurdActionTypeQueryHandler : IRequestHandler<GetRequestExtraServicesCurdActionTypeQuery, (CrudActionType crudActionType, int clientId)>
{
    private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository;
    public GetRequestExtraServicesCurdActionTypeQueryHandler(IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository)
    {
        _requestFlightProposalsRepository = requestFlightProposalsRepository;
    }
    public async Task<(CrudActionType crudActionType, int clientId)> Handle(GetRequestExtraServicesCurdActionTypeQuery inputParams, CancellationToken cancellationToken)
    {
        // SingleOrDefault means that two proposals for the same request would throw instead of one
        // being picked.
        var requestFlightProposal = (await _requestFlightProposalsRepository.ExecuteQuery(_requestFlightProposalsRepository
            .Where(c => c.RequestId == inputParams.Request.RequestId, c => c.Request).Select(c => new
            {
                c.Request.ClientId,
                c.Request.RequestStatusTypeId,
                c.ExtraServicesAmount
            }))).SingleOrDefault();

        if (requestFlightProposal is null)
            throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);

        if (requestFlightProposal.RequestStatusTypeId != (int)RequestStatusTypes.Issued)
            throw new BusinessLogicErrorException(SharedResources.InvalidRequestStatus);

        // Zero means no extra services, so the four cases trace as follows: incoming 0 with stored
        // 0 gives None, incoming 0 with stored 50 gives Delete, incoming 30 with stored 0 gives
        // Add, and incoming 30 with stored 50 gives Update.
        if (inputParams.Request.ExtraServicesAmount == 0 && requestFlightProposal.ExtraServicesAmount == 0) return (CrudActionType.None, requestFlightProposal.ClientId);
        if (inputParams.Request.ExtraServicesAmount == 0) return (CrudActionType.Delete, requestFlightProposal.ClientId);
        if (inputParams.Request.ExtraServicesAmount != 0 && requestFlightProposal.ExtraServicesAmount == 0) return (CrudActionType.Add, requestFlightProposal.ClientId);
        return (CrudActionType.Update, requestFlightProposal.ClientId);
    }
}
