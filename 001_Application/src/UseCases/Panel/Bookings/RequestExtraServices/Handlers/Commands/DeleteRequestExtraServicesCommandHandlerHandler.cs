/*
 * Removes the extra-service record from an issued request and resets the proposal's totals to a
 * state with no extra services. The handler loads the proposal with its Request and
 * RequestExtraService and checks for the Issued status. It then zeroes ExtraServicesAmount,
 * recomputes TotalAmount and FinalAmount, and detaches the record. After saving, it returns the
 * client credit id that the record referenced.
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


public class DeleteRequestExtraServicesCommandHandlerHandler(IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository)
    : IRequestHandler<DeleteRequestExtraServicesCommand, SysResult<int>>
{
    private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository = requestFlightProposalsRepository;

    public async Task<SysResult<int>> Handle(DeleteRequestExtraServicesCommand request, CancellationToken cancellationToken)
    {
        var result = await _requestFlightProposalsRepository.SingleOrDefaultAsync(
            c => c.RequestId == request.RequestId,
            c => c.Request,
            c => c.RequestExtraService
          
        );

        result.MustNotNull(SharedResources.DataWasNotFound);

        if (result.Request.RequestStatusTypeId != (int)RequestStatusTypes.Issued)
            throw new BusinessLogicErrorException(SharedResources.InvalidRequestStatus);


        // With TotalPrice 1000, AdjustmentAmount 20 and RefundableAmount 100, the totals become
        // 1020 and 920.
        result.ExtraServicesAmount = 0;
        result.TotalAmount = result.TotalPrice + result.ExtraServicesAmount + result.AdjustmentAmount;
        result.FinalAmount = result.TotalAmount - result.RefundableAmount;

        // The credit id is taken before the navigation is set to null, because it can no longer be
        // read from the proposal after that point.
        var clientCreditId = result.RequestExtraService.ClientCreditId;
        result.RequestExtraService = null;
        _requestFlightProposalsRepository.Update(result);
        await _requestFlightProposalsRepository.SaveChangesAsync();

        return new SysResult<int>
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyEdited,
            Value = clientCreditId
        };
    }
}
