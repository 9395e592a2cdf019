/*
 * Records a refund against an issued booking request and saves it in one call. The handler loads
 * the flight proposal for the request with its Request included and requires the request to be in
 * the Issued status. It then moves both the request and a new refund record to the refund status
 * given in the view model. It recalculates the proposal's refundable and final amounts and copies
 * the current exchange rates of the provider and client currencies onto the refund. It returns the
 * new refund's id together with the client credit id it was linked to.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.Enums.Shared;
using Domain.Models.Bookings;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Handlers.Commands;

public class CreateRequestRefundsCommandHandler : IRequestHandler<RequestRefunds.Commands.CreateRequestRefundsCommand, SysResult<(int requestRefundId, int clientCreditId)>>
{
    private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository;
    private readonly IRepository<CurrenciesModel> _currenciesRepository;

    public CreateRequestRefundsCommandHandler(IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository,
                                               IRepository<CurrenciesModel> currenciesRepository)
    {
        _requestFlightProposalsRepository = requestFlightProposalsRepository;
        _currenciesRepository = currenciesRepository;
    }

    public async Task<SysResult<(int requestRefundId, int clientCreditId)>> Handle(RequestRefunds.Commands.CreateRequestRefundsCommand request, CancellationToken cancellationToken)
    {
        // Request is loaded with the proposal because its status is both checked and overwritten
        // below.
        var requestFlightProposal = await _requestFlightProposalsRepository.SingleOrDefaultAsync(c => c.RequestId == request.ViewModel.RequestId,
                                                                                           c => c.Request);

        requestFlightProposal.MustNotNull(SharedResources.DataWasNotFound);

        // Only an Issued request can receive a refund; the Update and Delete handlers instead
        // require one of the four refund statuses.
        if (requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.Issued)
            throw new BusinessLogicErrorException(SharedResources.InvalidRequestStatus);

        requestFlightProposal.Request.RequestStatusTypeId = request.ViewModel.RefundStatusTypeId;
        requestFlightProposal.RefundableAmount = request.ViewModel.RefundableAmount.Value;
        // Example: TotalAmount 500 and RefundableAmount 120 give FinalAmount 380. RefundableAmount
        // and PenaltyAmount must carry values, since .Value on an empty nullable throws
        // InvalidOperationException.
        requestFlightProposal.FinalAmount = requestFlightProposal.TotalAmount - request.ViewModel.RefundableAmount.Value;

        requestFlightProposal.RequestRefund = new RequestRefundsModel()
        {
            ClientCreditId = request.ClientCreditId.Value,
            RegDateTime = DateTime.UtcNow,
            Comment = request.ViewModel.Comment,
            ModUserId = request.CurrentUserId,
            PenaltyAmount = request.ViewModel.PenaltyAmount.Value,
            RequestStatusTypeId = request.ViewModel.RefundStatusTypeId,
            Provider_CurrencyId = requestFlightProposal.Provider_CurrencyId.Value,
            Provider_CurrencyExchangeRate = (await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == requestFlightProposal.Provider_CurrencyId.Value)).ExchangeRate,
            Client_CurrencyId = requestFlightProposal.Client_CurrencyId.Value,
            Client_CurrencyExchangeRate = (await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == requestFlightProposal.Client_CurrencyId.Value)).ExchangeRate
        };

        _requestFlightProposalsRepository.Update(requestFlightProposal);
        await _requestFlightProposalsRepository.SaveChangesAsync();

        return new SysResult<(int requestRefundId, int clientCreditId)>
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyEdited,
            Value = (requestFlightProposal.RequestRefund.Id, requestFlightProposal.RequestRefund.ClientCreditId)
        };
    }
}
