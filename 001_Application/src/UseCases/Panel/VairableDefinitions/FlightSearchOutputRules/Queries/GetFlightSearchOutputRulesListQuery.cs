/*
 * MediatR request for the rule list; the required Filter must be set when the request is created.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Queries
{
    public class GetFlightSearchOutputRulesListQuery : IRequest<SysResult>
    {
        public required FlightSearchOutputRuleFilterDTOModel Filter { get; set; }
    }
}
