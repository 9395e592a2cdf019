/*
 * Records a change to a provider's credit. The request's view model becomes a credit entry: its
 * change date is converted from the user's calendar and time zone to UTC, and its amount is signed
 * by change type. Inside one ReadCommitted transaction the entry is saved, then the provider's
 * CreditAmount is adjusted by the same signed amount. A missing provider raises a business error
 * after the entry has been saved within that transaction.
 */
using Application.UseCases.Panel.Partners.ProviderCredits.Commands;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.Exceptions.Panel;
using Domain.Models.Partners;
using Application.Contracts.Persistence.Shared;
using MediatR;
using Microsoft.Extensions.Options;
using Application.Objects.Shared;
using System.Data;
using Application.Contracts.Application.Identities.Panel;
using Application.Extentions.Shared;

namespace Application.UseCases.Panel.Partners.ProviderCredits.Handlers.Commands;

#region handler
public class CreateProviderCreditsCommandHandler : IRequestHandler<CreateProviderCreditsCommand, SysResult>
{
    private readonly IRepository<ProviderCreditsModel> _providersCreditsRepository;
    private readonly IRepository<ProvidersModel> _providersRepository;
    private readonly IOptions<AppConfig> _appConfig;
    private readonly ITransactionHandler _transactionHandler;
    private readonly ICurrentUserContext _currentUserContext;
    public CreateProviderCreditsCommandHandler(IRepository<ProviderCreditsModel> providersCreditsRepository,
        IRepository<ProvidersModel> providersRepository,
        IOptions<AppConfig> appConfig,
        ITransactionHandler transactionHandler,
        ICurrentUserContext currentUserContext)
    {
        _providersCreditsRepository = providersCreditsRepository;
        _providersRepository = providersRepository;
        _appConfig = appConfig;
        _transactionHandler = transactionHandler;
        _currentUserContext = currentUserContext; 
    }

    public async Task<SysResult> Handle(CreateProviderCreditsCommand request, CancellationToken cancellationToken)
    {

        // The change date string is parsed with "/" as separator in the user's calendar type, then
        // converted to UTC with the user's time zone. A true ChangeType keeps the amount and false
        // negates it. For example, Amount 500 with a false type stores -500.
        var model = new ProviderCreditsModel
        {
            Id = request.viewModel.Id,
            ProviderId = request.viewModel.ProviderId,
            ChangeDateTime = DateTimeExtension.ToUtcDateTime(request.viewModel.ChangeDateTime.ToDate(_currentUserContext.GetCalendarType(), "/"),_currentUserContext.GetTimeZone()),
            Amount = request.viewModel.ChangeType.ToBoolean() ? request.viewModel.Amount : -request.viewModel.Amount,
            Comment = request.viewModel.Comment,
            RegDateTime = DateTime.UtcNow,
            ModUserId = request.CurrentUserId
        };

        // The entry insert and the provider update run in the same transaction. The entry is saved
        // first, and the provider is only loaded afterwards using the entry's ProviderId.
        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            await _providersCreditsRepository.AddAsync(model);
            await _providersCreditsRepository.SaveChangesAsync();

            var providerModel = await _providersRepository.SingleOrDefaultAsync(c => c.Id == model.ProviderId);
            if (providerModel == null)
            {
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
            }

            // Adds the signed entry amount to the balance. For example, a balance of 1,000 and an
            // entry of -500 leave 500.
            providerModel.CreditAmount += model.Amount;

            _providersRepository.Update(providerModel);
            await _providersRepository.SaveChangesAsync();
        }, null);

        // Returned once ExecuteAsync has finished both saves.
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded
        };
    }
}
#endregion
