/*
 * Builds a client's booking financial list and its totals. It starts from a query of the client's
 * requests in Issued or a refund or cancellation status. It narrows that query by optional date
 * bounds, reference text and settlement state, then projects it into display rows. The projected
 * rows are not materialized here and are returned as Value. The totals run as separate database
 * calls over the same filtered query, so the list and the summary cover the same bookings.
 */
using Application.Contracts.Persistence.Shared;
using Application.Contracts.Application.Identities.Panel;
using Application.Objects.Panel;
using MediatR;
using Application.Contracts.Application.Utilities.Panel;
using Application.Extentions.Shared;
using Application.Resources.Panel;
using Application.Enums.Panel;
using Application.UseCases.Panel.Bookings.RequestFinancials.Queries;
using Domain.Models.Bookings;
using Application.DTOs.Panel.Bookings;
using Application.Enums.Shared;
using Domain.Models.Partners;

namespace Application.UseCases.Panel.Bookings.RequestFinancials.Handlers;

internal class GetRequestFinancialsListQueryHandler : IRequestHandler<GetRequestFinancialsListQuery, SysResult>
{
    private readonly IRepository<RequestsModel> _requestsRepository;
    private readonly IRepository<ClientsModel> _clientRepository;
    private readonly ILocalizeDatePeriodCreator _localizeDatePeriodCreator;
    private readonly ICurrentUserContext _currentUserContext;
    public GetRequestFinancialsListQueryHandler(
        IRepository<RequestsModel> requestsRepository,
        ILocalizeDatePeriodCreator localizeDatePeriodCreator,
        ICurrentUserContext currentUserContext,
        IRepository<ClientsModel> clientRepository)
    {
        _requestsRepository = requestsRepository;
        _localizeDatePeriodCreator = localizeDatePeriodCreator;
        _currentUserContext = currentUserContext;
        _clientRepository = clientRepository;
    }
    public async Task<SysResult> Handle(GetRequestFinancialsListQuery request, CancellationToken cancellationToken)
    {
        // The period is built even when a date string is blank, but each bound is applied only
        // when its own string is non-blank.
        var dateTimePeriod = _localizeDatePeriodCreator.Create(request.strFromDate, request.strToDate,
          _currentUserContext, true);
        var requests = _requestsRepository.Where(x => x.ClientId == request.clientId
        && (x.RequestStatusTypeId == (int)RequestStatusTypes.Issued
          || x.RequestStatusTypeId == (int)RequestStatusTypes.FullRefundNoPenalty
          || x.RequestStatusTypeId == (int)RequestStatusTypes.FullRefundWithPenalty
          || x.RequestStatusTypeId == (int)RequestStatusTypes.PartialRefund
          || x.RequestStatusTypeId == (int)RequestStatusTypes.FlightCanceled
        ));

        if (!string.IsNullOrWhiteSpace(request.strFromDate))
        {
            requests = requests.Where(x => x.RequestDateTime.Value >= dateTimePeriod.StartDate);
        }

        if (!string.IsNullOrWhiteSpace(request.strToDate))
        {
            requests = requests.Where(x => x.RequestDateTime.Value <= dateTimePeriod.EndDate);
        }

        // Matching is by substring on either reference, so "AB1" matches "XAB12".
        if (!string.IsNullOrWhiteSpace(request.Reference))
        {
            requests = requests.Where(c => c.Reference.Contains(request.Reference) || c.IssueReference.Contains(request.Reference));
        }

        // All skips this filter, and Settlement keeps only cleared bookings. Any other value keeps
        // bookings whose flag is false or unset, so a null flag counts as not settled.
        if (request.requestFinancialStatusType != (int) RequestFinancialStatusType.All)
        {
            if (request.requestFinancialStatusType == (int) RequestFinancialStatusType.Settlement)
            {
                requests = requests.Where(c => c.IsFinancialCleared.Value == true);
            }
            else
            {
                requests = requests.Where(c => c.IsFinancialCleared == null ||  c.IsFinancialCleared.Value == false);
            }
        }

        var requestResult = requests.Select(c => new RequestFinantialsDTOModel()
        {
            Id = c.Id,
            RequestId = c.Id,
            RequestDateTime = c.RequestDateTime != null ? c.RequestDateTime.Value.ToLocalDateTimeFormatString(_currentUserContext.GetCalendarType(),_currentUserContext.GetTimeZone(),(_currentUserContext.GetCalendarType() == Enums.Shared.CalendarType.Solar),((_currentUserContext.GetCalendarType() == Enums.Shared.CalendarType.Solar)? "/" : "-")) :"",
            Route = c.RequestFlightProposal.Route.Contains("|") ? c.RequestFlightProposal.Route.Substring(0, c.RequestFlightProposal.Route.LastIndexOf("|")).Trim() : c.RequestFlightProposal.Route,
            PassengerCount = (int) (c.AdultCount + c.ChildCount + c.InfantCount),
            TotalPrice = c.RequestFlightProposal.TotalPrice,
            Reference = string.IsNullOrEmpty(c.IssueReference) ? c.Reference : c.IssueReference,
            IsFinancialCleared = (c.IsFinancialCleared == true),
            IsFinancialClearedExpr = (c.IsFinancialCleared == true) ? SharedResources.Settlement : SharedResources.NonSettlement,
            FinancialDescription = c.FinancialDescription
        });

        return new()
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = requestResult,
            AdditionalData = new FilteredRequestFinancialSummaryDTOModel()
            {
                TotPassengerCount = (int) (await _requestsRepository.SumAsync(requests, c => c.AdultCount + c.ChildCount + c.InfantCount)),
                TotRequestCount = await _requestsRepository.CountAsync(requests),
                SumRequestTotalPrice = await _requestsRepository.SumAsync(requests, c => c.RequestFlightProposal.TotalPrice),
                ClientCurrency = (await _clientRepository.SingleOrDefaultAsync(c => c.Id == request.clientId,c=> c.Currency)).Currency.Code

            }
        };
    }
}
