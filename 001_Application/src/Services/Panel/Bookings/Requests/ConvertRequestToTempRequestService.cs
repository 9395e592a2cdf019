/*
 * Loads an existing request through the find service, copies it into a new temp request through a
 * mediator command, and returns the new temp request's id as a string passed through
 * EncriptWithDESAlgoritm. The find type chosen by the caller decides how the request's prices are
 * prepared before the copy is made.
 */
using Application.Contracts.Application.Services.Panel.Bookings.RequestsService;
using Application.Contracts.Common;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Commands;
using Application.Extentions.Shared;
using MediatR;

namespace Application.Services.Panel.Bookings.Requests;

public class ConvertRequestToTempRequestService : IScoped, IConvertRequestToTempRequestService
{
    #region [- Filed(s) -]
    private readonly IFindRequestsService _findRequestsService;
    private readonly IMediator _mediator;
    #endregion

    #region [- Constructor(s) -]
    public ConvertRequestToTempRequestService(IFindRequestsService findRequestsService,
                                                IMediator mediator)
    {
        _findRequestsService = findRequestsService;
        _mediator = mediator;
    }
    #endregion

    #region [- Method(s) -]
    public async Task<SysResult<string>> Handle(int requestId,
                                                int currentUserId,
                                                RequestFindType requestFindType)
    {
        // The full request model becomes the source of the temp request created next, with its
        // prices shaped by requestFindType.
        var findRequestResult = await _findRequestsService.Handle(requestId, requestFindType);
        var requestModel = findRequestResult.Value;

        var createTempRequestResult = await _mediator.Send(new CreateSystematicTempRequestsCommand
        {
            TempRequest = requestModel,
            CurrentUserId = currentUserId,
        });

        var tempRequestId = createTempRequestResult.Value;

        return new SysResult<string>
        {
            IsSuccess = true,
            Message = SharedResources.OperationDoneSuccessfully,
            Value = tempRequestId.ToString().EncriptWithDESAlgoritm()
        };
    }
    #endregion
}
