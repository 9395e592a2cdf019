/*
 * MediatR request for one output rule by Id; its handler throws when no rule matches.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Queries
{
    public class GetFlightSearchOutputRulesQuery : IRequest<SysResult<FlightSearchOutputRulesDTOModel>>
    {
        public int Id { get; set; }
    }
}
