/*
 * Deletes a batch of currency exchange rate rules, given by the ids in the request, inside one
 * ReadCommitted transaction run by the transaction handler. The provider and client rows that
 * point at those rules through CurrencyExchangeRateRuleId are removed first, and then the rules
 * themselves. Each removal is saved before the next one starts.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Domain.Models.VairableDefinitions;
using MediatR;
using System.Data;
using Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Commands;


namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Handlers.Commands;

public class DeleteCurrencyExchangeRateRulesCommandHandler : IRequestHandler<DeleteCurrencyExchangeRateRulesCommand, SysResult>
{
    private readonly IRepository<CurrencyExchangeRateRulesModel> _repository;
    private readonly IRepository<CurrencyExchangeRateRuleProvidersModel> _currencyExchangeRateRuleProvidersRepository;
    private readonly IRepository<CurrencyExchangeRateRuleClientsModel> _currencyExchangeRateRuleClientsRepository;
    private readonly ITransactionHandler _transactionHandler;

    public DeleteCurrencyExchangeRateRulesCommandHandler(
        IRepository<CurrencyExchangeRateRulesModel> repository,
        IRepository<CurrencyExchangeRateRuleClientsModel> currencyExchangeRateRuleClientsRepository,
        ITransactionHandler transactionHandler, 
        IRepository<CurrencyExchangeRateRuleProvidersModel> currencyExchangeRateRuleProvidersRepository)
    {
        _repository = repository;
        _currencyExchangeRateRuleClientsRepository = currencyExchangeRateRuleClientsRepository;
        _transactionHandler = transactionHandler;
        _currencyExchangeRateRuleProvidersRepository = currencyExchangeRateRuleProvidersRepository;
    }

    public async Task<SysResult> Handle(DeleteCurrencyExchangeRateRulesCommand request, CancellationToken cancellationToken)
    {
        // Order matters here: the child rows refer to the rule by CurrencyExchangeRateRuleId, so
        // they are removed before their parent rules. For example, request ids 3 and 7 remove
        // provider and client rows with rule id 3 or 7, then rules 3 and 7.
        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            _currencyExchangeRateRuleProvidersRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.CurrencyExchangeRateRuleId));
            await _currencyExchangeRateRuleProvidersRepository.SaveChangesAsync();

            _currencyExchangeRateRuleClientsRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.CurrencyExchangeRateRuleId));
            await _currencyExchangeRateRuleClientsRepository.SaveChangesAsync();

            // Rules are matched on their own Id, not on CurrencyExchangeRateRuleId.
            _repository.Delete(c => request.Request.Select(d => d.Id).Contains(c.Id));
            await _repository.SaveChangesAsync();
        });

        // Success is returned once the transaction delegate completes, whether or not any rows
        // matched the given ids.
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyDeleted
        };
    }
}
