/*
 * Request to create an exchange-rate rule from a DTO, stamped with the acting user's id.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Commands;

public class CreateCurrencyExchangeRateRulesCommand : IRequest<SysResult>
{
    public CurrencyExchangeRateRulesDTOModel viewModel { get; set; }
    public int CurrentUserId { get; set; }
}
