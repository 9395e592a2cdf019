/*
 * Builds the list of credit transactions for one client and user. When the caller is a client
 * user, it first checks that the requested user belongs to the requested client. It then reads the
 * client's currency code and runs the transactions procedure for that client and user. The rows
 * are trimmed to an optional date range, taken as whole days in the caller's calendar and time
 * zone. Each row becomes a display DTO with a localized type label and description, and the list
 * goes back in a successful SysResult.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.ClientCreditTransactions.Queries;
using Domain.Models.Identities;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCreditTransactions.Handlers.Queries;

internal class GetClientCreditTransactionsListQueryHandler :
    IRequestHandler<GetClientCreditTransactionsListQuery, SysResult>
{
    private readonly IClientCreditTransactionsProcedure _clientCreditTransactionsProcedure;
    private readonly IRepository<ClientsModel> _clientsRepository;
    private readonly IRepository<UsersModel> _usersRepository;
    private readonly ICurrentUserContext _currentUserContext;
    public GetClientCreditTransactionsListQueryHandler(IClientCreditTransactionsProcedure clientCreditTransactionsProcedure,
        IRepository<ClientsModel> clientsRepository,
        ICurrentUserContext currentUserContext,
        IRepository<UsersModel> usersRepository)
    {
        _clientCreditTransactionsProcedure = clientCreditTransactionsProcedure;
        _clientsRepository = clientsRepository;
        _currentUserContext = currentUserContext;
        _usersRepository = usersRepository;
    }

    public async Task<SysResult> Handle(GetClientCreditTransactionsListQuery request, CancellationToken cancellationToken)
    { 

        // Only the ClientUser group is checked here, and other groups read any client's
        // transactions. A client user passes only when a user row has both request.userId and
        // request.clientId; otherwise a BusinessLogicErrorException ends the request.
        if (_currentUserContext.GetUserGroup() == Enums.Panel.UserGroup.ClientUser)
        {
            if (!_usersRepository.Where(c => c.Id == request.userId && c.ClientId == request.clientId).Any())
            {
                throw new BusinessLogicErrorException(Resources.Panel.SharedResources.NotAllowedToPerformThisOperation);
            }
        }

        // The currency is included with the client, so its code can be stamped on every DTO as
        // CurrencyType.
        var client = await _clientsRepository.SingleOrDefaultAsync(c => c.Id == request.clientId, c => c.Currency);
        string clientCurrency = client.Currency.Code;

        List<ClientCreditTransactionsModel>? result;
        result = _clientCreditTransactionsProcedure.Execute(request.clientId, request.userId);

        // A null result from the procedure becomes an empty list, so the filters and mapping below
        // return an empty list rather than failing.
        result ??= new List<ClientCreditTransactionsModel>();

        if (!string.IsNullOrWhiteSpace(request.FromDate))
        {
            // FromDate is read in the caller's calendar and turned into UTC with the caller's time
            // zone. The bound is the start of that local day in UTC, so transactions from the
            // whole first day are included.
            result = result.Where(x => x.ChangeDateTime >= request.FromDate.ToDate(_currentUserContext.GetCalendarType()).ToUtcDateTime(_currentUserContext.GetTimeZone()).GetDayStartUTC(_currentUserContext.GetTimeZone())).ToList();
        }

        if (!string.IsNullOrWhiteSpace(request.ToDate))
        {
            // ToDate is widened to the end of its local day in UTC and kept inclusive, so a range
            // with the same from and to date covers one full day.
            result = result.Where(x => x.ChangeDateTime <= request.ToDate.ToDate(_currentUserContext.GetCalendarType()).ToUtcDateTime(_currentUserContext.GetTimeZone()).GetDayEndUTC(_currentUserContext.GetTimeZone())).ToList();
        }

        // CreditChangeType -2 is a ticket issuance, whose text is the request ID and the
        // reference. A value of 1 is an increase, and any other value counts as a decrease. Both
        // show the ID, and the comment only when it isn't blank. For example, type 1 with Id 7 and
        // an empty comment gives the ID label followed by ": 7".
        var data = result.Select(c => new ClientCreditTransactionsDTOModel
        {
            Id = c.Id,
            CreditChangeType = c.CreditChangeType,
            CreditChangeTypeExpr = c.CreditChangeType == -2
                ? Resources.Panel.SharedResources.TicketIssuance
                : c.CreditChangeType == 1
                    ? Resources.Panel.SharedResources.CreditIncrease
                    : Resources.Panel.SharedResources.CreditDecrease,
            CreditChangeExpr = Convert.ToInt32(c.CreditChangeType) == -2
                ? Resources.Panel.SharedResources.RequestID + ": " + c.Id.ToString() + " - " + Resources.Panel.SharedResources.Reference + ": " + c.Reference
                : Resources.Panel.SharedResources.ID + ": " + c.Id.ToString() + (string.IsNullOrWhiteSpace(c.Comment) ? "" : " - " + c.Comment),
            ChangeDateTime = c.ChangeDateTime.ToLocalDateTimeShortFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),
            PrevCredit = c.PrevCredit,
            Amount = c.Amount,
            RemaiedCredit = c.RemaiedCredit,
            CurrencyType = clientCurrency
        }).ToList();


        // Success is reported even when no rows survive the filters; Value is then an empty list.
        return new SysResult { IsSuccess = true, Value = data, Message = Resources.Panel.SharedResources.InformationFetchedSuccessfully };
    }
}
