/*
 * Carries the proposal reference, whose second '|' segment is compared against the joined fare
 * basis codes of each candidate applicable price.
 */
using System.Collections.Generic;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.DTOs.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Queries;
public class AirviaTechGetApplicablePriceQuery : IRequest<TaskBehaviorStatusDTOModel<AirviaTechApplicablePriceDTOModel>>
{
    public string FlightProposalReferenceEx { get; set; }
    public List<AirviaTechApplicablePriceDTOModel> ApplicablePrices { get; set; }
}
