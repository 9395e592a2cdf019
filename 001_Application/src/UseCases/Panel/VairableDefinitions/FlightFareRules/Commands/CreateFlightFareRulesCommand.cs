/*
 * Request to create a flight fare rule from a DTO, with the acting user's id sent alongside it.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Commands;

public class CreateFlightFareRulesCommand : IRequest<SysResult>
{
    public FlightFareRulesDTOModel viewModel { get; set; }
    public int CurrentUserId { get; set; }
}
