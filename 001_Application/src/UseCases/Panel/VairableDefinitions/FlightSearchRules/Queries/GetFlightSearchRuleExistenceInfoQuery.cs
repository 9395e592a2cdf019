/*
 * MediatR request that carries a provider id and is answered with a
 * FlightSearchRuleExistenceDTOModel.
 */
using Application.DTOs.Panel.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Queries;

public class GetFlightSearchRuleExistenceInfoQuery : IRequest<FlightSearchRuleExistenceDTOModel>
{
    public int ProviderId { get; set; }
}
