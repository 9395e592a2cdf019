/*
 * Carries a currency exchange rate rule filter as a MediatR request that is answered with a
 * SysResult.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Queries;

public class GetCurrencyExchangeRateRulesListQuery : IRequest<SysResult>
{
    public CurrencyExchangeRateRuleFilterDTOModel Filter { get; set; }
}
