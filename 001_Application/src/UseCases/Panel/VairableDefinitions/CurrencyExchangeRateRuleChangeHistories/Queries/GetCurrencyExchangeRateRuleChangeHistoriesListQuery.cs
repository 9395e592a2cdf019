/*
 * Carries the id of the exchange-rate rule whose change history is listed.
 */
using MediatR;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRuleChangeHistories.Queries;

public class GetCurrencyExchangeRateRuleChangeHistoriesListQuery : IRequest<SysResult>
{
    public int CurrencyExchangeRateRuleId { get; set; }
}
