/*
 * Undoes a recorded refund and returns the booking request to the Issued status. The handler loads
 * the flight proposal for the request with both its Request and RequestRefund. It accepts the
 * proposal only when the request is in one of the four refund statuses. It then resets the
 * refundable amount to zero, restores the final amount to the full total and clears the refund
 * link before a single save. The client credit id of the removed refund is returned as the result.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.Enums.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Handlers.Commands;

public class DeleteRequestRefundsCommandHandlerHandler : IRequestHandler<Application.UseCases.Panel.Bookings.RequestRefunds.Commands.DeleteRequestRefundsCommand, SysResult<int>>
{
    private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository;

    public DeleteRequestRefundsCommandHandlerHandler(IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository)
    {
        _requestFlightProposalsRepository = requestFlightProposalsRepository;
    }

    public async Task<SysResult<int>> Handle(RequestRefunds.Commands.DeleteRequestRefundsCommand request, CancellationToken cancellationToken)
    {
        // RequestRefund must be included so its ClientCreditId can be read below.
        var requestFlightProposal = await _requestFlightProposalsRepository.SingleOrDefaultAsync(c => c.RequestId == request.RequestId,
                                                                               c => c.Request,
                                                                               c => c.RequestRefund
                                                                               );

        requestFlightProposal.MustNotNull(SharedResources.DataWasNotFound);

        // Only a request in one of these four refund statuses can have its refund undone; Issued
        // or any other status is rejected.
        if (requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.FullRefundNoPenalty &&
        requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.FullRefundWithPenalty &&
        requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.PartialRefund &&
        requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.FlightCanceled)
            throw new BusinessLogicErrorException(SharedResources.InvalidRequestStatus);

        requestFlightProposal.Request.RequestStatusTypeId = (int)RequestStatusTypes.Issued;
        requestFlightProposal.RefundableAmount = 0;
        // Example: with TotalAmount 500 the final amount returns to 500, undoing the subtraction
        // made when the refund was recorded.
        requestFlightProposal.FinalAmount = requestFlightProposal.TotalAmount;
        // The credit id is captured before the navigation is cleared, since it cannot be read from
        // a null RequestRefund afterwards.
        var result = requestFlightProposal.RequestRefund.ClientCreditId;
        requestFlightProposal.RequestRefund = null;

        _requestFlightProposalsRepository.Update(requestFlightProposal);
        await _requestFlightProposalsRepository.SaveChangesAsync();

        return new SysResult<int>
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyEdited,
            Value = result
        };
    }
}
