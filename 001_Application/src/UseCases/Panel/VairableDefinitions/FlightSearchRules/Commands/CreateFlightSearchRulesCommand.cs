/*
 * MediatR request carrying a flight search rule DTO, the acting user's id, which may be null, and
 * whether the system added the rule.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands;

public class CreateFlightSearchRulesCommand : IRequest<SysResult>
{
    public FlightSearchRulesDTOModel viewModel { get; set; }
    public int? CurrentUserId { get; set; }
    public bool IsAddedBySystem { get; set; }
}
