/*
 * Edits one stored request from a temp request model and returns its id together with its client
 * credit id. The request is found only when the id matches, the creation method id is 2, the
 * status is Issued and the flight proposal's extra services amount is 0. A request that fails any
 * of these makes MustNotNull fail with the not-found message. The mapped fields are written with
 * Update and then SaveChangesAsync, so nothing is persisted until the save.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Domain.Models.Bookings;
using MediatR;
using System.Linq.Expressions;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Commands;

public class UpdateManualRequestsCommandHandler :
    IRequestHandler<UpdateManualRequestsCommand, SysResult<(int, int)>>
{
    #region Ctors

    private readonly IRepository<RequestsModel> _repository;

    public UpdateManualRequestsCommandHandler(IRepository<RequestsModel> repository)
    {
        _repository = repository;
    }

    #endregion

    #region public methods

    async public Task<SysResult<(int, int)>> Handle(UpdateManualRequestsCommand inputParams, CancellationToken cancellationToken)
    {
        // For example, an Issued request with creation method 2 but an extra services amount of 5
        // does not match, and so counts as not found.
        var result = await _repository.SingleOrDefaultAsync(
            (c =>
            c.Id == inputParams.TempRequest.RequestId
            &&
            c.RequestCreationMethodTypeId == 2
            &&
            c.RequestStatusTypeId == (int)RequestStatusTypes.Issued
            &&
            c.RequestFlightProposal.ExtraServicesAmount == 0)
        );

        result
            .MustNotNull(SharedResources.DataWasNotFound);

        result.TripTypeId = inputParams.TempRequest.TripTypeId;
        // The route count comes from the trip type. OneWay gives 1 and any other trip type gives
        // 2, so a round trip is stored with 2 routes.
        result.ReqRouteCount = inputParams.TempRequest.TripTypeId == (int)TripType.OneWay ? 1 : 2;
        result.MobNo = inputParams.TempRequest.GeneralInformation.MobNo;
        result.TelNo = inputParams.TempRequest.GeneralInformation.MobNo;
        result.EMail = inputParams.TempRequest.GeneralInformation.EMail;
        result.AdultCount = inputParams.TempRequest.AdultCount;
        result.ChildCount = inputParams.TempRequest.ChildCount;
        result.InfantCount = inputParams.TempRequest.InfantCount;
        result.Reference = inputParams.TempRequest.GeneralInformation.ReserveReference;
        result.IssueReference = inputParams.TempRequest.GeneralInformation.IssueReference;
        // The modifying user and a UTC timestamp are stamped on every edit.
        result.ModUserId = inputParams.CurrentUserId;
        result.ModDateTime = DateTime.UtcNow;
        result.Description = inputParams.TempRequest.GeneralInformation.Description;

        _repository.Update(result);
        await _repository.SaveChangesAsync();

        // ClientCreditId must hold a value on the saved row, because .Value on a null nullable int
        // throws InvalidOperationException.
        return new SysResult<(int, int)>()
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = (result.Id, result.ClientCreditId!.Value),
        };
    }

    #endregion
}
