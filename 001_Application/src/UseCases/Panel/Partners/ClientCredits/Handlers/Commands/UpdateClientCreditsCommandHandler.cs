/*
 * Edits one client credit row and shifts the owning client's balance by the difference between the
 * old and the new signed amounts. The row is loaded with its Client. The balance is changed
 * through that Client navigation, and the same SaveChangesAsync call on the credits repository
 * saves it. There is no separate client repository here.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using Application.Utilities;
using Domain.Models.Partners;

using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCredits.Handlers.Commands
{
    internal class UpdateClientCreditsCommandHandler : IRequestHandler<UpdateClientCreditsCommand, SysResult>
    {
        private readonly IRepository<ClientCreditsModel> _clientCreditsRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public UpdateClientCreditsCommandHandler(IRepository<ClientCreditsModel> clientCreditsRepository, ICurrentUserContext currentUserContext)
        {
            _clientCreditsRepository = clientCreditsRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult> Handle(UpdateClientCreditsCommand request, CancellationToken cancellationToken)
        {
            var data = await _clientCreditsRepository.SingleOrDefaultAsync(c => c.Id == request.viewModel.Id, c => c.Client);
            data.MustNotNull(SharedResources.DataWasNotFound);

            // As with delete, a system-added credit can be edited only when the caller allows it.
            if (!request.IsAbleToUpdateAddedBySystemCredit && data.IsAddedBySystem)
            {
                throw new BusinessLogicErrorException(SharedResources.EditNotAllowed);
            }

            // The old amount has to be read before data.Amount is overwritten below, or the
            // balance correction would use the new value.
            var oldAmount = data.Amount;
            var amount = request.viewModel.ChangeType == CreditChangeType.Increase ? request.viewModel.Amount : -request.viewModel.Amount;

            // Example: balance 100, old amount +30, new Decrease of 10 gives 100 - 30 - 10 = 60.
            data.Client.CreditAmount = data.Client.CreditAmount + (oldAmount * -1) + amount;

            // Same date rule as create: the UTC value wins, otherwise local strings are parsed and
            // converted to UTC, assuming the parse succeeds.
            data.ChangeDateTime = request.viewModel.ChangeDateTimeUTC.HasValue ? request.viewModel.ChangeDateTimeUTC.Value :
                StringDateTime.ToDateTime(request.viewModel.ChangeDate, request.viewModel.ChangeTime, _currentUserContext.GetCalendarType())!.Value.ToUtcDateTime(_currentUserContext.GetTimeZone());
            data.Amount = amount;
            data.Comment = request.viewModel.Comment;
            // ClientId and IsAddedBySystem are left as stored; only amount, date, comment and
            // audit fields change.
            data.ModDateTime = DateTime.UtcNow;
            data.ModUserId = request.CurrentUserId;

            _clientCreditsRepository.Update(data);

            await _clientCreditsRepository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded
            };
        }
    }
}
