/*
 * Creates one currency exchange rate rule from a request that targets either providers or clients,
 * never both and never neither. The handler first checks the two targeting flags. It then fills
 * only the side that is selected: the provider or client list is validated, rows are built for it
 * unless the currency-type option is set, the currency is looked up, and a rate is computed for
 * that side. The finished model, with any child rows attached, is added and saved. A success
 * result is returned, and every rule that fails raises a BusinessLogicErrorException.
 */
using Application.Contracts.Application.Validators.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.Utilities;
using Domain.Enums;
using Domain.Models.VairableDefinitions;
using MediatR;
using Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Commands;


namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Handlers.Commands;

public class CreateCurrencyExchangeRateRulesCommandHandler : IRequestHandler<CreateCurrencyExchangeRateRulesCommand, SysResult>
{
    private readonly IRepository<CurrencyExchangeRateRulesModel> _currencyExchangeRateRulesRepository;
    private readonly IRepository<CurrenciesModel> _currenciesRepository;
    private readonly IValidateClientCurencies _validateClientCurencies;
    private readonly IValidateProviderCurencies _validateProviderCurencies;



    public CreateCurrencyExchangeRateRulesCommandHandler(
        IRepository<CurrencyExchangeRateRulesModel> currencyExchangeRateRulesRepository,
        IRepository<CurrenciesModel> currenciesRepository,
        IValidateClientCurencies validateClientCurencies,
        IValidateProviderCurencies validateProviderCurencies)
    {
        _currencyExchangeRateRulesRepository = currencyExchangeRateRulesRepository;
        _currenciesRepository = currenciesRepository;
        _validateClientCurencies = validateClientCurencies;
        _validateProviderCurencies = validateProviderCurencies;
    }
    public async Task<SysResult> Handle(CreateCurrencyExchangeRateRulesCommand request, CancellationToken cancellationToken)
    {
        // Both flags are checked before the lists are defaulted. Because of this, a request with
        // both flags set is rejected with Max_Selection_Reached, however its lists are filled.
        if (request.viewModel.IsApplyProviders && request.viewModel.IsApplyClients)
        {
            throw new BusinessLogicErrorException(SharedResources.Max_Selection_Reached);
        }

        // Null lists become empty lists here. The Any() and Select calls further down can then run
        // without a null check. A missing list is then treated the same as an empty one.
        request.viewModel.Providers ??= new List<ProviderNameDTOModel>();
        request.viewModel.Clients ??= new List<ClientNameDTOModel>();

        if (!request.viewModel.IsApplyProviders && !request.viewModel.IsApplyClients)
        {
            throw new BusinessLogicErrorException(SharedResources.AtLeastOneProviderOrClientRequired);
        }

        var model = new CurrencyExchangeRateRulesModel
        {
            IsActive = request.viewModel.IsActive.ToBoolean(),
            Title = request.viewModel.Title,
            ModUserId = request.CurrentUserId,
            ModDateTime = DateTime.UtcNow,
            RegDateTime = DateTime.UtcNow,
            IsApplyClients = request.viewModel.IsApplyClients,
            IsApplyProviders = request.viewModel.IsApplyProviders
        };

        if (request.viewModel.IsApplyProviders)
        {
            //If the option IsApplyToSelectedCurrencyTypeProviders is not checked, there should be at least one object for the list.
            if (!request.viewModel.IsApplyToSelectedCurrencyTypeProviders && !request.viewModel.Providers.Any())
            {
                throw new BusinessLogicErrorException(SharedResources.SpecifyTheProviders);
            }

            // The validator gets the listed provider ids and the chosen currency id even when the
            // currency-type option is set and those ids won't be stored.
            await _validateProviderCurencies.Validate(request.viewModel.Providers.Select(c => c.ProviderId).ToList(), request.viewModel.ProviderCurrencyId);

            // With the currency-type option set, no provider rows are stored, even if some
            // providers were sent. Otherwise there is one row per listed provider, keeping only
            // its ProviderId.
            model.CurrencyExchangeRateRuleProviders = request.viewModel.IsApplyToSelectedCurrencyTypeProviders
                    ? null
                    : request.viewModel.Providers.Select(item => new CurrencyExchangeRateRuleProvidersModel
                    {
                        ProviderId = item.ProviderId,
                    }).ToList();

            // The currency lookup goes through MustNotNull with DataWasNotFound before
            // IsBiggerThanLira is read from it.
            var currency = await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == request.viewModel.ProviderCurrencyId);
            currency.MustNotNull(SharedResources.DataWasNotFound);

            // The currency id is cast straight to CurrencyType. Currency ids and CurrencyType
            // values are therefore expected to match. The stored rate comes from that type, the
            // currency's IsBiggerThanLira flag and the value entered.
            model.ProviderExchangeRate = ExchangeRateCalculator.Calculate((CurrencyType)request.viewModel.ProviderCurrencyId, currency.IsBiggerThanLira, request.viewModel.ProviderCurrencyValue);
            model.ProviderCurrencyId = request.viewModel.ProviderCurrencyId;
        }

        // This mirrors the provider branch, using the client list, client currency and client
        // value.
        if (request.viewModel.IsApplyClients)
        {
            //If the option IsApplyToSelectedCurrencyTypeClients is not checked, there should be at least one object for the list.
            if (!request.viewModel.IsApplyToSelectedCurrencyTypeClients && !request.viewModel.Clients.Any())
            {
                throw new BusinessLogicErrorException(SharedResources.SpecifyTheClients);
            }

            await _validateClientCurencies.Validate(request.viewModel.Clients.Select(c => c.ClientId).ToList(), request.viewModel.ClientCurrencyId);

            model.CurrencyExchangeRateRuleClients = request.viewModel.IsApplyToSelectedCurrencyTypeClients
                ? null
                : request.viewModel.Clients.Select(item => new CurrencyExchangeRateRuleClientsModel
                {
                    ClientId = item.ClientId,
                }).ToList();

            var currency = await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == request.viewModel.ClientCurrencyId);
            currency.MustNotNull(SharedResources.DataWasNotFound);

            model.ClientExchangeRate = ExchangeRateCalculator.Calculate((CurrencyType)request.viewModel.ClientCurrencyId, currency.IsBiggerThanLira, request.viewModel.ClientCurrencyValue);
            model.ClientCurrencyId = request.viewModel.ClientCurrencyId;
        }

        // The rule and any child lists built above go through a single AddAsync call and are
        // followed by a single save.
        await _currencyExchangeRateRulesRepository.AddAsync(model);
        await _currencyExchangeRateRulesRepository.SaveChangesAsync();
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded
        };
    }
}
