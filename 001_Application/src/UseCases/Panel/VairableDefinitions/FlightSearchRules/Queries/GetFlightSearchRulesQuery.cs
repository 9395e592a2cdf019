/*
 * MediatR request for a single flight search rule by integer Id, answered with a SysResult that
 * wraps its DTO.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Queries;

public class GetFlightSearchRulesQuery : IRequest<SysResult<FlightSearchRulesDTOModel>>
{
    public int Id { get; set; }
}
