/*
 * Carries the Id of one exchange rate rule; the answer is a SysResult wrapping its DTO.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Queries;

public class GetCurrencyExchangeRateRulesQuery : IRequest<SysResult<CurrencyExchangeRateRulesDTOModel>>
{
    public int Id { get; set; }
}
