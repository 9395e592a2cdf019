/*
 * Request to delete exchange-rate rules, given as a list of integer id wrappers.
 */
using MediatR;
using Application.Objects.Panel;
using Application.DTOs.Panel.Base;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Commands;

public class DeleteCurrencyExchangeRateRulesCommand : IRequest<SysResult>
{
    public List<IntegerIdentifierDTOModel> Request { get; set; }
}
