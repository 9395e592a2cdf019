/*
 * Reads the extra-service details of an issued booking request for display. The handler loads the
 * request with its flight proposal, the proposal's client currency, its extra-service record with
 * the linked client credit, and the status type. It rejects requests that are not issued and
 * builds a DTO whose status name follows the current user's language.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.RequestExtraServices.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestExtraServices.Handlers.Queries;



/// <summary>
/// The current user context is used only to choose the language of the status title.
/// </summary>
public class GetRequestExtraServicesQueryHandler(IRepository<RequestsModel> requestsRepository, ICurrentUserContext currentUserContext)
    : IRequestHandler<GetRequestExtraServicesQuery, SysResult<RequestExtraServicesDTOModel>>
{
    private readonly IRepository<RequestsModel> _requestsRepository = requestsRepository;
    private readonly ICurrentUserContext _currentUserContext = currentUserContext;

    public async Task<SysResult<RequestExtraServicesDTOModel>> Handle(GetRequestExtraServicesQuery request, CancellationToken cancellationToken)
    {
        var result = await _requestsRepository.SingleOrDefaultAsync(
            c=>c.Id == request.RequestId,
            c => c.RequestFlightProposal.RequestExtraService.ClientCredit,
            c => c.RequestFlightProposal.Client_Currency,
            c => c.RequestStatusType
        );

        result.MustNotNull(SharedResources.DataWasNotFound);

        // Only Issued requests are returned, and any other status raises
        // BusinessLogicErrorException.
        if (result.RequestStatusTypeId !=(int)RequestStatusTypes.Issued)
            throw new BusinessLogicErrorException(SharedResources.InvalidRequestStatus);

        var data = new RequestExtraServicesDTOModel
        {
            RequestId = result.Id,
            ClientCurrency = result.RequestFlightProposal.Client_Currency.Code,
            TotalFareRulesAmount = result.RequestFlightProposal.TotalFareRulesAmount,
            RequestStatusTypeId = result.RequestStatusTypeId,
            ExtraServicesAmount = result.RequestFlightProposal.ExtraServicesAmount,
            CreditDecreaseTransactionComment = result.RequestFlightProposal?.RequestExtraService?.ClientCredit?.Comment,
            Comment = result.RequestFlightProposal?.RequestExtraService?.Comment,
            RequestStatusTypeName = _currentUserContext.GetLanguage() == Language.Farsi ? result.RequestStatusType.Title_FA : result.RequestStatusType.Title_EN,
            TotalAmount = result.RequestFlightProposal.TotalAmount - result.RequestFlightProposal.ExtraServicesAmount,
            TotalPrice = result.RequestFlightProposal.TotalPrice,
            AdjustmentAmount = result.RequestFlightProposal.AdjustmentAmount
        };

        return new SysResult<RequestExtraServicesDTOModel>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = data
        };
    }

    
}
