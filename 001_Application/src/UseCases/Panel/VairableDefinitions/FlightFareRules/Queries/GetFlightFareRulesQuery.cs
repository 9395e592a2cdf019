/*
 * Asks for one flight fare rule by Id; the answer wraps a FlightFareRulesDTOModel in a SysResult.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Queries
{
    public class GetFlightFareRulesQuery : IRequest<SysResult<FlightFareRulesDTOModel>>
    {
        public int Id { get; set; }
    }
}
