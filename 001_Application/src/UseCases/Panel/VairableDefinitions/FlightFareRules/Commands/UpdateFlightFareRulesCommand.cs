/*
 * Update request: the DTO carries the rule's Id and its new values, with the acting user's id
 * alongside.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Commands;

public class UpdateFlightFareRulesCommand : IRequest<SysResult>
{
    public FlightFareRulesDTOModel viewModel { get; set; }
    public int CurrentUserId { get; set; }
}
