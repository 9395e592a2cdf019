/*
 * Changes the amount and comment of an existing extra-service record on an issued request. The
 * handler loads the proposal with its Request and RequestExtraService, checks for the Issued
 * status, and recomputes the proposal's totals from the new amount. It stamps the record with the
 * modification time and user, saves, and returns the record's id with its unchanged client credit
 * id.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.RequestExtraServices.Commands;
using Domain.Models.Bookings;
using MediatR;


namespace Application.UseCases.Panel.Bookings.RequestExtraServices.Handlers.Commands;



public class UpdateRequestExtraServicesCommandHandler(IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository)
    : IRequestHandler<UpdateRequestExtraServicesCommand, SysResult<(int requestExtraServiceId, int clientCreditId)>>
{
    private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository = requestFlightProposalsRepository;


    public async Task<SysResult<(int requestExtraServiceId, int clientCreditId)>> Handle(UpdateRequestExtraServicesCommand request, CancellationToken cancellationToken)
    {
        var result = await _requestFlightProposalsRepository.SingleOrDefaultAsync(
            c => c.RequestId == request.ViewModel.RequestId,
            c => c.Request,
            c => c.RequestExtraService
     
);

        // A proposal that exists but has no extra-service record still passes this check. The
        // record is dereferenced below, so it must have been created first.
        result.MustNotNull(SharedResources.DataWasNotFound);

        if (result.Request.RequestStatusTypeId != (int)RequestStatusTypes.Issued)
            throw new BusinessLogicErrorException(SharedResources.InvalidRequestStatus);


        // ExtraServicesAmount must be non-null. The totals use the same formula as on creation, so
        // raising the amount from 50 to 80 raises both TotalAmount and FinalAmount by 30.
        result.ExtraServicesAmount = request.ViewModel.ExtraServicesAmount.Value;
        result.TotalAmount = result.TotalPrice + result.ExtraServicesAmount + result.AdjustmentAmount;
        result.FinalAmount = result.TotalAmount - result.RefundableAmount;


        result.RequestExtraService.ModDateTime = DateTime.UtcNow;
        result.RequestExtraService.Comment = request.ViewModel.Comment;
        result.RequestExtraService.ModUserId = request.CurrentUserId;
        _requestFlightProposalsRepository.Update(result);
        await _requestFlightProposalsRepository.SaveChangesAsync();

        return new SysResult<(int requestExtraServiceId, int clientCreditId)>
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyEdited,
            Value = (result.RequestExtraService.Id, result.RequestExtraService.ClientCreditId)
        };
    }
}
