/*
 * Builds the dashboard figures for a user. It asks the mediator for the user's client and formats
 * that client's name, credit and currency. It then counts requests by status, and every count runs
 * over the one list that GetRequests loads once. Only admins see the issued and issuing counts.
 * The result is always returned as a success.
 */
using MediatR;
using Application.DTOs.Panel.Base;
using Application.UseCases.Panel.System.Dashboard.Queries;
using Application.Resources.Panel;
using Application.Objects.Panel;
using Domain.Models.Bookings;
using Application.Enums.Panel;
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.Contracts.Application.Identities.Panel;
using Application.Extentions.Shared;

namespace Application.UseCases.Panel.System.Dashboard.Handlers.Queries
{
    public class GetDashboardQueryHandler : IRequestHandler<GetDashboardQuery, SysResult<DashboardDTOModel>>
    {
        private readonly IRepository<RequestsModel> _requestsRepository;
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        public GetDashboardQueryHandler(
            IRepository<RequestsModel> requestsRepository,
            IMediator mediator,
            ICurrentUserContext currentUserContext
            )
        {
            _requestsRepository = requestsRepository;
            _mediator = mediator;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult<DashboardDTOModel>> Handle(GetDashboardQuery request, CancellationToken cancellationToken)
        {
            string ClientName = "";
            string ClientCreditAmount = "0";
            string ClientCurrencyExpr = "";
            string exchangeRateForIIRReseller = "";

            // A client Id of 0 means no client. The name and credit then show "-", the currency is
            // blank, and GetRequests applies no client filter, so the counts cover all requests.
            var client = await _mediator.Send(new GetClientByUserQuery { UserId = request.userId });
            ClientName = client.Id == 0 ? "-" : client.Name;
            // Formats with grouping and two decimals. For example, 1234567.5 becomes
            // "1,234,567.50" under a culture that groups with commas.
            ClientCreditAmount = client.Id == 0 ? "-" : client.CreditAmount.ToString("#,##0.00");
            ClientCurrencyExpr = client.Id == 0 ? "" : client.Currency.Symbol + " (" + client.Currency.Code + ")";

            var requests = GetRequests(clientId: client.Id);

            // The Gregorian date is UtcNow in the server's long date format. The solar date is
            // formatted with the current user's time zone.
            DashboardDTOModel result = new()
            {
                CurrGregorianDate = DateTime.UtcNow.ToLongDateString(),
                CurrSolarDate = DateTime.UtcNow.ToLocalDateLongFormatString(Enums.Shared.CalendarType.Solar, _currentUserContext.GetTimeZone()),
                ClientName = ClientName,
                ClientCreditAmount = ClientCreditAmount,
                ClientCurrencyExpr = ClientCurrencyExpr,
                ExchangeRateForIIRReseller = exchangeRateForIIRReseller,
                ReserveSucceedCount = requests.Count(c => c.RequestStatusTypeId == (byte)Enums.Shared.RequestStatusTypes.Reserved),
                ReserveCancelledCount = requests.Count(c => c.RequestStatusTypeId == (byte)Enums.Shared.RequestStatusTypes.ReservationExpired),
                IssueSucceedCount = request.userGroup != UserGroup.Admin ? 0 : requests.Count(c => c.RequestStatusTypeId == (byte)Enums.Shared.RequestStatusTypes.Issued),
                IssueQueuedCount = request.userGroup != UserGroup.Admin ? 0 : requests.Count(c => c.RequestStatusTypeId == (byte)Enums.Shared.RequestStatusTypes.Issuing),
                IssueFailedCount = requests.Count(c => c.RequestStatusTypeId == (byte)Enums.Shared.RequestStatusTypes.IssuanceFailed)
            };
            return new SysResult<DashboardDTOModel>
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = result,
            };
        }

        /// <summary>
        /// Reads only Id, status id and registration time for each request, so the counts above run
        /// in memory. A clientId of null or 0 fails the "&gt; 0" test and leaves the query
        /// unfiltered.
        /// </summary>
        private List<RequestsModel> GetRequests(int? clientId)
        {

            var query = _requestsRepository.SelectAllAsQuerable(c => c.RequestStatusType);

            if (clientId > 0)
                query = query.Where(c => c.ClientId == clientId);

            return query
                .Select(c => new RequestsModel
                {
                    Id = c.Id,
                    RequestStatusTypeId = c.RequestStatusTypeId,
                    RegDateTime = c.RegDateTime
                }).ToList();
        }

    }
}
