/*
 * Asks for flight fare rules matching a filter; its handler answers with a plain SysResult.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Queries
{
    public class GetFlightFareRulesListQuery : IRequest<SysResult>
    {
        public FlightFareRuleFilterDTOModel Filter { get; set; }
    }
}
