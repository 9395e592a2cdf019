using System.Collections.Generic;
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Commands;
/// <summary>
/// MediatR request that splits one search response into a flat list of flight models, one result
/// per offer taken out of it.
/// </summary>
public partial class AirviaTechSeperateOffersCommand : IRequest<List<AirviaTechFlightDTOModel>>
{
}
