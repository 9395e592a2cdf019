/*
 * Carries a new flight search output rule and the acting user's Id to a handler that returns a
 * SysResult.
 */
using Application.Objects.Panel;
using MediatR;
using Application.DTOs.Panel.VairableDefinitions;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Commands
{
    public class CreateFlightSearchOutputRulesCommand : IRequest<SysResult>
    {
        public FlightSearchOutputRulesDTOModel viewModel { get; set; }
        public int CurrentUserId { get; set; }
    }
}
