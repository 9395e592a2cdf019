/*
 * Command that updates one currency's exchange rate from viewModel and records CurrentUserId as
 * the modifying user.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Currencies.Commands
{
    public class UpdateCurrenciesCommand : IRequest<SysResult>
    {
        public CurrenciesDTOModel viewModel { get; set; }
        public int CurrentUserId { get; set; }
    }
}
