using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules;
using Application.UseCases.Api.VairableDefinitions.FlightSearchOutputRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Api.VairableDefinitions.FlightSearchOutputRules.Handlers.Queries;


/// <summary>
/// Returns every active output rule as a flat DTO carrying its stop-limit and type settings, which
/// include no navigation data.
/// </summary>
internal partial class GetFlightSearchOutputRulesListQueryHandler : IRequestHandler<GetFlightSearchOutputRulesListQuery, List<FlightSearchOutputRulesDTOModel>>
{
}
