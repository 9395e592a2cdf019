/*
 * Parameterless MediatR request for all active flight-search rules with their child entries.
 */
using Application.DTOs.Api.VairableDefinitions.FlightSearchRules;
using MediatR;

namespace Application.UseCases.Api.VairableDefinitions.FlightSearchRules.Queries;

public class GetFlightSearchRulesListQuery : IRequest<List<FlightSearchRulesDTOModel>>
{
}
