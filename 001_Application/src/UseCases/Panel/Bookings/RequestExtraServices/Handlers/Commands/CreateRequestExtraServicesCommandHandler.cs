/*
 * Attaches an extra-services charge to an issued booking request. The handler loads the flight
 * proposal with its Request and rejects requests that are not issued. It recomputes the proposal's
 * totals from the new amount and creates the extra-service record with both currencies' current
 * exchange rates. Finally it saves through the proposal repository and returns the new record's id
 * with its client credit id.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.RequestExtraServices.Commands;
using Domain.Models.Bookings;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestExtraServices.Handlers.Commands;



public class CreateRequestExtraServicesCommandHandler(IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository,
    IRepository<CurrenciesModel> currenciesRepository)
    : IRequestHandler<CreateRequestExtraServicesCommand, SysResult<(int requestExtraServiceId, int clientCreditId)>>
{
    private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository = requestFlightProposalsRepository;
    private readonly IRepository<CurrenciesModel> _currenciesRepository = currenciesRepository;

    public async Task<SysResult<(int requestExtraServiceId, int clientCreditId)>> Handle(CreateRequestExtraServicesCommand request, CancellationToken cancellationToken)
    {
        // The proposal is found by request id, and the Request navigation is passed so that its
        // status can be checked next.
        var requestFlightProposal = await _requestFlightProposalsRepository.SingleOrDefaultAsync(
            c => c.RequestId == request.ViewModel.RequestId,
            c => c.Request
          
        );

        requestFlightProposal.MustNotNull(SharedResources.DataWasNotFound);

        // Only requests in the Issued status accept extra services. Any other status raises
        // BusinessLogicErrorException before anything is changed.
        if (requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.Issued)
            throw new BusinessLogicErrorException(SharedResources.InvalidRequestStatus);

        requestFlightProposal.ExtraServicesAmount = request.ViewModel.ExtraServicesAmount.Value;
        // TotalAmount is TotalPrice plus ExtraServicesAmount plus AdjustmentAmount, and
        // FinalAmount subtracts RefundableAmount from it. With values of 1000, 50, 20 and 100,
        // these give 1070 and 970.
        requestFlightProposal.TotalAmount = requestFlightProposal.TotalPrice + requestFlightProposal.ExtraServicesAmount + requestFlightProposal.AdjustmentAmount;
        requestFlightProposal.FinalAmount = requestFlightProposal.TotalAmount - requestFlightProposal.RefundableAmount;

        // Both exchange rates are copied from the currencies table at this moment. ClientCreditId
        // and both proposal currency ids must be non-null, because each is read through Value.
        requestFlightProposal.RequestExtraService = new RequestExtraServicesModel
        {

            ClientCreditId = request.ClientCreditId.Value,
            RegDateTime = DateTime.UtcNow,
            Comment = request.ViewModel.Comment,
            ModUserId = request.CurrentUserId,
            Provider_CurrencyId = requestFlightProposal.Provider_CurrencyId.Value,
            Client_CurrencyId = requestFlightProposal.Client_CurrencyId.Value,
            Provider_CurrencyExchangeRate = (await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == requestFlightProposal.Provider_CurrencyId.Value)).ExchangeRate,
            Client_CurrencyExchangeRate = (await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == requestFlightProposal.Client_CurrencyId.Value)).ExchangeRate
        };

        _requestFlightProposalsRepository.Update(requestFlightProposal);
        await _requestFlightProposalsRepository.SaveChangesAsync();

        // The ids are read only after SaveChangesAsync has run.
        return new SysResult<(int requestExtraServiceId, int clientCreditId)>
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyEdited,
            Value = (requestFlightProposal.RequestExtraService.Id, requestFlightProposal.RequestExtraService.ClientCreditId)
        };
    }


}
