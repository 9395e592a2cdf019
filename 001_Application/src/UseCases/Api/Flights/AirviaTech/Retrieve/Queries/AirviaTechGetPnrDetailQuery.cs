/*
 * Wraps the stored booking request whose reservation ID, reservation number, client ID and
 * proposal provider drive the PNR detail lookup.
 */
using Application.DTOs.Api.Flights.AirviaTech.Retrieve;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Retrieve.Queries;
public class AirviaTechGetPnrDetailQuery : IRequest<ApiResponse<AirviaTechGetPnrDetailResponseDTOModel>>
{
    public RequestsModel Request { get; set; }
}
