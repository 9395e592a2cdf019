/*
 * Records a manual or system credit change for a client and moves that client's running balance by
 * the same amount. The handler loads the client with its currency and converts the requested
 * change into a signed amount. It attaches one new credit row to the client, adds the amount to
 * CreditAmount, and saves both with a single SaveChangesAsync. After the save it reads the new
 * row's id back and returns it.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using Application.Utilities;

using Domain.Models.Partners;

using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCredits.Handlers.Commands
{
    public class CreateClientCreditsCommandHandler : IRequestHandler<CreateClientCreditsCommand, SysResult<int>>
    {
        private readonly IRepository<ClientsModel> _clientsRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public CreateClientCreditsCommandHandler(IRepository<ClientsModel> clientsRepository, ICurrentUserContext currentUserContext)
        {
            _clientsRepository = clientsRepository;
            _currentUserContext = currentUserContext;
        }
        public async Task<SysResult<int>> Handle(CreateClientCreditsCommand request, CancellationToken cancellationToken)
        {
            // Currency is loaded with the client so its ExchangeRate can be copied onto the new
            // row at the rate in force now.
            var client = await _clientsRepository.SingleOrDefaultAsync(c => c.Id == request.ClientCredit.ClientId, c => c.Currency);

            // A missing client is caught here, before any amount or row is built from it.
            client.MustNotNull(SharedResources.DataWasNotFound);

            // Amounts are stored signed: an Increase of 50 is stored as 50 and any other change
            // type as -50, so balances are adjusted by plain addition.
            var amount = request.ClientCredit.ChangeType == CreditChangeType.Increase ? request.ClientCredit.Amount : -request.ClientCredit.Amount;

            // The client's ClientCredits is set to a list holding only the new row, which is why
            // First() after saving yields this row's Id.
            client.ClientCredits = new List<ClientCreditsModel>()
            {
                new ClientCreditsModel
                {
                    // ChangeDateTimeUTC is used when present; otherwise the date and time strings
                    // are parsed in the user's calendar and converted from their time zone to UTC,
                    // and the ! assumes that parse succeeds.
                    ClientId = request.ClientCredit.ClientId,
                    ChangeDateTime = request.ClientCredit.ChangeDateTimeUTC ?? StringDateTime.ToDateTime(request.ClientCredit.ChangeDate, request.ClientCredit.ChangeTime, _currentUserContext.GetCalendarType())!.Value.ToUtcDateTime(_currentUserContext.GetTimeZone()),
                    Amount = amount,
                    ExchangeRate = client.Currency.ExchangeRate,
                    Comment = request.ClientCredit.Comment,
                    RegDateTime = DateTime.UtcNow,
					IsAddedBySystem = request.ClientCreditType != Enums.Panel.ClientCreditTypes.Manual,
                    ClientCreditTypeId = (int)request.ClientCreditType,
                    ModUserId = request.CurrentUserId,
                }
            };

            // Keeps CreditAmount equal to the running sum of signed credit amounts; the delete and
            // update handlers reverse or adjust by the same amounts.
            client.CreditAmount += amount;

            _clientsRepository.Update(client);

            await _clientsRepository.SaveChangesAsync();

            return new SysResult<int>
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded,
                Value = client.ClientCredits.First().Id
            };
        }
    }
}
