/*
 * Updates an existing exchange-rate rule inside a read-committed transaction. It sets the title,
 * active flag and modification stamp. For each side the stored rule applies to, it validates the
 * selected partners against the rule's currency and syncs the partner link rows. It then
 * recomputes that side's rate from the submitted currency value. Every update appends a history
 * row with old and new provider and client rates, and everything is saved at the end.
 */
using System.Data;
using MediatR;
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Commands;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.Extentions.Shared;
using Application.Exceptions.Panel;
using Domain.Models.VairableDefinitions;
using Application.Contracts.Application.Validators.Panel;
using Application.Utilities;
using Application.DTOs.Panel.Partners;
using Domain.Enums;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Handlers.Commands;

public class UpdateCurrencyExchangeRateRulesCommandHandler : IRequestHandler<UpdateCurrencyExchangeRateRulesCommand, SysResult>
{
    private readonly IRepository<CurrencyExchangeRateRulesModel> _repository;
    private readonly IRepository<CurrenciesModel> _currenciesRepository;
    private readonly IRepository<CurrencyExchangeRateRuleProvidersModel> _currencyExchangeRateRuleProvidersRepository;
    private readonly IRepository<CurrencyExchangeRateRuleClientsModel> _currencyExchangeRateRuleClientsRepository;
    private readonly IValidateClientCurencies _validateClientCurencies;
    private readonly IValidateProviderCurencies _validateProviderCurencies;
    private readonly ITransactionHandler _transactionHandler;

    public UpdateCurrencyExchangeRateRulesCommandHandler(IRepository<CurrencyExchangeRateRulesModel> repository
        , IRepository<CurrencyExchangeRateRuleProvidersModel> currencyExchangeRateRuleProvidersRepository
        , IRepository<CurrencyExchangeRateRuleClientsModel> currencyExchangeRateRuleClientsRepository
        , ITransactionHandler transactionHandler
        , IRepository<CurrenciesModel> currenciesRepository
        , IValidateClientCurencies validateClientCurencies
        , IValidateProviderCurencies validateProviderCurencies)
    {
        _repository = repository;
        _currencyExchangeRateRuleProvidersRepository = currencyExchangeRateRuleProvidersRepository;
        _currencyExchangeRateRuleClientsRepository = currencyExchangeRateRuleClientsRepository;
        _transactionHandler = transactionHandler;
        _currenciesRepository = currenciesRepository;
        _validateClientCurencies = validateClientCurencies;
        _validateProviderCurencies = validateProviderCurencies;
    }

    public async Task<SysResult> Handle(UpdateCurrencyExchangeRateRulesCommand request, CancellationToken cancellationToken)
    {
        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            // Null lists become empty so the Any and Select calls below cannot fail on a missing
            // list.
            request.viewModel.Providers = request.viewModel.Providers ?? new List<ProviderNameDTOModel>();
            request.viewModel.Clients = request.viewModel.Clients ?? new List<ClientNameDTOModel>();

            var data = await _repository.SingleOrDefaultAsync(c => c.Id == request.viewModel.Id);

            if (data == null)
            {
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
            }
            // The IsApplyProviders and IsApplyClients flags are read from the stored rule and
            // never from the request, so an update cannot switch which sides the rule covers.
            data.IsActive = request.viewModel.IsActive.ToBoolean();
            data.Title = request.viewModel.Title;
            data.ModUserId = request.CurrentUserId;
            data.ModDateTime = DateTime.UtcNow;

            // These stay 0 for a side the rule does not apply to. The history row then records 0
            // as the old rate and the unchanged stored rate as the new one.
            decimal oldClientExchangeRate = default;
            decimal oldProviderExchangeRate = default;


            if (data.IsApplyProviders)
            {
                // A provider list is required unless the rule targets all providers of the
                // selected currency type.
                if (!request.viewModel.IsApplyToSelectedCurrencyTypeProviders && !request.viewModel.Providers.Any())
                {
                    throw new BusinessLogicErrorException(SharedResources.SpecifyTheProviders);
                }

                // Validation runs on the submitted providers before ApplyProviderChanges. When the
                // rule targets the whole currency type, ApplyProviderChanges then empties that
                // list. ProviderCurrencyId is assumed to have a value whenever IsApplyProviders is
                // set.
                await _validateProviderCurencies.Validate(request.viewModel.Providers.Select(c => c.ProviderId).ToList(), data.ProviderCurrencyId.Value);
                await ApplyProviderChanges(request, data);

                var providerCurrency = await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == data.ProviderCurrencyId.Value);
                providerCurrency.MustNotNull(SharedResources.DataWasNotFound);

                oldProviderExchangeRate = data.ProviderExchangeRate;
                // The currency id is cast directly to CurrencyType, so currency ids must line up
                // with that enum's values.
                data.ProviderExchangeRate = ExchangeRateCalculator.Calculate((CurrencyType)data.ProviderCurrencyId.Value, providerCurrency.IsBiggerThanLira, request.viewModel.ProviderCurrencyValue);
            }

            if (data.IsApplyClients)
            {

                // Mirrors the provider branch: clients are required unless the rule targets the
                // whole currency type.
                if (!request.viewModel.IsApplyToSelectedCurrencyTypeClients && !request.viewModel.Clients.Any())
                {
                    throw new BusinessLogicErrorException(SharedResources.SpecifyTheClients);
                }

                await _validateClientCurencies.Validate(request.viewModel.Clients.Select(c => c.ClientId).ToList(), data.ClientCurrencyId.Value);

                await ApplyClientChanges(request, data);


                var clientCurrency = await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == data.ClientCurrencyId.Value);
                clientCurrency.MustNotNull(SharedResources.DataWasNotFound);


                oldClientExchangeRate = data.ClientExchangeRate;
                // The old rate is captured before the overwrite so the history row can show both
                // values.
                data.ClientExchangeRate = ExchangeRateCalculator.Calculate((CurrencyType)data.ClientCurrencyId.Value, clientCurrency.IsBiggerThanLira, request.viewModel.ClientCurrencyValue);
            }

            // A history row is added on every update, even when neither rate changed.
            data.CurrencyExchangeRateRuleChangeHistories.Add(new CurrencyExchangeRateRuleChangeHistoriesModel
            {
                ModDateTime = DateTime.UtcNow,
                ModUserId = request.CurrentUserId,
                OldProviderExchangeRate = oldProviderExchangeRate,
                OldClientExchangeRate = oldClientExchangeRate,
                NewClientExchangeRate = data.ClientExchangeRate,
                NewProviderExchangeRate = data.ProviderExchangeRate
            });

            // This single save persists the rule fields, the new link collections and the history
            // row. Any exception thrown above stops the handler before reaching this save.
            _repository.Update(data);
            await _repository.SaveChangesAsync();
        });
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyEdited
        };
    }

    /// <summary>
    /// Replaces the rule's client links only when the requested client ids differ from the stored
    /// ones. For example, stored {3, 5} and requested {3} deletes both links and re-adds 3.
    /// </summary>
    private async Task ApplyClientChanges(UpdateCurrencyExchangeRateRulesCommand request, CurrencyExchangeRateRulesModel data)
    {
        var existingClientIds = (await _currencyExchangeRateRuleClientsRepository.GetWhereAsync(c => c.CurrencyExchangeRateRuleId == data.Id)).Select(c => c.ClientId).ToList();
        // Targeting the whole currency type means no individual links. The request list is
        // overwritten so the comparison and rebuild below both work from an empty set.
        if (request.viewModel.IsApplyToSelectedCurrencyTypeClients)
        {
            request.viewModel.Clients = new List<ClientNameDTOModel>();
        }

        if (!existingClientIds.AreEquivalent(request.viewModel.Clients.Select(c => c.ClientId)))
        {
            // The old links are deleted and saved immediately, inside the transaction, before the
            // replacement collection is attached. The replacement is persisted later by the rule's
            // own save.
            _currencyExchangeRateRuleClientsRepository.Delete(c => c.CurrencyExchangeRateRuleId == data.Id);
            await _currencyExchangeRateRuleClientsRepository.SaveChangesAsync();
            data.CurrencyExchangeRateRuleClients = request.viewModel.Clients.Select(item => new CurrencyExchangeRateRuleClientsModel { ClientId = item.ClientId }).ToList();
        }

    }

    /// <summary>
    /// Provider counterpart of ApplyClientChanges: same whole-type clearing, compare,
    /// delete-and-save, then reassign sequence.
    /// </summary>
    private async Task ApplyProviderChanges(UpdateCurrencyExchangeRateRulesCommand request, CurrencyExchangeRateRulesModel data)
    {
        var existingProviderIds = (await _currencyExchangeRateRuleProvidersRepository.GetWhereAsync(c => c.CurrencyExchangeRateRuleId == data.Id)).Select(c => c.ProviderId).ToList();
        if (request.viewModel.IsApplyToSelectedCurrencyTypeProviders)
        {
            request.viewModel.Providers = new List<ProviderNameDTOModel>();
        }

        // If the id lists are equivalent the links are left untouched and nothing is deleted or
        // re-added.
        if (!existingProviderIds.AreEquivalent(request.viewModel.Providers.Select(c => c.ProviderId)))
        {
            _currencyExchangeRateRuleProvidersRepository.Delete(c => c.CurrencyExchangeRateRuleId == data.Id);
            await _currencyExchangeRateRuleProvidersRepository.SaveChangesAsync();
            // The new link rows carry only ProviderId; the link to this rule comes from assigning
            // them to the rule's collection.
            data.CurrencyExchangeRateRuleProviders = request.viewModel.Providers.Select(item => new CurrencyExchangeRateRuleProvidersModel { ProviderId = item.ProviderId }).ToList();
        }

    }
}
