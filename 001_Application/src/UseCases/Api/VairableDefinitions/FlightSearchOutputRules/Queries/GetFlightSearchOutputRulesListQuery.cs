/*
 * Parameterless MediatR request for all active flight-search output rules as DTOs.
 */
using Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules;
using MediatR;

namespace Application.UseCases.Api.VairableDefinitions.FlightSearchOutputRules.Queries;

public class GetFlightSearchOutputRulesListQuery : IRequest<List<FlightSearchOutputRulesDTOModel>>
{
}
