/*
 * Builds a filtered, newest-first list of request flight proposal groups for a panel passenger
 * screen and returns it in a success result. Handle first derives localized date periods, then
 * narrows the repository query with one Where per supplied filter, tying client users to their own
 * client's requests. The query is projected into RequestPassengersDTOModel rows formatted for the
 * current user's calendar, time zone and language. No ToList or count is called, so the query
 * stays deferred and runs when the result's consumer enumerates Value.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.Extentions.Shared;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.RequestPassengers.Queries;
using Domain.Models.Bookings;
using Domain.Models.Identities;
using MediatR;
using System.Linq.Dynamic.Core;
using SysResult = Application.Objects.Panel.SysResult;

namespace Application.UseCases.Panel.Bookings.RequestPassengers.Handlers.Queries;

internal class GetRequestPassengersListQueryHandler : IRequestHandler<GetRequestPassengersListQuery, SysResult>
{
	/// <summary>
	/// Rows come from proposal groups and reach request data through the RequestFlightProposal and
	/// Request navigations.
	/// </summary>
	private readonly IRepository<RequestFlightProposalGroupsModel> _requestsRepository;
	/// <summary>
	/// Read only to find the client of a caller in the ClientUser group.
	/// </summary>
	private readonly IRepository<UsersModel> _usersRepository;
	private readonly ILocalizeDatePeriodCreator _localizeDatePeriodCreator;
	private readonly ICurrentUserContext _currentUserContext;

	public GetRequestPassengersListQueryHandler(
		IRepository<UsersModel> usersRepository,
		ILocalizeDatePeriodCreator localizeDatePeriodCreator,
		ICurrentUserContext currentUserContext,
		IRepository<RequestFlightProposalGroupsModel> requestsRepository)
	{
		_usersRepository = usersRepository;
		_localizeDatePeriodCreator = localizeDatePeriodCreator;
		_currentUserContext = currentUserContext;
		_requestsRepository = requestsRepository;
	}

	public async Task<SysResult> Handle(GetRequestPassengersListQuery request, CancellationToken cancellationToken)
	{
		// Both periods are built even when the date filters are empty. Their bounds are used only
		// under the matching non-blank From or To check, so a missing side leaves that end of the
		// range open. The two calls differ only in the final flag.
		var flightDateTimePeriod = _localizeDatePeriodCreator.Create(request.filters.FlightDateFrom, request.filters.FlightDateTo, _currentUserContext, false);
		var requestDateTimePeriod = _localizeDatePeriodCreator.Create(request.filters.RequestDateFrom, request.filters.RequestDateTo, _currentUserContext, true);

		var requestsQuery = _requestsRepository.SelectAllAsQuerable();

		// Every Where narrows the previous query, so all supplied filters combine with AND; absent
		// or blank values add no condition.
		if (request.filters.ID is not null)
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.RequestId == request.filters.ID.Value);
		if (!string.IsNullOrWhiteSpace(request.filters.Origin))
			requestsQuery = requestsQuery.Where(c => c.OriginCode == request.filters.Origin);
		if (!string.IsNullOrWhiteSpace(request.filters.Destination))
			requestsQuery = requestsQuery.Where(c => c.DestinationCode == request.filters.Destination);
		if (!string.IsNullOrWhiteSpace(request.filters.FlightDateFrom))
			requestsQuery = requestsQuery.Where(c => c.DepartureDateTime.Value >= flightDateTimePeriod.StartDate);
		if (!string.IsNullOrWhiteSpace(request.filters.FlightDateTo))
			requestsQuery = requestsQuery.Where(c => c.DepartureDateTime.Value <= flightDateTimePeriod.EndDate);
		if (!string.IsNullOrWhiteSpace(request.filters.Airline))
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.MarketingAirline == request.filters.Airline);
		// Matches when any segment detail's flight number contains the text, so "12" also finds
		// "3120".
		if (!string.IsNullOrWhiteSpace(request.filters.FlightNumber))
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposalGroupDetails.Any(c => c.FlightNumber.Contains(request.filters.FlightNumber!)));
		// Client users get no provider filter. For other groups an empty ProviderIds list means no
		// provider restriction.
		if (request.userGroup != UserGroup.ClientUser && request.filters.ProviderIds.Any())
			requestsQuery = requestsQuery.Where(c => request.filters.ProviderIds.Contains(c.RequestFlightProposal.ProviderId));
		if (!string.IsNullOrWhiteSpace(request.filters.MobNo))
			requestsQuery = requestsQuery.Where(x => x.RequestFlightProposal.Request.MobNo.Contains(request.filters.MobNo));
		if (!string.IsNullOrWhiteSpace(request.filters.Email))
			requestsQuery = requestsQuery.Where(x => x.RequestFlightProposal.Request.EMail.Contains(request.filters.Email));
		// An empty status list applies no status filter.
		if (request.filters.RequestStatusTypeIds.Any())
			requestsQuery = requestsQuery.Where(c => request.filters.RequestStatusTypeIds.Contains(c.RequestFlightProposal.Request.RequestStatusTypeId));

		if (request.userGroup == UserGroup.ClientUser)
		{
			// For client users the client comes from their user record, and filters.ClientIds is
			// not consulted. The code assumes the user exists and has a ClientId.
			var user = await _usersRepository.SingleOrDefaultAsync(c => c.Id == request.userId);
			int userClientId = user!.ClientId!.Value;

			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.Request.ClientId == userClientId);
		}
		else if (request.filters.ClientIds.Any())
			requestsQuery = requestsQuery.Where(c => request.filters.ClientIds.Contains(c.RequestFlightProposal.Request.ClientId));

		if (!string.IsNullOrWhiteSpace(request.filters.RequestDateFrom))
			requestsQuery = requestsQuery.Where(x => x.RequestFlightProposal.Request.RequestDateTime >= requestDateTimePeriod.StartDate);
		if (!string.IsNullOrWhiteSpace(request.filters.RequestDateTo))
			requestsQuery = requestsQuery.Where(x => x.RequestFlightProposal.Request.RequestDateTime <= requestDateTimePeriod.EndDate);
		// -1 disables the filter. Any other value is compared directly with ReqRouteCount, so 1
		// keeps single-route requests, which the projection labels OneWay.
		if (request.filters.TripType != -1)
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.Request.ReqRouteCount == request.filters.TripType);
		// -1 disables the filter. Convert.ToBoolean maps 0 to false and any other number to true,
		// so 0 keeps scheduled and 1 keeps charter proposals; proposals with no IsCharter value
		// match neither.
		if (request.filters.CharterType != -1)
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.IsCharter == Convert.ToBoolean(request.filters.CharterType));

		// One text box searches three places. A row is kept if the request Reference, the
		// IssueReference or any passenger's PNR contains the text.
		if (!string.IsNullOrWhiteSpace(request.filters.Reference))
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.Request.Reference.Contains(request.filters.Reference) ||
													 c.RequestFlightProposal.Request.IssueReference.Contains(request.filters.Reference) ||
													 c.RequestFlightProposal.Request.RequestPassengers.Any(d => d.PNR.Contains(request.filters.Reference)));

		if (!string.IsNullOrWhiteSpace(request.filters.TicketNo))
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.Request.RequestPassengers.Any(d => d.TicketNo.Contains(request.filters.TicketNo)));

		if (!string.IsNullOrWhiteSpace(request.filters.FirstName))
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.Request.RequestPassengers.Any(d => d.FirstName_EN.Contains(request.filters.FirstName)));

		if (!string.IsNullOrWhiteSpace(request.filters.LastName))
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.Request.RequestPassengers.Any(d => d.LastName_EN.Contains(request.filters.LastName)));

		if (!string.IsNullOrWhiteSpace(request.filters.PassportNumber))
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.Request.RequestPassengers.Any(d => d.DocumentNumber.Contains(request.filters.PassportNumber)));

		// The same text is also tested against PlaceOfIssue, and a match in either passenger field
		// keeps the row.
		if (!string.IsNullOrWhiteSpace(request.filters.PlaceOfBirth))
			requestsQuery = requestsQuery.Where(c => c.RequestFlightProposal.Request.RequestPassengers.Any(d => d.PlaceOfBirth.Contains(request.filters.PlaceOfBirth)) ||
													 c.RequestFlightProposal.Request.RequestPassengers.Any(d => d.PlaceOfIssue.Contains(request.filters.PlaceOfBirth)));

		// Sorting by group Id puts the most recently inserted groups first. A request with several
		// groups yields several rows that share the same Id, because Id is set from RequestId.
		requestsQuery = requestsQuery.OrderByDescending(c => c.Id);

		// Calendar type 2 formats request dates with "/" and a true flag, and other types use "-".
		// Flight dates are always formatted in Gregorian. Route "A | B | C" becomes "A | B",
		// keeping the text before the last "|". A ReqRouteCount of 1 shows OneWay and any other
		// count shows RoundTrip. Language 1 selects Title_FA. PassengerCount adds adult, child and
		// infant counts, so 2, 1 and 1 give 4.
		var requests = requestsQuery.Select(c => new RequestPassengersDTOModel
		{
			Id = c.RequestFlightProposal.RequestId,
			RequestId = c.RequestFlightProposal.RequestId,
			OriginCode = c.OriginCode,
			DestinationCode = c.DestinationCode,
			RequestDateTime =
				c.RequestFlightProposal.Request.RequestDateTime != null ?
				c.RequestFlightProposal.Request.RequestDateTime.Value.ToLocalDateTimeFormatString(
					_currentUserContext.GetCalendarType(),
					_currentUserContext.GetTimeZone(),
					(int)_currentUserContext.GetCalendarType() == 2,
					(int)_currentUserContext.GetCalendarType() == 2 ? "/" : "-") :
				"",

			FlightDateTime =
				c.DepartureDateTime != null ?
				c.DepartureDateTime.Value.ToDateTimeFormatString(Application.Enums.Shared.CalendarType.Gregorian, (int)_currentUserContext.GetCalendarType() == 2, "-") :
				"",

			IsCharterName =
				c.RequestFlightProposal.IsCharter.HasValue ?
				c.RequestFlightProposal.IsCharter.Value ? SharedResources.Charter : SharedResources.Scheduled :
				"-",

			ClientName = c.RequestFlightProposal.Request.Client!.Name,
			Email = c.RequestFlightProposal.Request.EMail,
			MobNo = c.RequestFlightProposal.Request.MobNo,
			TripType = c.RequestFlightProposal.Request.ReqRouteCount == 1 ? SharedResources.OneWay : SharedResources.RoundTrip,
			RequestStatusTypeName = (int)_currentUserContext.GetLanguage() == 1 ? c.RequestFlightProposal.Request.RequestStatusType.Title_FA : c.RequestFlightProposal.Request.RequestStatusType.Title_EN,
			RequestStatusTypeId = c.RequestFlightProposal.Request.RequestStatusTypeId,
			Route = c.RequestFlightProposal.Route.Contains("|") ? c.RequestFlightProposal.Route.Substring(0, c.RequestFlightProposal.Route.LastIndexOf("|")).Trim() : c.RequestFlightProposal.Route,
			MarketingAirline = c.RequestFlightProposal.MarketingAirline,

			ProviderName = c.RequestFlightProposal.Provider.Name,
			Reference = c.RequestFlightProposal.Request.Reference,
			ReqRouteCount = c.RequestFlightProposal.Request.ReqRouteCount,
			IssueReference = c.RequestFlightProposal.Request.IssueReference,

			PassengerCount = c.RequestFlightProposal.Request.AdultCount + c.RequestFlightProposal.Request.ChildCount + c.RequestFlightProposal.Request.InfantCount,
		});

		// Success is reported even when no row matches; the caller then receives an empty
		// sequence.
		SysResult sysResult = new()
		{
			IsSuccess = true,
			Message = SharedResources.InformationFetchedSuccessfully,
			Value = requests,
		};

		return sysResult;
	}
}
