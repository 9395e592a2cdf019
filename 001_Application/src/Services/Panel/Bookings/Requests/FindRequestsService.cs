/*
 * Builds a full temp request model for an existing request by running several mediator queries in
 * turn: initial fields, itinerary, price details and passenger information. Unless the find type
 * is ForView, the price details are recalculated with the request's calculation parameters. For
 * client users, special request fields are reset at the end. The convert service copies this
 * result into a temp request.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Services.Panel.Bookings.RequestsService;
using Application.Contracts.Common;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Application.UseCases.Panel.Bookings.TempRequests.Queries;
using MediatR;

namespace Application.Services.Panel.Bookings.Requests;

public class FindRequestsService : IScoped, IFindRequestsService
{
    #region [- Filed(s) -]
    private readonly IMediator _mediator;
    private readonly ICurrentUserContext _currentUserContext;
    #endregion

    #region [- Constructor(s) -]
    public FindRequestsService(IMediator mediator,
                               ICurrentUserContext currentUserContext)
    {
        _mediator = mediator;
        _currentUserContext = currentUserContext;
    }
    #endregion

    #region [- Method(s) -]
    public async Task<SysResult<TempRequestsDTOModel>> Handle(int requestId,
                                                              RequestFindType findType)
    {
        var request = await _mediator.Send(new GetRequestInitialsQuery { RequestId = requestId, RequestFindType = findType });

        request.ItineraryInfo = await _mediator.Send(new GetRequestItineraryInfoQuery { RequestId = requestId });

        // Price details must be loaded here because the recalculation below takes them as its
        // input.
        request.PriceDetails = await _mediator.Send(new GetRequestPriceDetailsQuery { RequestId = requestId, FindType = findType});

        // ForView keeps the stored price details as fetched, while any other find type
        // recalculates them.
        if(findType != RequestFindType.ForView)
        {
            var calculateParam = await _mediator.Send(new GetRequestPriceDetailCalculateParamsQuery { RequestId = requestId });

            // For ForAddBySystem the adjustment is set as the fare rule amount; other non-view
            // types leave that flag false.
            request.PriceDetails = (await _mediator.Send(new GetTempRequestCalculatedPriceDetailsQuery
            {
                Request = request.PriceDetails,
                CalculateParams = calculateParam,
                SetAdjustementAsFareRuleAmount = findType == RequestFindType.ForAddBySystem,
                IsValidateAllInputParams = false // چک کردن ای پاراماترها در این مرحله مورد نیاز نیست
            })).Value;
        }

        request.PassengerInformation = await _mediator.Send(new GetRequestPassengersInformationQuery { RequestId = requestId });

        // The reset runs after every part is filled in, so it acts on the complete model returned
        // to a client user.
        if (_currentUserContext.GetUserGroup() == UserGroup.ClientUser)
        {
            request = await _mediator.Send(new ResetSpecialRequestFieldsForClientCommand { Request = request });
        }

        return new SysResult<TempRequestsDTOModel>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = request
        };

    }
    #endregion
}
