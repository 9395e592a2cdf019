/*
 * A parameterless MediatR request whose response is a list of currency exchange rate rule DTOs.
 */
using Application.DTOs.Api.VairableDefinitions.CurrencyExchangeRateRules;
using MediatR;

namespace Application.UseCases.Api.VairableDefinitions.CurrencyExchangeRateRules.Queries;

public class GetCurrencyExchangeRateRulesListQuery : IRequest<List<CurrencyExchangeRateRulesDTOModel>>
{

}
