/*
 * Builds the panel's filtered, ordered list of booking requests and returns it in a SysResult,
 * with passenger and request totals alongside. The date filter strings are turned into a localized
 * period, and a repository query is started with the related entities the projection reads. That
 * query is narrowed by ID, provider and client, where client users are held to their own client,
 * then by date, status, trip type, route, airline, reference and ticket number. It is ordered and
 * projected to DTOs with localized texts and action flags, and the sum and count run over the same
 * filtered query.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Domain.Models.Identities;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Queries;

/// <summary>
/// MediatR handler for GetRequestsListQuery; it keeps no state of its own beyond the injected
/// services.
/// </summary>
internal class GetRequestsListQueryHandler : IRequestHandler<GetRequestsListQuery, SysResult>
{
    private readonly IRepository<Domain.Models.Bookings.RequestsModel> _requestsRepository;
    private readonly IRepository<UsersModel> _usersRepository;
    private readonly ILocalizeDatePeriodCreator _localizeDatePeriodCreator;
    private readonly ICurrentUserContext _currentUserContext;

    public GetRequestsListQueryHandler(IRepository<Domain.Models.Bookings.RequestsModel> requestsRepository, IRepository<UsersModel> usersRepository, ILocalizeDatePeriodCreator localizeDatePeriodCreator, ICurrentUserContext currentUserContext)
    {
        _requestsRepository = requestsRepository;
        _usersRepository = usersRepository;
        _localizeDatePeriodCreator = localizeDatePeriodCreator;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(GetRequestsListQuery request, CancellationToken cancellationToken)
    {
        // The period is built even when both date strings are blank, but its bounds are only used
        // by the date filters further down, which check each string first.
        var dateTimePeriod = _localizeDatePeriodCreator.Create(request.filters.FromDate, request.filters.ToDate, _currentUserContext, true);
        
        // The included navigations cover what the projection reads: client currency, request and
        // status titles, and the proposal's provider currency.
        var requestsQuery = _requestsRepository.SelectAllAsQuerable(c => c.Client.Currency, c => c.RequestType, c => c.RequestStatusType, c => c.RequestFlightProposal.Provider_Currency);


        #region================================== Filter by Permissions ==============================

        #region Filter By UserGroup
        // The ID filter applies to every user group and narrows the list to at most one request.
        if (request.filters.ID != null)
            requestsQuery = requestsQuery.Where(c => c.Id == request.filters.ID.Value);

        // Client users never get the provider filter, and for other groups an empty ProviderIds
        // list leaves providers unfiltered.
        if (request.userGroup != UserGroup.ClientUser && request.filters.ProviderIds.Any())
            requestsQuery = requestsQuery.Where(c => request.filters.ProviderIds.Contains(c.RequestFlightProposal.ProviderId));
        #endregion

        #region
        // Client users are held to their own client's requests and any ClientIds they send is
        // ignored; if the user lookup yields null, or the user has no ClientId, reading the value
        // throws before any filtering.
        if (request.userGroup == UserGroup.ClientUser)
        {
            var user = await _usersRepository.SingleOrDefaultAsync(c => c.Id == request.userId);
            int userClientId = user.ClientId.Value;

            requestsQuery = requestsQuery.Where(c => c.ClientId == userClientId);
        }
        else
        {
            // For other groups an empty ClientIds list means requests of all clients are kept.
            if (request.filters.ClientIds.Any())
                requestsQuery = requestsQuery.Where(c => request.filters.ClientIds.Contains(c.ClientId));
        }
        #endregion

        #endregion

        #region================================== Filter by Provided Data ==============================
        // Both date bounds are inclusive, and each is applied only when its own string is given,
        // so a single bound gives an open-ended range.
        if (!string.IsNullOrWhiteSpace(request.filters.FromDate))
            requestsQuery = requestsQuery.Where(x => x.RequestDateTime.Value >= dateTimePeriod.StartDate);

        if (!string.IsNullOrWhiteSpace(request.filters.ToDate))
            requestsQuery = requestsQuery.Where(x => x.RequestDateTime.Value <= dateTimePeriod.EndDate);

        if (request.filters.RequestStatusTypeIds.Any())
            requestsQuery = requestsQuery.Where(c => request.filters.RequestStatusTypeIds.Contains(c.RequestStatusTypeId));

        // A TripType of -1 turns this filter off; any other value must equal the route count, for
        // example 1 keeps only single-route requests.
        if (request.filters.TripType != -1)
            requestsQuery = requestsQuery.Where(c => request.filters.TripType == c.ReqRouteCount);

        // Route matches a substring, while the airline filter below needs an exact match.
        if (!string.IsNullOrWhiteSpace(request.filters.Route))
            requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.Route.Contains(request.filters.Route));

        if (!string.IsNullOrWhiteSpace(request.filters.Airline))
            requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.MarketingAirline == request.filters.Airline);

        // A request matches when the text occurs in any of its three reference fields or in the
        // PNR or alternative PNR of any of its passengers.
        if (!string.IsNullOrWhiteSpace(request.filters.Reference))
            requestsQuery = requestsQuery.Where(c => c.Reference.Contains(request.filters.Reference) || c.IssueReference.Contains(request.filters.Reference) || c.AlternativeIssueReference.Contains(request.filters.Reference) || c.RequestPassengers.Any(d => d.PNR.Contains(request.filters.Reference)) || c.RequestPassengers.Any(d => d.AlternativePNR.Contains(request.filters.Reference)));

        if (!string.IsNullOrWhiteSpace(request.filters.TicketNo))
            requestsQuery = requestsQuery.Where(c => c.RequestPassengers.Any(d => d.TicketNo.Contains(request.filters.TicketNo)));
        #endregion

        #region OrderBy
        // Results come highest Id first; the projection and the totals both build on this query.
        requestsQuery = requestsQuery.OrderByDescending(c => c.Id);
        #endregion

        #region Projected Query
        // Route keeps the text before its last '|', trimmed, so "AAA-BBB|CCC" becomes "AAA-BBB",
        // and becomes empty when there is no '|'. Language 1 picks the FA titles, any other value
        // the EN ones. Reference takes the alternative issue reference, then the issue reference,
        // then the reference. Calendar type 2 formats the date with true and "/", other types with
        // false and "-". The flags follow the status: Issued allows adding a refund, the refund
        // and cancel statuses allow editing one, and the expired or failed ones allow manual
        // issuing.
        var projectedQuery = requestsQuery.Select(c => new RequestsDTOModel()
        {
            Id = c.Id,
            RequestId = c.Id,
            ClientName = c.Client.Name,
            ReqRouteCount = c.ReqRouteCount,
            ProviderName = c.RequestFlightProposal.Provider.Name,
            PassengerCount = c.AdultCount + c.ChildCount + c.InfantCount,

            MarketingAirline = c.RequestFlightProposal.MarketingAirline,
            Route = c.RequestFlightProposal.Route != null && c.RequestFlightProposal.Route.Contains("|")
                    ? c.RequestFlightProposal.Route.Substring(0, c.RequestFlightProposal.Route.LastIndexOf("|")).Trim()
                    : "",

            NetTotalPriceRef = c.RequestFlightProposal.TotalPriceRef,
            NetTotalPriceRefCurrency = c.RequestFlightProposal.Provider_Currency.Code,
            FinalAmount = c.RequestFlightProposal.FinalAmount,
            FinalAmountCurrency = c.Client.Currency.Code,

            TripType = c.RequestFlightProposal.Request.ReqRouteCount == 1 ? SharedResources.OneWay : SharedResources.RoundTrip,
            RequestTypeName = (int)this._currentUserContext.GetLanguage() == 1 ? c.RequestType.Title_FA : c.RequestType.Title_EN,


            RequestStatusTypeId = c.RequestStatusTypeId,
            RequestStatusTypeName = (int)this._currentUserContext.GetLanguage() == 1 ? c.RequestStatusType.Title_FA : c.RequestStatusType.Title_EN,

            Reference = c.AlternativeIssueReference ?? c.IssueReference ?? c.Reference,

            RequestDateTime = c.RequestDateTime != default(DateTime?)
                ? c.RequestDateTime.Value.ToLocalDateTimeFormatString(this._currentUserContext.GetCalendarType(), this._currentUserContext.GetTimeZone(),
                  (int)this._currentUserContext.GetCalendarType() == 2
                      ? true
                      : false, (int)this._currentUserContext.GetCalendarType() == 2
                                  ? "/" : "-")
                : "",

            #region================= Refund Information ================
            IsAddableRefund = c.RequestStatusTypeId == (int)RequestStatusTypes.Issued,
            IsEditableRefund = c.RequestStatusTypeId == (int)RequestStatusTypes.FullRefundNoPenalty || c.RequestStatusTypeId == (int)RequestStatusTypes.FullRefundWithPenalty || c.RequestStatusTypeId == (int)RequestStatusTypes.PartialRefund || c.RequestStatusTypeId == (int)RequestStatusTypes.FlightCanceled,
			#endregion================= Refund Information ================


			#region================= Manual Issuing Information ================
			IsAbleToEditManualRequest = c.RequestCreationMethodTypeId == 2 && c.RequestStatusTypeId == (int)RequestStatusTypes.Issued && c.RequestFlightProposal.ExtraServicesAmount == 0,
            IsAbleToEditSystematicRequest = c.RequestCreationMethodTypeId == 1 && c.RequestStatusTypeId == (int)RequestStatusTypes.Issued,
            IsAbleToManualIssuing = c.RequestStatusTypeId == (int)RequestStatusTypes.ReservationExpired || c.RequestStatusTypeId == (int)RequestStatusTypes.ReservationFailed || c.RequestStatusTypeId == (int)RequestStatusTypes.IssuanceFailed
			#endregion================= Manual Issuing Information ================
		});
        #endregion

        SysResult result = new SysResult();
        result.IsSuccess = true;
        result.Message = SharedResources.InformationFetchedSuccessfully;
        // Value holds the projected query itself, so the rows are read only when the caller
        // enumerates it.
        result.Value = projectedQuery;


        // Both totals use the filtered query without the projection, so they cover every matching
        // request, one after the other.
        var additionalInfo = new FilteredRequestSummaryDTOModel
        {
            TotPassengerCount = await _requestsRepository.SumAsync(requestsQuery, c => c.AdultCount + c.ChildCount + c.InfantCount),
            TotRequestCount = await _requestsRepository.CountAsync(requestsQuery),
        };
        result.AdditionalData = additionalInfo;

        return result;
    }
}
