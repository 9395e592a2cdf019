/*
 * Edits an existing refund on a booking request. The handler loads the flight proposal with its
 * Request and RequestRefund and accepts it only when the request already sits in one of the four
 * refund statuses. It writes the new refund status to both the request and the refund so the two
 * stay equal. It recalculates the refundable and final amounts from the proposal's total and
 * replaces the refund's comment, penalty, modifying user and modification time in one save.
 * Creation time, client credit and the currency rates captured at creation are left unchanged.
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

public class UpdateRequestRefundsCommandHandler : IRequestHandler<RequestRefunds.Commands.UpdateRequestRefundsCommand, SysResult<(int requestRefundId, int clientCreditId)>>
{
    private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository;

    public UpdateRequestRefundsCommandHandler(IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository)
    {
        _requestFlightProposalsRepository = requestFlightProposalsRepository;
    }

    public async Task<SysResult<(int requestRefundId, int clientCreditId)>> Handle(RequestRefunds.Commands.UpdateRequestRefundsCommand request, CancellationToken cancellationToken)
    {
        var requestFlightProposal = await _requestFlightProposalsRepository.SingleOrDefaultAsync(c => c.RequestId == request.ViewModel.RequestId,
                                                                               c => c.Request,
                                                                               c => c.RequestRefund);

        requestFlightProposal.MustNotNull(SharedResources.DataWasNotFound);

        // An Issued request has no refund yet and is rejected here; the Create handler covers that
        // case.
        if (requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.FullRefundNoPenalty &&
        requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.FullRefundWithPenalty &&
        requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.PartialRefund &&
        requestFlightProposal.Request.RequestStatusTypeId != (int)RequestStatusTypes.FlightCanceled)
            throw new BusinessLogicErrorException(SharedResources.InvalidRequestStatus);


        requestFlightProposal.Request.RequestStatusTypeId = request.ViewModel.RefundStatusTypeId;
        requestFlightProposal.RefundableAmount = request.ViewModel.RefundableAmount.Value;
        // Example: TotalAmount 500 and a new RefundableAmount 200 give FinalAmount 300, whatever
        // amount was stored before.
        requestFlightProposal.FinalAmount = requestFlightProposal.TotalAmount - request.ViewModel.RefundableAmount.Value;

        requestFlightProposal.RequestRefund.ModDateTime = DateTime.UtcNow;
        requestFlightProposal.RequestRefund.Comment = request.ViewModel.Comment;
        requestFlightProposal.RequestRefund.ModUserId = request.CurrentUserId;
        // PenaltyAmount and RefundableAmount must have values; .Value on an empty nullable throws
        // InvalidOperationException.
        requestFlightProposal.RequestRefund.PenaltyAmount = request.ViewModel.PenaltyAmount.Value;
        requestFlightProposal.RequestRefund.RequestStatusTypeId = request.ViewModel.RefundStatusTypeId;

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
