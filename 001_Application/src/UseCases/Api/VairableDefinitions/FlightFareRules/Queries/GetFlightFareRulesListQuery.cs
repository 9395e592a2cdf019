/*
 * Declares a parameterless MediatR request whose handler answers with a list of flight fare rule
 * DTOs.
 */
using MediatR;
using System.Collections.Generic;
using Application.DTOs.Api.VairableDefinitions.FlightFareRules;
using Application.DTOs.Api.VairableDefinitions;

namespace Application.UseCases.Api.VairableDefinitions.FlightFareRules.Queries
{
    public class GetFlightFareRulesListQuery : IRequest<List<FlightFareRulesDTOModel>>
    {
    }
}
