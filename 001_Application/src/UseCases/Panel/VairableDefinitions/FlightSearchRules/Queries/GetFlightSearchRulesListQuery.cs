/*
 * MediatR request that carries a flight-search-rule filter DTO and is answered with an untyped
 * SysResult.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Queries;

public class GetFlightSearchRulesListQuery : IRequest<SysResult>
{
    public FlightSearchRuleFilterDTOModel Filter { get; set; }
}
