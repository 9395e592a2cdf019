/*
 * Carries edited values for an existing flight search output rule, matched by viewModel Id, plus
 * the acting user's Id for audit.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;
namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Commands
{
    public class UpdateFlightSearchOutputRulesCommand : IRequest<SysResult>
    {
        public FlightSearchOutputRulesDTOModel viewModel { get; set; }
        public int CurrentUserId { get; set; }
    }
}
